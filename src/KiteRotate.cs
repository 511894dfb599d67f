/*
 * Lowers the kite by one unit every frame, rolls it on A/D, and takes 10 health per collision.
 * When selected in the editor it draws a blue line to target.
 */
using UnityEngine;
[System.Serializable]
public class KiteRotate : MonoBehaviour
{
	public int speed = 10;
	public Vector3 eulerAngleVelocity = new Vector3 (0, 100, 0);
	public Vector3 eulerAngleVelocity1 = new Vector3 (0, -100, 0);
	public float Health = 100;
	public Transform target;

//This script is attached to the flying kite and has the controls of the kite 
	
	public virtual void Start ()
	{
		
		
	}

	public virtual void Update ()
	{

		Quaternion deltaRotation1;
		
		// One unit per frame, not scaled by Time.deltaTime, so sink speed depends on frame rate.
		float y = transform.position.y - 1f;
		Vector3 v = transform.position;
		v.y = y;
		transform.position = v;
		deltaRotation1 = Quaternion.Euler (eulerAngleVelocity * Time.deltaTime);
		
		Quaternion deltaRotation2;
		deltaRotation2 = Quaternion.Euler (eulerAngleVelocity1 * Time.deltaTime);
		
		if (Input.GetKey (KeyCode.D)) {
			transform.Rotate (Vector3.forward*100 * Time.deltaTime);
		}
		if (Input.GetKey (KeyCode.A)) {
			transform.Rotate (-Vector3.forward*100 * Time.deltaTime);
		}

	}
	
	public virtual void OnCollisionEnter (Collision collision)
	{
		// No lower bound, so repeated hits drive Health below zero.
		Health -= 10;
	}




	public virtual void OnDrawGizmosSelected ()
	{
		if (target != null) {
			Gizmos.color = Color.blue;

			Gizmos.DrawLine (transform.position, target.position);
		}
	}



	public KiteRotate ()
	{

	}
}
