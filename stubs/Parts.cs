// Stand-in for Unity's immediate-mode GUI, assets, audio and the physics parts: plain data that the
// scripts and the host set, GUI calls recorded for the host to print, sounds printed as they play.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
		}
	}

	public class Font : Object
	{
	}

	public class GUISkin : Object
	{
	}

	public class AudioClip : Object
	{
		public float length;
	}

	public enum FontStyle { Normal, Bold }

	public enum TextAnchor { UpperLeft, MiddleCenter }

	public enum ScaleMode { StretchToFill, ScaleAndCrop }

	[Serializable]
	public class GUIStyleState
	{
		public Texture2D background;

		public Color textColor;
	}

	[Serializable]
	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState(), hover = new GUIStyleState(), active = new GUIStyleState();

		public int fontSize;

		public Font font;

		public FontStyle fontStyle;

		public TextAnchor alignment;
	}

	/// <summary>
	/// Each control drawn in the OnGUI pass is recorded in Host.Drawn. A button is pressed when the
	/// frame's click falls inside it; the first one drawn there uses the click up. Outside OnGUI
	/// nothing is drawn or pressed.
	/// </summary>
	public static class GUI
	{
		public static GUISkin skin;

		internal static bool inPass;

		static readonly Stack<Vector2> groups = new Stack<Vector2>();

		static Vector2 offset;

		public static void BeginGroup(Rect position)
		{
			groups.Push(offset);
			offset = new Vector2(offset.x + position.x, offset.y + position.y);
		}

		public static void EndGroup() { offset = groups.Count > 0 ? groups.Pop() : Vector2.zero; }

		static Rect Place(Rect r) { return new Rect(r.x + offset.x, r.y + offset.y, r.width, r.height); }

		static void Record(string kind, Rect r, Object image, string text)
		{
			Host.Drawn.Add(kind + " " + Place(r) + (image ? " " + image.name : "") + (string.IsNullOrEmpty(text) ? "" : " \"" + text + "\""));
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			if (!inPass)
				return;
			if (image)
				Record("DrawTexture", position, image, null);
			else
				Host.Log("null texture passed to GUI.DrawTexture");
		}

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) { DrawTexture(position, image); }

		public static void Label(Rect position, string text) { Label(position, text, null); }

		public static void Label(Rect position, string text, GUIStyle style)
		{
			if (inPass)
				Record("Label", position, null, text);
		}

		public static void Box(Rect position, string text, GUIStyle style)
		{
			if (inPass)
				Record("Box", position, null, text);
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			if (!inPass)
				return false;
			Record("Button", position, style.normal.background, text);
			if (Input.click == null || !Place(position).Contains(Input.click.Value))
				return false;
			Input.click = null;
			return true;
		}
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying;

		public float pitch = 1, volume = 1;

		public void Play() { isPlaying = true; }

		public void PlayDelayed(float delay) { isPlaying = true; }

		public void Stop() { isPlaying = false; }

		public void PlayOneShot(AudioClip clip) { Host.Log("sound " + clip); }

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { Host.Log("sound " + clip + " at " + position); }
	}

	public enum RigidbodyConstraints { None }

	/// <summary>
	/// The host moves each body by its velocity every physics step; there is no other physics.
	/// </summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity, centerOfMass;

		public float drag;

		public RigidbodyConstraints constraints;

		public void Sleep() { velocity = Vector3.zero; }

		public void MoveRotation(Quaternion rot) { transform.rotation = rot; }

		/// <summary>
		/// Adds speed away from the centre, lowered by upwardsModifier, fading to nothing at radius.
		/// </summary>
		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
		{
			Vector3 away = transform.position - explosionPosition;
			float share = explosionRadius > 0 ? 1 - away.magnitude / explosionRadius : 1;
			if (share <= 0)
				return;
			away.y += upwardsModifier;
			velocity += away.normalized * (explosionForce * share * 0.02f);
		}
	}

	public class Collider : Component
	{
		public Bounds bounds;
	}

	public class WheelCollider : Collider
	{
		public float rpm, motorTorque, brakeTorque, steerAngle;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class ParticleSystem : Component
	{
		public float emissionRate;
	}

	public class ConfigurableJoint : Component
	{
	}

	public class Collision
	{
		public GameObject gameObject;

		public Collider collider;

		public ContactPoint[] contacts;
	}

	public struct ContactPoint
	{
		public Vector3 point;

		public Collider otherCollider;
	}

	public static class Physics
	{
		/// <summary>
		/// The colliders whose object lies within radius of position.
		/// </summary>
		public static Collider[] OverlapSphere(Vector3 position, float radius)
		{
			return Array.FindAll(Object.FindObjectsOfType<Collider>(), c => Vector3.Distance(c.transform.position, position) <= radius);
		}
	}

	public enum AndroidActivityIndicatorStyle { DontShow = -1, Large = 0 }

	public static class Handheld
	{
		public static AndroidActivityIndicatorStyle activityIndicatorStyle = AndroidActivityIndicatorStyle.DontShow;

		public static bool activityIndicatorShown;

		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { activityIndicatorStyle = style; }

		public static void StartActivityIndicator() { activityIndicatorShown = true; }
	}

	public class AsyncOperation
	{
	}
}
