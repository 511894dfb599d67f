using UnityEngine;

public class camRotate : MonoBehaviour {
	
	/// <summary>
	/// Must be assigned in the Inspector; a null target makes LookAt fail.
	/// </summary>
	public Transform target;
	
	// Use this for initialization
	void Start () {}
	
	// Update is called once per frame
	void Update () {
		// Runs every frame, so the camera keeps tracking a moving target.
		camera.transform.LookAt(target);
	}
}
