using UnityEngine;

public class PlayerKiteFollow : MonoBehaviour
{
	public Transform target;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Each axis follows the target only while the target is strictly inside -5 to 5; outside
		// that range this object keeps its last value on that axis.
		if(target.position.x<5)
		if(target.position.x>-5)
		{
			float u=target.position.x;
			transform.position=new Vector3(u,transform.position.y,transform.position.z);
		}
		if(target.position.y<5)
		if(target.position.y>-5)
		{
			float v=target.position.y;
			transform.position=new Vector3(transform.position.x,v,transform.position.z);
		}
	}
}
