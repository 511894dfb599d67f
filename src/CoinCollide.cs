using UnityEngine;

/// <summary>
/// Holds no logic; coin pickup is counted in KiteMovementForCollision.OnTriggerEnter.
/// </summary>
public class CoinCollide : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
