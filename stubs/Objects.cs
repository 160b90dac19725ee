// Stand-in for Unity's object model (Object, GameObject, Component, Behaviour, MonoBehaviour,
// Transform): only the members that the game's scripts and the host call. Unity does not run here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Imitates Unity's object model in memory: GameObjects are listed in Host.scene, a destroyed
	/// object reads as null, and a Transform keeps only local position and rotation, with no scale.
	/// </summary>
	public class Object
	{
		string objectName;

		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>
		/// As in Unity, a destroyed object compares equal to null and is false.
		/// </summary>
		public static implicit operator bool(Object o) { return !IsNull(o); }

		public static bool operator ==(Object a, Object b) { return IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b); }

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public override bool Equals(object o) { return ReferenceEquals(this, o); }

		public override int GetHashCode() { return base.GetHashCode(); }

		public override string ToString() { return name; }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

		/// <summary>
		/// Clones a GameObject with its components and children, named "X(Clone)". References that the
		/// copied components hold to the original's parts are pointed at the copy's, then the copy loads.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var map = new Dictionary<Object, Object>();
			// The cast means only a GameObject can be cloned, and a component passed here throws
			// InvalidCastException, unlike Unity, which clones any Object.
			GameObject copy = Copy((GameObject)original, map);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Object o in map.Values)
			{
				if (!(o is Component) || o is Transform)
					continue;
				for (Type t = o.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (f.GetValue(o) is Object v && map.TryGetValue(v, out Object mapped))
							f.SetValue(o, mapped);
			}
			foreach (Object o in map.Values)
				if (o is MonoBehaviour b)
					Host.Awake(b);
			return copy;
		}

		static GameObject Copy(GameObject source, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(source.name) { tag = source.tag };
			map[source] = copy;
			map[source.transform] = copy.transform;
			foreach (Component c in source.components)
			{
				if (c is Transform)
					continue;
				Component clone = (Component)c.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
				map[c] = clone;
			}
			foreach (Transform child in source.transform.children)
			{
				Transform t = Copy(child.gameObject, map).transform;
				t.Attach(copy.transform);
				t.localPosition = child.localPosition;
				t.localRotation = child.localRotation;
			}
			return copy;
		}

		/// <summary>
		/// Removes the object at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj) { Host.doomed.Add(obj); }

		public static T[] FindObjectsOfType<T>() where T : Component
		{
			var found = new List<T>();
			foreach (GameObject g in Host.scene.ToArray())
				foreach (Component c in g.components)
					if (c is T t)
						found.Add(t);
			return found.ToArray();
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";

		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			Host.scene.Add(this);
			transform = AddComponent<Transform>();
		}

		public Transform transform { get; }

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public Collider collider { get { return GetComponent<Collider>(); } }

		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		/// <summary>
		/// Only a whole name matches here, unlike Unity, where the name may also be a path through
		/// children separated by slashes.
		/// </summary>
		public static GameObject Find(string name) { return Host.scene.Find(g => g.name == name); }

		public static GameObject FindGameObjectWithTag(string tag) { return Host.scene.Find(g => g.tag == tag); }

		/// <summary>
		/// Adds what [RequireComponent] asks for first and, as Unity's serializer does, gives each null
		/// public field of a [Serializable] class a new instance. Outside a scene build a behaviour
		/// loads at once.
		/// </summary>
		public Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(r.required) == null)
					AddComponent(r.required);
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				Type t = f.FieldType;
				if (f.GetValue(c) == null && t.IsClass && t.IsDefined(typeof(SerializableAttribute), false) && !typeof(Object).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null)
					f.SetValue(c, Activator.CreateInstance(t));
			}
			components.Add(c);
			if (c is MonoBehaviour b && !Host.building && Host.scene.Contains(this))
				Host.Awake(b);
			return c;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component GetComponent(Type type) { return components.Find(type.IsInstanceOfType); }

		public Component GetComponent(string type) { return components.Find(c => c.GetType().Name == type); }

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public Component[] GetComponents(Type type) { return components.FindAll(type.IsInstanceOfType).ToArray(); }

		public Component GetComponentInChildren(Type type)
		{
			Component found = GetComponent(type);
			foreach (Transform child in transform.children)
				if (found == null)
					found = child.gameObject.GetComponentInChildren(type);
			return found;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public string tag { get { return gameObject.tag; } }

		public Transform transform { get { return gameObject.transform; } }

		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }

		public AudioSource audio { get { return gameObject.audio; } }

		public Collider collider { get { return gameObject.collider; } }

		public Renderer renderer { get { return gameObject.renderer; } }

		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }

		public Component GetComponent(string type) { return gameObject.GetComponent(type); }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		public Component GetComponentInChildren(Type type) { return gameObject.GetComponentInChildren(type); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	/// <summary>
	/// The host finds each message (Awake, Main, Start, FixedUpdate, Update, OnAnimatorMove, OnGUI,
	/// collisions) on the script by name.
	/// </summary>
	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public static void print(object message) { Host.Log(message == null ? "Null" : message.ToString()); }

		public void Invoke(string methodName, float time) { Host.Schedule(new Host.Pending(this, methodName, null, time, -1)); }

		public void InvokeRepeating(string methodName, float time, float repeatRate) { Host.Schedule(new Host.Pending(this, methodName, null, time, repeatRate)); }

		/// <summary>
		/// Runs the routine to its first yield now; the host resumes it in later frames.
		/// </summary>
		public void StartCoroutine(IEnumerator routine) { Host.Step(new Host.Pending(this, null, routine, 0, -1)); }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public readonly Type required;

		/// <summary>
		/// The stub takes one type, unlike Unity's attribute, which can also take two or three.
		/// </summary>
		public RequireComponent(Type required) { this.required = required; }
	}

	public enum Space { World, Self }

	/// <summary>
	/// Position and rotation are kept relative to the parent; the world values are worked out from it.
	/// </summary>
	public class Transform : Component
	{
		public Vector3 localPosition;

		public Quaternion localRotation = Quaternion.identity;

		internal Transform parentTransform;

		internal readonly List<Transform> children = new List<Transform>();

		public Transform parent { get { return parentTransform; } }

		public Vector3 position
		{
			// No scale is kept, so the parent's scale never enters the world position here, unlike
			// Unity.
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
		}

		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public Vector3 up { get { return rotation * Vector3.up; } }

		/// <summary>
		/// Keeps the world position and rotation, as Unity's SetParent does.
		/// </summary>
		public void SetParent(Transform newParent)
		{
			Vector3 p = position;
			Quaternion r = rotation;
			Attach(newParent);
			position = p;
			rotation = r;
		}

		internal void Attach(Transform newParent)
		{
			if (parentTransform != null)
				parentTransform.children.Remove(this);
			parentTransform = newParent;
			if (newParent != null)
				newParent.children.Add(this);
		}

		/// <summary>
		/// Only a direct child's exact name matches, unlike Unity, where a slash-separated path
		/// reaches deeper children.
		/// </summary>
		public Transform FindChild(string childName) { return children.Find(c => c.name == childName); }

		public void Rotate(Vector3 eulerAngles, Space relativeTo = Space.Self)
		{
			Quaternion turn = Quaternion.Euler(eulerAngles);
			rotation = relativeTo == Space.Self ? rotation * turn : turn * rotation;
		}

		public void Rotate(float xAngle, float yAngle, float zAngle) { Rotate(new Vector3(xAngle, yAngle, zAngle)); }

		public void Translate(Vector3 translation, Space relativeTo = Space.Self)
		{
			position += relativeTo == Space.Self ? rotation * translation : translation;
		}
	}
}
