/*
 * Steers an object by device tilt or the A and D keys, and moves it forward along its own up axis
 * every frame through its Rigidbody.
 */
using UnityEngine;

public class controlMenu : MonoBehaviour 
{
	public int sens;
	public bool notPaused = true;
	
	public GUIStyle myStyle;
	public GUIStyle myStyle2;
	public GUIStyle myStyle3;
	
	public int totalCoins;
	
	public float sensitivity=0.5F;
	public int speed = 15;
	public int rotate_speed = 6;
	/// <summary>
	/// Sets the same defaults as the field initializers.
	/// </summary>
	public controlMenu()
	{
		this.notPaused= true;
		this.sensitivity= 0.5f;
		this.speed= 15;
		this.rotate_speed= 6;
	}
	public bool accelControls;
	public bool buttonControls;
	void OnGUI()
	{
	}
	void Start()
	{
		// Uses the sensitivity saved by the options screen, defaulting to 50.
		sens = PlayerPrefs.GetInt("Sensitivity", 50);
		accelControls = true;
					
	}
	
	// Update is called once per frame
	void Update () 
	{
	if(accelControls==true)
		{
			
		Vector3 dir = Vector3.zero;
			
			// remap device acceleration axis to game coordinates
			dir.z = -Input.acceleration.x;
			// clamp acceleration vector to the unit sphere
			if (dir.sqrMagnitude > 1)
				dir.Normalize();
			
			// Only z is set, so the clamp limits it to ±1, and the turn per frame is at most sens
			// degrees, e.g. 50.
			transform.Rotate(dir*sens);
						
		}
		if (Input.GetKey(KeyCode.A)){
			transform.Rotate(Vector3.forward *rotate_speed);
		}
		if (Input.GetKey(KeyCode.D)){
			transform.Rotate(-Vector3.forward *rotate_speed);
			}
		
		// Forward motion is scaled by deltaTime (15 units per second), while the rotations above
		// are applied per frame.
		rigidbody.MovePosition(rigidbody.position + speed * transform.up * Time.deltaTime);
		
	}
}
