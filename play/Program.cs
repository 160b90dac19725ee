// The start: plays the host's part for the game's scripts. It loads the scenes, reads the player's
// input from standard input, one command a line until the end, and prints what happens.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Scenes.Start();
		string line;
		while ((line = Console.ReadLine()) != null)
			Run(line);
	}

	/// <summary>
	/// Runs one command; a line that cannot be read is reported and skipped.
	/// </summary>
	public static void Run(string line)
	{
		// Splitting drops empty entries, so extra spaces between words do no harm, and a blank
		// line gives no parts and is skipped without a message.
		string[] a = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (a.Length == 0)
			return;
		try
		{
			switch (a[0])
			{
				// Arguments are read by index with no count check, so a missing one throws
				// IndexOutOfRangeException, which the filter below reports.
				case "frames": Host.Frames(int.Parse(a[1])); break;
				case "click": Host.Click(Number(a[1]), Number(a[2])); break;
				case "key": Host.Key(a[1]); break;
				case "hold": Host.Hold(a[1]); break;
				case "release": Host.Release(a[1]); break;
				case "touch": Host.Touch(int.Parse(a[1]), Number(a[2]), Number(a[3])); break;
				case "lift": Host.Lift(int.Parse(a[1])); break;
				// Only the x of the acceleration is set; y and z go back to 0 with each tilt.
				case "tilt": Input.acceleration = new Vector3(Number(a[1]), 0, 0); break;
				case "rpm":
					foreach (WheelCollider wheel in UnityEngine.Object.FindObjectsOfType<WheelCollider>())
						wheel.rpm = Number(a[1]);
					break;
				// Vector reads parts 2 to 4, so "velocity truck 0 0 5" gives (0, 0, 5); Host.Frame
				// then moves a Rigidbody by velocity times 0.02 each frame, 0.1 along z here.
				case "velocity": Find(a[1]).rigidbody.velocity = Vector(a); break;
				case "move": Find(a[1]).transform.position = Vector(a); break;
				case "collide": Host.Collide(Find(a[1]), Find(a[2]), false); break;
				case "stay": Host.Collide(Find(a[1]), Find(a[2]), true); break;
				// Host.Frame clears Drawn before each OnGUI pass, so this prints only the latest
				// frame's drawing.
				case "screen": Host.Drawn.ForEach(Console.WriteLine); break;
				case "show": Show(Find(a[1])); break;
				case "prefs":
					foreach (KeyValuePair<string, int> pref in Host.Prefs)
						Console.WriteLine(pref.Key + " = " + pref.Value);
					break;
				// An unknown command is turned into a FormatException so it is reported the same
				// way as a bad argument.
				default: throw new FormatException("no such command");
			}
		}
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is NullReferenceException || e is KeyNotFoundException)
		{
			// Only these four exception kinds are reported and skipped; any other leaves Run and
			// ends Main.
			Console.WriteLine("cannot read \"" + line + "\": " + e.Message);
		}
	}

	/// <summary>
	/// The invariant culture makes "0.5" parse the same on every machine; "0,5" fails with
	/// FormatException.
	/// </summary>
	static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

	static Vector3 Vector(string[] a) { return new Vector3(Number(a[2]), Number(a[3]), Number(a[4])); }

	static GameObject Find(string name)
	{
		GameObject g = GameObject.Find(name);
		// KeyNotFoundException carries the object's name into the report, which a null passed on
		// to the command would not.
		if (g == null)
			throw new KeyNotFoundException("no object " + name);
		return g;
	}

	/// <summary>
	/// The object's position and rotation, then each component's public fields, a line each.
	/// </summary>
	static void Show(GameObject g)
	{
		Console.WriteLine(g.name + " position " + g.transform.position + " rotation " + g.transform.rotation.eulerAngles);
		foreach (Component c in g.GetComponents(typeof(Component)))
		{
			// The Transform is skipped because its position and rotation are already on the first
			// line.
			if (c is Transform)
				continue;
			var fields = new List<string>();
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static))
				fields.Add(f.Name + "=" + Text(f.GetValue(f.IsStatic ? null : c)));
			Console.WriteLine("  " + c.GetType().Name + ": " + string.Join(", ", fields));
		}
	}

	static string Text(object value)
	{
		// A destroyed Unity object tests false, so it prints as "null", like a reference that was
		// never set.
		if (value == null || value is UnityEngine.Object o && !o)
			return "null";
		// Strings are enumerable but must print whole; other collections print item by item, so
		// GearRatio { 4, 3, 2, 1 } shows as "[4, 3, 2, 1]".
		if (value is IEnumerable items && !(value is string))
		{
			var parts = new List<string>();
			foreach (object item in items)
				parts.Add(Text(item));
			return "[" + string.Join(", ", parts) + "]";
		}
		return Convert.ToString(value, CultureInfo.InvariantCulture);
	}
}
