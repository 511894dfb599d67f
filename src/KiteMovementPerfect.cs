/*
 * Flies a kite that follows a target at a fixed pace, with ground height, camera zoom and heading
 * all driven by that target. Start copies the target's height once. Each Update then measures
 * horizontal distance to the target into the static dist, clamps height into a band around the
 * target, and sets the main camera's field of view from dist. It also yaws toward the target's
 * facing, pushes the body along its local up axis, and rolls on A/D. OnGUI adds on-screen buttons
 * that roll or give extra push while held.
 */
using UnityEngine;
[System.Serializable]
public class KiteMovementPerfect : MonoBehaviour
{
	public int speed = 150;
	public float sensitivity = 0.5f;
	public Transform target;
	public int angleY;
	public int rotSpeed = 50;
	[System.NonSerialized]
	public static float dist;
	public float distx;
	public float distz;
	public float distsquared;
	public bool isClicked = false;


	
	public virtual void Start ()
	{
		// Only the height is aligned; x and z keep their scene values.
		float y = target.position.y;
		Vector3 v = transform.position;
		v.y = y;
		transform.position = v;
		
		
	}

	public virtual void OnCollisionEnter (Collision collision)
	{
		if (collision.gameObject.name == "Tile") {
			print ("Collision");
		}
	}

	public virtual void OnGUI ()
	{
		if (GUI.RepeatButton (new Rect (300, 450, 100, 200), "Left")) {
			transform.Rotate (Vector3.forward * sensitivity);
		}
		if (GUI.RepeatButton (new Rect (500, 450, 100, 200), "Up")) {
			// Extra push is five times speed, on top of the constant drift in Update, and sets
			// isClicked.
			GetComponent<Rigidbody>().MovePosition (GetComponent<Rigidbody>().position + 5 * transform.up * speed * Time.deltaTime);
			isClicked=true;		
		}
		if (GUI.RepeatButton (new Rect (700, 450, 100, 200), "Down")) {
			GetComponent<Rigidbody>().MovePosition (GetComponent<Rigidbody>().position - 5 * transform.up * speed * Time.deltaTime);
			isClicked=true;
		}
		if (GUI.RepeatButton (new Rect (900, 450, 100, 200), "Right")) {
			transform.Rotate (-Vector3.forward * sensitivity);
		}

	}

	public virtual void Update ()
	{


		distx = target.position.x - transform.position.x;
		distz = target.position.z - transform.position.z;
		distsquared = distx * distx + distz * distz;
		// Static, so every instance shares and overwrites this value.
		dist = Mathf.Sqrt (distsquared);

		// Casting to int truncates: target y 20 gives a band edge of 120 above and -80 below.
		int y1 = (int)(target.position.y + 100);
		int y2 = (int)(target.position.y - 100);

		// Above y1-5 snaps to y1-6; with target y 20, anything over 115 becomes 114.
		if (!(transform.position.y <= y1 - 5)) {
			int d = y1 - 6;
			Vector3 v = transform.position;
			v.y = d;
			
			transform.position = v;
		}

		if (!(transform.position.y >= y2 + 5)) {
			int d = y2 + 6;
			Vector3 v = transform.position;
			v.y = d;
			transform.position = v;
		}
		// Frames a fixed 100-unit width: dist 100 gives 2*atan(1) = 90 degrees, and larger
		// distances narrow the view.
		Camera.main.fieldOfView = 2 * Mathf.Atan (100 / dist) * Mathf.Rad2Deg;
		
		// Sign of the cross product's y part shows which side the target's facing lies on; the
		// turn below steps toward zero.
		angleY = (int)(Mathf.Asin (Vector3.Cross (target.forward, transform.forward).y) * Mathf.Rad2Deg);


		if (angleY < 0) {
			transform.Rotate (Vector3.up * rotSpeed * Time.deltaTime, Space.World);  // rotate in y direction
		}
		
		if (angleY > 0) {
			transform.Rotate (-Vector3.up * rotSpeed * Time.deltaTime, Space.World); // rotate in y direction
		}

	

		
		
		// Moves every frame at 1.5 times speed along local up, independent of input.
		GetComponent<Rigidbody>().MovePosition(GetComponent<Rigidbody>().position + 1.5f * transform.up * speed * Time.deltaTime);  // Move forward
		
		if (Input.GetKey (KeyCode.A)) {
			transform.Rotate (Vector3.forward/2 * sensitivity);  // Rotate left around z axis
		}
		if (Input.GetKey (KeyCode.D)) {
			transform.Rotate (-Vector3.forward/2 * sensitivity);  // Rotate right around z axis
		}

	

	}



	public KiteMovementPerfect ()
	{
		speed = 150;
		sensitivity = 0.5f;
		rotSpeed = 50;
	}
    static KiteMovementPerfect() {
        dist = 0;
    }
}
