/*
 * Follows target in x and y; once the kites' x gap exceeds limit, it turns cam1 and cam2 on and
 * itself off.
 */
using UnityEngine;
[System.Serializable] public class maincam : MonoBehaviour {
	public Transform target;
	public Transform other_kite;
	public int xdiff;
	public Transform cam1;
	public Transform cam2;
	public int limit = 10;
	public void Start () {
	}

	public void Update () {
		// Truncation means a gap of 10.9 counts as 10 and does not switch; 11.2 does.
		xdiff=(int)(target.position.x - other_kite.position.x);
		Vector3 pos = transform.position;
		pos.y = target.position.y;
		transform.position = pos;
		pos = transform.position;
		pos.x = target.position.x;
		transform.position = pos;
		if(Mathf.Abs(xdiff)>limit){
			cam1.active=true;
			cam2.active=true;
			this.gameObject.active = false;
		}
	}
}
