/*
 * Bobs an object about the target's height, with a random amplitude of 10 to 49 and a period of
 * about 1.26 seconds.
 */
using UnityEngine;

public class SineWaveP2 : MonoBehaviour
{
	public Transform target;
	public int amp;

	public void Start () 
	{
		amp = Random.Range (10, 50);
	}

	public void Update () 
	
	{
		float temp = target.position.y + Mathf.Sin (Time.time * 5) * amp;
		Vector3 ttemp = transform.position;
		ttemp.y = temp;
		transform.position = ttemp;
	}
}
