/*
 * Holds an object facing the main camera on a circle of radius phaseRadius at angle degrees,
 * starting level with the camera.
 */
using UnityEngine;

public class birdFly : MonoBehaviour {

	 public int angle;
	public int phaseRadius;

	public void Start () 
	{
		float temp = Camera.main.transform.position.y;
		Vector3 ttemp = transform.position;
		ttemp.y = temp;
		transform.position = ttemp;
	}
	
	public void Update()
	{
		// Turns toward the camera before moving, so it faces from last frame's spot.
		transform.LookAt (Camera.main.transform);
		float temp = Camera.main.transform.position.x + phaseRadius * Mathf.Cos (angle * Mathf.Deg2Rad);
		Vector3 ttemp = transform.position;
		ttemp.x = temp;
		transform.position = ttemp;
		temp = Camera.main.transform.position.z + phaseRadius * Mathf.Sin (angle * Mathf.Deg2Rad);
		ttemp = transform.position;
		ttemp.z = temp;
		transform.position = ttemp;
	}
}
