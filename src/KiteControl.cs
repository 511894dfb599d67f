/*
 * Moves the kite each frame, unscaled by deltaTime: the vertical axis pushes it along local x,
 * holding m or n lifts or drops it, the horizontal axis yaws it, then Gravity lowers it.
 */
using UnityEngine;

public class KiteControl : MonoBehaviour {
	public float speed = 5;
	public int gravity = -1;
	
	public float x;
	public float z; 
	public float wind;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	

		x = Input.GetAxis("Vertical") * speed;
		z = Input.GetAxis("Horizontal") * speed;

		//rotation
		if (Input.GetKeyDown("m"))
		{
							  wind = 5;
		}
		if (Input.GetKeyUp("m"))
		{
								wind = 0;
		}
		
		if (Input.GetKeyDown("n"))
		{
							  wind = -5;
		}
		if (Input.GetKeyUp("n"))
		{
								 wind = 0;
		}
		
		transform.Translate(x, wind , 0);

		transform.Rotate(0, -z, 0);

		Gravity();

		//garbage
		System.GC.Collect();
	}

	/// <summary>
	/// Adds gravity to local y once per Update; at -1 the kite sinks one unit per frame.
	/// </summary>
	public virtual void  Gravity () {
		Vector3 pos = transform.localPosition;
		pos.y = transform.localPosition.y + gravity;
		transform.localPosition = pos;
	}
}
