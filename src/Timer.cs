/*
 * Shows elapsed game time as an integer in a child Text. Each frame it also logs whether the
 * healthCheck preference is nonzero.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;

[Serializable]
public class Timer : MonoBehaviour
{
	public Text Score;

	public virtual void Start()
	{
		Score = (Text)GetComponentInChildren(typeof(Text));
		print("Score = " + Score.text);
	}
	
	public virtual void Update()
	{
		Score.text = UnityBuiltins.parseInt(Time.time).ToString();
		if (PlayerPrefs.GetInt("healthCheck", 0) != 0)
		{
			print("inside of healthcheck");
		}
		else
		{
			print("not working");
		}
	}
	
	public virtual void Main()
	{
	}
}
