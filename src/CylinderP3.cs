/*
 * Holds this object on a ring of radius 250 around other. Start matches its height to other, then
 * each frame the object faces other and jumps onto the ring.
 */
using System;
using UnityEngine;

[Serializable]
public class CylinderP3 : MonoBehaviour
{
	public Transform other;

	public int phaseRadius = 250;

	public int dist;

	public virtual void Start()
	{
		Vector3 position = transform.position;
		position.y = other.position.y;
		transform.position = position;
	}

	public virtual void Update()
	{
		transform.LookAt(other.transform);
		float distx = other.position.x - transform.position.x;
		float distz = other.position.z - transform.position.z;
		float distsquared = distx * distx + distz * distz;
		dist = (int)Mathf.Sqrt(distsquared);
		if (dist != phaseRadius)
		{
			if (dist > phaseRadius)
			{
				rigidbody.MovePosition(rigidbody.position + (dist - phaseRadius) * transform.forward);
			}
			if (dist < phaseRadius)
			{
				// Inside the ring it backs away by the whole shortfall: at dist 240 it moves 10
				// units away from other.
				rigidbody.MovePosition(rigidbody.position - (phaseRadius - dist) * transform.forward);
			}
		}
	}

	public virtual void Main()
	{
	}
}
