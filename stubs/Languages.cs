// Stand-ins for the parts of Unity's UI package and of its UnityScript language runtime that the
// scripts name: UnityEngine.UI.Text and UnityScript.Lang.UnityBuiltins.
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
