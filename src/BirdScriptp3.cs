/*
 * Keeps this object at a fixed horizontal distance from other. Start matches its height to other.
 * Then each frame the object faces other and jumps back onto the phaseRadius ring.
 */
using System;
using UnityEngine;

[Serializable]
public class BirdScriptp3 : MonoBehaviour
{
	public Transform other;

	public int phaseRadius = 300;

	public float snapSpeed = 2;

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
				// The whole gap is covered in one step, and dist is truncated first: at a distance
				// of 310.7, dist is 310 and the object moves 10 units along its facing, toward
				// other.
				rigidbody.MovePosition(rigidbody.position + (dist - phaseRadius) * transform.forward);
			}
			if (dist < phaseRadius)
			{
				rigidbody.MovePosition(rigidbody.position - (phaseRadius - dist) * transform.forward);
			}
		}
	}

	public virtual void Main()
	{
	}
}
