/*
 * Draws a ten-step health bar texture at a fixed screen rect. Once Main has started the repeating
 * countdown, the health counter drops by one every half second.
 */
using System;
using UnityEngine;

[Serializable]
public class Health_Bar : MonoBehaviour
{
	public int myHealthCounter = 100;

	public Texture currentHealth;

	public Rect positionHealthBar;

	public Texture health0;

	public Texture health1;

	public Texture health2;

	public Texture health3;

	public Texture health4;

	public Texture health5;

	public Texture health6;

	public Texture health7;

	public Texture health8;

	public Texture health9;

	public virtual void Start()
	{
		positionHealthBar = new Rect(178, 414, 340, 200);
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnGUI()
	{
		// The texture drawn is the one chosen on the previous OnGUI call, because the selection
		// below runs after the draw.
		GUI.DrawTexture(positionHealthBar, currentHealth);
		// Later checks override earlier ones, so the lowest matching band wins: 45 ends on
		// health5, and 5 ends on health9.
		if (myHealthCounter < 101)
		{
			currentHealth = health0;
		}
		if (myHealthCounter < 90)
		{
			currentHealth = health1;
		}
		if (myHealthCounter < 80)
		{
			currentHealth = health2;
		}
		if (myHealthCounter < 70)
		{
			currentHealth = health3;
		}
		if (myHealthCounter < 60)
		{
			currentHealth = health4;
		}
		if (myHealthCounter < 50)
		{
			currentHealth = health5;
		}
		if (myHealthCounter < 40)
		{
			currentHealth = health6;
		}
		if (myHealthCounter < 30)
		{
			currentHealth = health7;
		}
		if (myHealthCounter < 20)
		{
			currentHealth = health8;
		}
		if (myHealthCounter < 10)
		{
			currentHealth = health9;
		}
		if (myHealthCounter <= 0)
		{
			myHealthCounter = 0;
		}
	}
	
	public virtual void HealthCountDown()
	{
		myHealthCounter--;
	}
	
	public virtual void Main()
	{
		// The first decrement comes after 1 second, then one every 0.5 seconds, so 100 reaches 0
		// after about 50.5 seconds.
		InvokeRepeating("HealthCountDown", 1, 0.5f);
	}
}
