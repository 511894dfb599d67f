/*
 * Holds an object facing the main camera on a circle of radius phaseRadius at angle degrees, at a
 * random height.
 */
using UnityEngine;

public class Positioning : MonoBehaviour {

	 public int angle;
	public int phaseRadius;
	public int height;

	public void Start () 
	{
		// Integer Random.Range excludes 80, so the offset is -20 to 79.
		height = Random.Range (-20, 80);
	Vector3 temp = transform.position;
	temp.y = height + Camera.main.transform.position.y;
	transform.position = temp;
	}

	public void Update()
	{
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
