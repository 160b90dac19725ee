/*
 * Drives a computer car that waits ahead of the player, changes lanes as the player approaches,
 * and jumps ahead of SecondComputerCar once the player passes it. Start places the car right of
 * centre. Update sets the speed from the gap to the player and starts a random lane change inside
 * a closing window. It also moves the car forward again once it has been passed. TurnToLeft and
 * TurnToRight share the turn flags, RotatedLastTime and DeltaAngle to steer across the centre line
 * and then straighten out.
 */
using System;
using UnityEngine;

[Serializable]
public class AICarControlScript : MonoBehaviour
{
	public GameObject playerCar;

	public GameObject SecondComputerCar;

	public GameObject track;

	public bool turn = true;

	public bool turnToLeft;

	public bool turnToRight;

	public bool CreateRandNum = true;

	public float RotationInterval;

	public float RotatedLastTime;

	public float DeltaAngle;

	public float TrackWidth;

	public float DistanceFromRoadCenter;

	public float AngleAdjustingFac;

	public float Speed;

	public int RandNum;

	public virtual void Start()
	{
		RotationInterval = 0.005f;
		RotatedLastTime = 0;
		Speed = 20;
		TrackWidth = track.collider.bounds.size.x;
		// The offset is 20% of the track collider's x size; a width of 10 gives x = 2. So a
		// positive width starts the car right of centre and selects a left turn.
		DistanceFromRoadCenter = TrackWidth * 20 / 100;
		Vector3 position = transform.position;
		position.x = DistanceFromRoadCenter;
		transform.position = position;
		// Degrees per rotation step, about 0.087 for speed 20. It is not recomputed when Update
		// later sets Speed to 0 or 30.
		DeltaAngle = Speed / 230;
		if (!(transform.position.x <= 0))
		{
			turnToLeft = true;
		}
		else if (!(transform.position.x > 0))
		{
			turnToRight = true;
		}
	}
	
	public virtual void Update()
	{
		// Once the player is more than a third of ComputerCarDistance past this car, the car moves
		// one distance ahead of the other computer car. It is straightened and set up for another
		// lane change.
		if (!(playerCar.transform.position.z <= transform.position.z + GameConstants.ComputerCarDistance / 3))
		{
			Vector3 position = transform.position;
			position.z = SecondComputerCar.transform.position.z + GameConstants.ComputerCarDistance;
			transform.position = position;
			Quaternion rotation = transform.rotation;
			Vector3 angles = rotation.eulerAngles;
			angles.y = 0;
			rotation.eulerAngles = angles;
			transform.rotation = rotation;
			CreateRandNum = true;
			turn = true;
			if (!(transform.position.x <= 0))
			{
				turnToLeft = true;
			}
			else if (!(transform.position.x > 0))
			{
				turnToRight = true;
			}
		}
		// The car stays parked while it is more than two distances ahead of the player.
		if (!(transform.position.z - playerCar.transform.position.z <= 2 * GameConstants.ComputerCarDistance))
		{
			Speed = 0;
		}
		else
		{
			Speed = 30;
		}
		// This only happens within half a distance ahead of the player. The coin flip is drawn
		// once per pass, so a 0 means no lane change until the car is moved forward again.
		if (turn && !(transform.position.z - playerCar.transform.position.z > GameConstants.ComputerCarDistance / 2))
		{
			if (CreateRandNum)
			{
				RandNum = UnityEngine.Random.Range(0, 2);
				CreateRandNum = false;
			}
			if (turnToLeft && RandNum == 1)
			{
				TurnToLeft();
			}
			else if (turnToRight && RandNum == 1)
			{
				TurnToRight();
			}
		}
		transform.Translate(Vector3.forward * Time.deltaTime * Speed);
	}
	
	/// <summary>
	/// Steers left by DeltaAngle at most once per RotationInterval until x crosses zero. It then
	/// steers right until the yaw wraps back to at least 359 and snaps it to 0, which ends the
	/// turn.
	/// </summary>
	public virtual void TurnToLeft()
	{
		if (!(transform.position.x <= 0))
		{
			if (!(Time.time <= RotatedLastTime + RotationInterval))
			{
				transform.Rotate(0, -DeltaAngle, 0);
				RotatedLastTime = Time.time;
			}
		}
		else if (!(transform.position.x > 0) && !(Time.time <= RotatedLastTime + RotationInterval))
		{
			transform.Rotate(0, DeltaAngle, 0);
			RotatedLastTime = Time.time;
			if (!(transform.rotation.eulerAngles.y < 359))
			{
				turn = false;
				turnToLeft = false;
				Quaternion rotation = transform.rotation;
				Vector3 angles = rotation.eulerAngles;
				angles.y = 0;
				rotation.eulerAngles = angles;
				transform.rotation = rotation;
			}
		}
	}
	
	/// <summary>
	/// Mirrors TurnToLeft: steers right while x is negative, then back left until the yaw is at
	/// most 1, then snaps it to 0.
	/// </summary>
	public virtual void TurnToRight()
	{
		if (!(transform.position.x >= 0))
		{
			if (!(Time.time <= RotatedLastTime + RotationInterval))
			{
				transform.Rotate(0, DeltaAngle, 0);
				RotatedLastTime = Time.time;
			}
		}
		else if (!(transform.position.x < 0) && !(Time.time <= RotatedLastTime + RotationInterval))
		{
			transform.Rotate(0, -DeltaAngle, 0);
			RotatedLastTime = Time.time;
			if (!(transform.rotation.eulerAngles.y > 1))
			{
				turn = false;
				turnToRight = false;
				Quaternion rotation = transform.rotation;
				Vector3 angles = rotation.eulerAngles;
				angles.y = 0;
				rotation.eulerAngles = angles;
				transform.rotation = rotation;
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
