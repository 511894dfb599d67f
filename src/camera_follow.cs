/*
 * Centres this camera on target in x and y, leaving z alone, and switches itself off and main_cam
 * on once the kites are closer than limit.
 */
using UnityEngine;
[System.Serializable] public class camera_follow : MonoBehaviour {
	public Transform target;
	public float xdiff;
	public float ydiff;
	public Transform other_kite;
	public Transform main_cam;
	public int limit = 20;
	public float diff;
	public void Start () {
		// Overrides the field default and any inspector value with 10.
		limit = 10;
	}

	public void Update () {
		xdiff=target.position.x - other_kite.position.x;
		ydiff=target.position.y- other_kite.position.y;
		diff= Mathf.Sqrt(xdiff*xdiff + ydiff*ydiff);
		Vector3 pos = transform.position;
		pos.y = target.position.y;
		transform.position = pos;
		pos = transform.position;
		pos.x = target.position.x;
		transform.position = pos;
		print(diff);
		if(diff < limit)
		{
			this.gameObject.active = false;
			main_cam.active = true;
		}
	}
}
