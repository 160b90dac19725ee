// Stand-ins for the parts of Unity's UI package and of its UnityScript and Boo language runtimes that
// the scripts name: UnityEngine.UI.Text, UnityScript.Lang.UnityBuiltins, and the Boo.Lang namespace.
using UnityEngine;

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
	}
}

namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		/// <summary>
		/// The whole part of the number.
		/// </summary>
		public static int parseInt(float value) { return (int)value; }
	}
}

namespace Boo.Lang
{
	/// <summary>
	/// The scripts only name this namespace; a namespace exists for another assembly only through a type.
	/// </summary>
	internal static class Runtime
	{
	}
}
