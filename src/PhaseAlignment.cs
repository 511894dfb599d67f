/*
 * Holds this body on a horizontal circle of phaseRadius around the target: it starts at the
 * target's height, faces the target each frame and steps along forward to close the gap.
 */
using UnityEngine;

public class PhaseAlignment : MonoBehaviour
{
	public Transform target;
	public int dist;
	public int phaseRadius = 100;

	// Use this for initialization
	void Start ()
	{
		Vector3 pos = transform.position;
		pos.y = target.position.y;
		transform.position = pos;
	}

	// Update is called once per frame
	void Update ()
	{
		transform.LookAt(target.transform);

		//phase distance radius
		float distx = target.position.x - transform.position.x;
		float distz = target.position.z - transform.position.z;

		float distsquared = distx * distx + distz * distz;

		dist = (int) Mathf.Sqrt(distsquared);

		if (dist != phaseRadius)
		{
			// With dist 130 and radius 100 the body steps 30 units forward, toward the target,
			// landing on the circle in one move.
			if (dist > phaseRadius)
				rigidbody.MovePosition(rigidbody.position + (dist - phaseRadius) * transform.forward);

			if (dist < phaseRadius)
				rigidbody.MovePosition(rigidbody.position - (phaseRadius - dist) * transform.forward);
		}
	}
}
