/*
 * Bobs an object one unit above and below the target's height, about every 1.26 seconds.
 */
using UnityEngine;

public class SineWaveP3 : MonoBehaviour 
{
	public Transform target;

	// Use this for initialization
	public void Start () 
	{
	}

	public void Update () 
	{
		float temp = target.position.y + Mathf.Sin (Time.time * 5);
		Vector3 ttemp = transform.position;
		ttemp.y = temp;
		transform.position = ttemp;

	}
}
