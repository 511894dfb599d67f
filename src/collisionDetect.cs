using UnityEngine;

public class collisionDetect : MonoBehaviour 
{
	
	// Use this for initialization
	public void Start () 


	{
	
	}
	
	// Update is called once per frame
	public void Update () 
{
	
	}
	
	/// <summary>
	/// Only writes a log line; it changes no state.
	/// </summary>
	public void React()
	{

		
		print ("Called ");
	}
}
