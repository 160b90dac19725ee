/*
 * Homing missile. After fuseDelay it plays its launch sound and locks onto the object tagged
 * Player, then FixedUpdate steers toward it. A hit on that object causes an explosion that pushes
 * nearby rigidbodies. The missile destroys itself on that hit or 2 seconds after Start.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class RocketPrefab_Script : MonoBehaviour
{
	public float missileVelocity = 100;

	public float turn = 20;

	public float fuseDelay;

	public ParticleSystem smokePrefab;

	public AudioClip missileClip;

	public AudioClip explosionClip;

	public GameObject explosion_Prefab;

	private Rigidbody homingMissile;

	private Transform target;

	private Vector3 targetPos;

	private string targetTag;

	public virtual void Start()
	{
		homingMissile = transform.rigidbody;
		targetTag = "Player";
		StartCoroutine(Fire());
		// This lifetime limit is counted from Start, whatever the fuse delay.
		Invoke("DestroyObject", 2);
	}
	
	public virtual IEnumerator Fire()
	{
		yield return new WaitForSeconds(fuseDelay);
		AudioSource.PlayClipAtPoint(missileClip, transform.position);
		target = GameObject.FindGameObjectWithTag(targetTag).transform;
	}
	
	public virtual void FixedUpdate()
	{
		// The missile is not steered until Fire has found the target.
		if (!(target == null) && !(homingMissile == null))
		{
			targetPos = new Vector3(target.position.x, target.position.y + 2, target.position.z);
			homingMissile.velocity = transform.forward * missileVelocity;
			Quaternion targetRotation = Quaternion.LookRotation(targetPos - transform.position);
			// Turns at most turn degrees per physics step, 20 by default, aiming 2 units above the
			// target's position.
			homingMissile.MoveRotation(Quaternion.RotateTowards(transform.rotation, targetRotation, turn));
		}
	}
	
	public virtual void OnCollisionEnter(Collision collision)
	{
		int i = 0;
		ContactPoint[] contacts = collision.contacts;
		while (i < contacts.Length)
		{
			// The tag check does not depend on the contact index, so the first contact decides,
			// and break ends the loop after the explosion.
			if (collision.gameObject.tag == targetTag)
			{
				AudioSource.PlayClipAtPoint(explosionClip, transform.position);
				Instantiate(explosion_Prefab, collision.collider.transform.position, transform.rotation);
				smokePrefab.emissionRate = 0;
				float radius = 10f;
				float power = 1000000f;
				Vector3 point = contacts[i].point;
				Collider[] colliders = Physics.OverlapSphere(point, radius);
				int j = 0;
				while (j < colliders.Length)
				{
					if (colliders[j].rigidbody)
					{
						// Constraints are cleared so the explosion can move and spin locked
						// bodies: power 1e6 within radius 10, with upward modifier 3.
						colliders[j].rigidbody.constraints = RigidbodyConstraints.None;
						colliders[j].rigidbody.AddExplosionForce(power, point, radius, 3f);
					}
					j++;
				}
				Destroy(gameObject);
				break;
			}
			i++;
		}
	}
	
	public virtual void DestroyObject()
	{
		Destroy(gameObject);
	}
	
	public virtual void Main()
	{
	}
}
