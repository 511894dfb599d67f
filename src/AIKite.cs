/*
 * Eases this object toward the target's position plus fixed x and y offsets and leaves z alone;
 * LateUpdate runs after the frame's Update calls, so it follows where the target ended up.
 */
using UnityEngine;

public class AIKite : MonoBehaviour
{
	public Transform target;
	public float smoothTime = 0.3f;
	public float xOffset = 1.0f;
	public float yOffset = 1.0f;
	
	// The transform component.
	private Transform thisTransform;
	
	// The velocity vector. Must only have two components!
	private Vector2 velocity;

	void Start () {
		thisTransform = transform;
	}

	void Update () {
		thisTransform = transform;
	}

	void LateUpdate() {

		//Horizontal
		Vector3 pos = thisTransform.position;
		// SmoothDamp rewrites velocity.x by ref, so the field must persist between frames.
		pos.x = Mathf.SmoothDamp (thisTransform.position.x, target.position.x + xOffset, ref velocity.x, smoothTime);
		thisTransform.position = pos;
	
		//Vertical
		pos = thisTransform.position;
		pos.y = Mathf.SmoothDamp (thisTransform.position.y, target.position.y + yOffset, ref velocity.y, smoothTime);	
		thisTransform.position = pos;
			
	}

}
