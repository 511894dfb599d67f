/*
 * Keeps an object within a band around the main camera: x is clamped to the camera's x plus or
 * minus extent, and y wraps from one side of the play area to the other.
 */
using UnityEngine;

public class planeLimMenu : MonoBehaviour
{
	public int ylimit;
	public int selfheight;
	public int selfdepth;
	public int extent;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// The cast truncates toward zero: camera x 3.7 and extent 10 give limits of 13 and -6.
		int leftlimit = (int)(Camera.main.transform.position.x - extent);
			int rightlimit = (int)(Camera.main.transform.position.x + extent);
			
			// With a 60 degree field of view this gives 20 * tan(30°), about 11.
			ylimit = (int)(20 * Mathf.Tan(Camera.main.fieldOfView * Mathf.Deg2Rad * 0.5f));
			
			// selfheight and selfdepth are only stored here; nothing in this script reads them.
			selfheight = (int)(Camera.main.transform.position.y + ylimit);
			selfdepth = (int)(Camera.main.transform.position.y - ylimit);
		
			// Wrapping lands inside the opposite bound, so an object at y 111 moves to -99 and is
			// not caught by the other test in the same frame.
			if(transform.position.y > 110)
				transform.position=new Vector3(transform.position.x,-99,transform.position.z);
			
			if(transform.position.y < -110)
				transform.position=new Vector3(transform.position.x,99,transform.position.z);
			
			if(transform.position.x < leftlimit)
			{
				transform.position=new Vector3(leftlimit,transform.position.y,transform.position.z);
			}		
			if(transform.position.x > rightlimit)
			{
				transform.position=new Vector3(rightlimit,transform.position.y,transform.position.z);
			}									
	}
}
