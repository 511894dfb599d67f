/*
 * Keeps this object inside a box around the main camera: x within camera x plus or minus extent, y
 * within a band sized from the camera's field of view.
 */
using UnityEngine;
[System.Serializable] public class PlaneLi : MonoBehaviour {
	public int ylimit;
	public int selfheight;
	public int selfdepth;
	public  int extent;
	public void Start () {
	}
	public void Update () {
		int curX = (int)(Camera.main.transform.position.x - extent);
		int curX2 = (int)(Camera.main.transform.position.x + extent);
		// With a 60 degree field of view, 20*tan(30°) is 11.5, truncated to 11; ylimit/2 is
		// integer division, so y stays within camera y ±5.
		ylimit = (int)(20 * Mathf.Tan(Camera.main.fieldOfView * Mathf.Deg2Rad * 0.5f));
		selfheight = (int)(Camera.main.transform.position.y + ylimit/2);
		selfdepth = (int)(Camera.main.transform.position.y - ylimit/2);
		if(transform.position.y > selfheight) {
			Vector3 pos = transform.position;
			pos.y = selfheight;
			transform.position = pos;
		}
		if(transform.position.y < selfdepth) {
			Vector3 pos = transform.position;
			pos.y = selfdepth;
			transform.position = pos;
		}
		if(transform.position.x < curX) {
			Vector3 pos = transform.position;
			pos.x = curX;
			transform.position = pos;
		}
		if(transform.position.x > curX2) {
			Vector3 pos = transform.position;
			pos.x = curX2;
			transform.position = pos;
		}
	}
}
