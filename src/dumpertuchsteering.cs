using System;
using UnityEngine;

/// <summary>
/// Steers the truck by tilting the device. dumperscript enables it in play and disables it under a
/// dialog.
/// </summary>
[Serializable]
public class dumpertuchsteering : MonoBehaviour
{
	public virtual void Update()
	{
		dumperscript.xAxis = Input.acceleration.x;
	}
}
