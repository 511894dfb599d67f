using System;
using UnityEngine;

[Serializable]
public class CylinderP3 : MonoBehaviour
{
	public Transform other;

	public int phaseRadius = 250;

	public int dist;

	/// <summary>
	/// Matches the height of other so the horizontal distance check holds the ring level.
	/// </summary>
	public virtual void Start()
	{
		float num = other.position.y;
		Vector3 position = transform.position;
		float num2;
		position.y = num2 = num;
		Vector3 vector;
		transform.position = vector = position;
	}

	public virtual void Update()
	{
		transform.LookAt(other.transform);
		float num = other.position.x - transform.position.x;
		float num2 = other.position.z - transform.position.z;
		// Truncated to int, so gaps under 1 unit count as on the radius and cause no move.
		float num3 = (float)num * (float)num + (float)num2 * (float)num2;
		dist = (int)Mathf.Sqrt(num3);
		if (dist != phaseRadius)
		{
			if (dist > phaseRadius)
			{
				// Steps toward other by the excess; for example dist 260 with radius 250 moves 10
				// units forward.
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
