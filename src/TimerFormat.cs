using UnityEngine;

public static class TimerFormat
{
	/// <summary>
	/// A fraction of the shorter screen side, the rule that live_manue.GetFontSize uses.
	/// </summary>
	public static int getFontSize(int size)
	{
		return Mathf.Min(Screen.width, Screen.height) / size;
	}

	/// <summary>
	/// Minutes and seconds as "mm:ss". For example, 159 gives "02:39".
	/// </summary>
	public static string FormatTime(int seconds)
	{
		return string.Format("{0:00}:{1:00}", seconds / 60, seconds % 60);
	}
}
