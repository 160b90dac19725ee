/*
 * Component with empty Start, Update and Main methods; attaching it adds no behaviour.
 */
using System;
using UnityEngine;

[Serializable]
public class PlaceholderBehaviour : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void Main()
	{
	}
}
