// Stand-in for the Unity player: its frame loop, scene switching through the build settings, Time,
// Input, Screen, Application, PlayerPrefs and Resources. The host program (play/) and the tests drive it
// through Host: they register the scenes, give the player's input and read what the last OnGUI drew.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
	public static class Host
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();

		internal static readonly List<Object> doomed = new List<Object>();

		internal static readonly List<KeyValuePair<string, Action>> levels = new List<KeyValuePair<string, Action>>();

		static readonly List<Pending> pending = new List<Pending>();

		static readonly List<Tuple<GameObject, GameObject, bool>> contacts = new List<Tuple<GameObject, GameObject, bool>>();

		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		internal static bool building;

		internal static int frame, loaded, toLoad = -1;

		static double time, levelTime;

		/// <summary>
		/// What the last OnGUI pass drew, a line each.
		/// </summary>
		public static readonly List<string> Drawn = new List<string>();

		public static IDictionary<string, int> Prefs { get { return PlayerPrefs.ints; } }

		internal static void Log(string line) { Console.WriteLine(line); }

		/// <summary>
		/// Adds a scene to the build settings; build makes its objects.
		/// </summary>
		public static void AddLevel(string name, Action build) { levels.Add(new KeyValuePair<string, Action>(name, build)); }

		/// <summary>
		/// Starts the game afresh in scene 0: time, input and the saved preferences begin empty.
		/// </summary>
		public static void Start()
		{
			time = 0;
			frame = 0;
			Time.time = 0;
			Time.timeScale = 1;
			PlayerPrefs.ints.Clear();
			Input.Clear();
			Drawn.Clear();
			Load(0);
		}

		public static void Frames(int count)
		{
			for (int i = 0; i < count; i++)
				Frame();
		}

		/// <summary>
		/// One frame of 0.02 s: Start, FixedUpdate and the physics step, collisions, Update,
		/// OnAnimatorMove, Invoke and coroutines, one OnGUI pass; then destroyed objects go and a
		/// requested scene loads.
		/// </summary>
		public static void Frame()
		{
			frame++;
			Time.deltaTime = 0.02f * Time.timeScale;
			time += Time.deltaTime;
			levelTime += Time.deltaTime;
			Time.time = (float)time;
			Time.timeSinceLevelLoad = (float)levelTime;
			MonoBehaviour[] all = Object.FindObjectsOfType<MonoBehaviour>();
			foreach (MonoBehaviour b in all)
			{
				if (b && b.enabled && !b.started)
				{
					b.started = true;
					Send(b, "Start");
				}
			}
			if (Time.timeScale > 0)
			{
				Each(all, "FixedUpdate");
				foreach (Rigidbody body in Object.FindObjectsOfType<Rigidbody>())
					body.transform.position += body.velocity * 0.02f;
			}
			foreach (Tuple<GameObject, GameObject, bool> c in contacts)
			{
				Contact(c.Item1, c.Item2, c.Item3);
				Contact(c.Item2, c.Item1, c.Item3);
			}
			contacts.Clear();
			Each(all, "Update");
			Each(all, "OnAnimatorMove");
			foreach (Pending p in pending.ToArray())
			{
				if (!p.owner)
					pending.Remove(p);
				else if (p.frame < frame && Time.time >= p.due - 1e-4)
				{
					if (p.routine != null)
					{
						pending.Remove(p);
						Step(p);
					}
					else
					{
						if (p.rate < 0)
							pending.Remove(p);
						else
							p.due += p.rate;
						Send(p.owner, p.method);
					}
				}
			}
			Drawn.Clear();
			GUI.inPass = true;
			Each(all, "OnGUI");
			GUI.inPass = false;
			Input.EndFrame();
			foreach (Object o in doomed)
				Remove(o);
			doomed.Clear();
			if (toLoad >= 0)
				Load(toLoad);
		}

		/// <summary>
		/// Every object of the scene goes, the scene's builder makes the new ones, and each behaviour loads.
		/// </summary>
		static void Load(int index)
		{
			toLoad = -1;
			foreach (GameObject g in scene.ToArray())
				Remove(g);
			pending.Clear();
			contacts.Clear();
			loaded = index;
			levelTime = 0;
			Time.timeSinceLevelLoad = 0;
			Log("LoadLevel " + levels[index].Key);
			building = true;
			levels[index].Value();
			building = false;
			foreach (MonoBehaviour b in Object.FindObjectsOfType<MonoBehaviour>())
				Awake(b);
		}

		static void Remove(Object o)
		{
			o.destroyed = true;
			if (o is Component c)
			{
				c.gameObject.components.Remove(c);
				return;
			}
			GameObject g = (GameObject)o;
			foreach (Transform child in g.transform.children.ToArray())
				Remove(child.gameObject);
			g.transform.Attach(null);
			scene.Remove(g);
			foreach (Component part in g.components)
				part.destroyed = true;
		}

		static void Each(MonoBehaviour[] all, string message)
		{
			foreach (MonoBehaviour b in all)
				if (b && b.enabled && b.started)
					Send(b, message);
		}

		internal static void Awake(MonoBehaviour b)
		{
			Send(b, "Awake");
			Send(b, "Main");
		}

		/// <summary>
		/// Calls the named method if the script has it; an exception is printed and the game goes on,
		/// as in Unity.
		/// </summary>
		static void Send(MonoBehaviour b, string message, object argument = null)
		{
			string key = b.GetType().FullName + "." + message;
			if (!methods.TryGetValue(key, out MethodInfo method))
				methods[key] = method = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return;
			try
			{
				method.Invoke(b, method.GetParameters().Length == 0 ? null : new[] { argument });
			}
			catch (TargetInvocationException e)
			{
				Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " (" + b.GetType().Name + "." + message + ")");
			}
		}

		internal sealed class Pending
		{
			internal readonly MonoBehaviour owner;
			internal readonly string method;
			internal readonly IEnumerator routine;
			internal readonly float rate;
			internal double due;
			internal int frame;

			internal Pending(MonoBehaviour owner, string method, IEnumerator routine, float delay, float rate)
			{
				this.owner = owner;
				this.method = method;
				this.routine = routine;
				this.rate = rate;
				due = Time.time + delay;
				frame = Host.frame;
			}
		}

		internal static void Schedule(Pending p) { pending.Add(p); }

		/// <summary>
		/// Runs a coroutine to its next yield; a WaitForSeconds waits on scaled time, and every yield
		/// waits at least one frame.
		/// </summary>
		internal static void Step(Pending p)
		{
			bool more;
			try
			{
				more = p.routine.MoveNext();
			}
			catch (Exception e)
			{
				Log(e.GetType().Name + ": " + e.Message + " (" + p.owner.GetType().Name + " coroutine)");
				return;
			}
			if (!more)
				return;
			p.due = Time.time + (p.routine.Current is WaitForSeconds w ? w.seconds : 0);
			p.frame = frame;
			pending.Add(p);
		}

		static void Contact(GameObject self, GameObject other, bool stay)
		{
			if (!self || !other)
				return;
			var collision = new Collision { gameObject = other, collider = other.collider };
			collision.contacts = new[] { new ContactPoint { point = (self.transform.position + other.transform.position) * 0.5f, otherCollider = other.collider } };
			foreach (Component c in self.components.ToArray())
				if (c is MonoBehaviour b)
					Send(b, stay ? "OnCollisionStay" : "OnCollisionEnter", collision);
		}

		/// <summary>
		/// OnCollisionEnter (or, with stay, OnCollisionStay) on both objects in the next frame.
		/// </summary>
		public static void Collide(GameObject a, GameObject b, bool stay) { contacts.Add(Tuple.Create(a, b, stay)); }

		/// <summary>
		/// Takes an object and its children out of the scene, as a prefab asset that Instantiate copies.
		/// </summary>
		public static void Prefab(GameObject g)
		{
			scene.Remove(g);
			foreach (Transform child in g.transform.children)
				Prefab(child.gameObject);
		}

		/// <summary>
		/// A mouse click at GUI point x, y (from the top-left) in the next frame.
		/// </summary>
		public static void Click(float x, float y) { Input.click = new Vector2(x, y); }

		/// <summary>
		/// The key goes down in the next frame and up in the one after.
		/// </summary>
		public static void Key(string name)
		{
			Hold(name);
			Input.tapped.Add(name);
		}

		public static void Hold(string name)
		{
			Input.held.Add(name);
			Input.down.Add(name);
		}

		public static void Release(string name)
		{
			Input.held.Remove(name);
			Input.up.Add(name);
		}

		/// <summary>
		/// Finger id down, or moved, at x, y from the bottom-left of the screen.
		/// </summary>
		public static void Touch(int id, float x, float y)
		{
			bool moved = Input.fingers.TryGetValue(id, out Touch old) && old.phase != TouchPhase.Ended;
			Input.fingers[id] = new Touch { fingerId = id, position = new Vector2(x, y), phase = moved ? TouchPhase.Moved : TouchPhase.Began };
		}

		/// <summary>
		/// The finger ends in the next frame and is gone after it.
		/// </summary>
		public static void Lift(int id)
		{
			if (Input.fingers.TryGetValue(id, out Touch t))
				Input.fingers[id] = new Touch { fingerId = id, position = t.position, phase = TouchPhase.Ended };
		}
	}

	public static class Time
	{
		public static float time, deltaTime, timeSinceLevelLoad, timeScale = 1;
	}

	public static class Screen
	{
		public static int width, height;
	}

	public enum KeyCode { Escape, Space }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>
	/// The input of the current frame, as the host set it.
	/// </summary>
	public static class Input
	{
		public static Vector3 acceleration;

		internal static readonly HashSet<string> held = new HashSet<string>(), down = new HashSet<string>(), up = new HashSet<string>(), tapped = new HashSet<string>();

		internal static readonly SortedDictionary<int, Touch> fingers = new SortedDictionary<int, Touch>();

		internal static Vector2? click;

		public static bool GetKey(string name) { return held.Contains(name); }

		public static bool GetKeyUp(string name) { return up.Contains(name); }

		public static bool GetKeyDown(KeyCode key) { return down.Contains(key.ToString().ToLowerInvariant()); }

		public static int touchCount { get { return fingers.Count; } }

		public static Touch[] touches { get { return new List<Touch>(fingers.Values).ToArray(); } }

		internal static void EndFrame()
		{
			down.Clear();
			up.Clear();
			click = null;
			foreach (string name in tapped)
			{
				held.Remove(name);
				up.Add(name);
			}
			tapped.Clear();
			foreach (Touch t in touches)
			{
				if (t.phase == TouchPhase.Ended)
					fingers.Remove(t.fingerId);
				else
					fingers[t.fingerId] = new Touch { fingerId = t.fingerId, position = t.position, phase = TouchPhase.Stationary };
			}
		}

		internal static void Clear()
		{
			held.Clear();
			down.Clear();
			up.Clear();
			tapped.Clear();
			fingers.Clear();
			click = null;
			acceleration = Vector3.zero;
		}
	}

	public static class Application
	{
		public static int loadedLevel { get { return Host.loaded; } }

		public static string loadedLevelName { get { return Host.levels[Host.loaded].Key; } }

		/// <summary>
		/// The scene switches at the end of the frame.
		/// </summary>
		public static void LoadLevel(int index)
		{
			if (index >= 0 && index < Host.levels.Count)
				Host.toLoad = index;
			else
				Host.Log("Level " + index + " couldn't be loaded because it has not been added to the build settings.");
		}

		public static void LoadLevel(string name) { LoadLevel(Host.levels.FindIndex(l => l.Key == name)); }

		public static void OpenURL(string url) { Host.Log("OpenURL " + url); }

		public static void Quit() { Host.Log("Quit"); }
	}

	/// <summary>
	/// Whole numbers kept in memory for the run.
	/// </summary>
	public static class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, int> ints = new SortedDictionary<string, int>();

		public static int GetInt(string key, int defaultValue = 0) { return ints.TryGetValue(key, out int value) ? value : defaultValue; }

		public static void SetInt(string key, int value) { ints[key] = value; }

		public static void DeleteAll() { ints.Clear(); }

		public static void Save() { }
	}

	public static class Resources
	{
		/// <summary>
		/// Resources/path.png beside the program gives a Texture2D named path, Resources/path.wav an
		/// AudioClip whose length its header gives; anything else is null.
		/// </summary>
		public static Object Load(string path)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			if (File.Exists(file + ".png"))
				return new Texture2D(1, 1) { name = path };
			if (!File.Exists(file + ".wav"))
				return null;
			byte[] wav = File.ReadAllBytes(file + ".wav");
			int chunk = 12;
			while (Encoding.ASCII.GetString(wav, chunk, 4) != "data")
				chunk += 8 + BitConverter.ToInt32(wav, chunk + 4);
			return new AudioClip { name = path, length = BitConverter.ToInt32(wav, chunk + 4) / (float)BitConverter.ToInt32(wav, 28) };
		}
	}
}
