using UnityEngine;

public class KiteFollow : MonoBehaviour {

	public Transform target;
	public float counter;	//error dont declare as int or u wont have a decimal point!!

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		//rotation

		transform.LookAt(target);
		
		counter+= 0.01f;	//to change the speed of rotation
		
		// counter reaches 0.01 after a single increment and is then reset, so this block runs
		// every frame.
		if (!(counter < 0.01f))
		{	
			transform.LookAt(target);
		
			//make rotation x & z constant 
			
			Quaternion rot = transform.rotation;
			// These are quaternion components, not Euler angles, so zeroing them is not the same
			// as setting pitch and roll to 0.
			rot.x = 0;
			transform.rotation = rot;
		
			rot = transform.rotation;
			rot.z = 0;
			transform.rotation = rot;
		
			counter=0;
			
			
		}
		
		
		
	}
}
