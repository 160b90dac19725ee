/*
 * Each animator move step shifts the object by WalkX, WalkY and WalkZ units per second in world
 * space, instead of applying the animator's root motion.
 */
using System;
using UnityEngine;

[Serializable]
public class motion : MonoBehaviour
{
	public float WalkX;

	public float WalkZ;

	public float WalkY;

	public GameObject objectGame;

	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnAnimatorMove()
	{
		Vector3 position = transform.position;
		position.x += WalkX * Time.deltaTime;
		position.y += WalkY * Time.deltaTime;
		position.z += WalkZ * Time.deltaTime;
		transform.position = position;
	}
	
	public virtual void Main()
	{
	}
}
