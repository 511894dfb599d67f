using UnityEngine;

public class PlayerKiteFollow1 : MonoBehaviour
{
	public Transform target;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{	float x=target.position.x;
		// Copies the target's x and y every frame, while z stays as it is.
		transform.position=new Vector3(x,transform.position.y,transform.position.z);
		float y=target.position.y;
		transform.position=new Vector3(transform.position.x,y,transform.position.z);
	}
}
