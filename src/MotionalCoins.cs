/*
 * Start and Update are present but contain no code.
 */
using UnityEngine;
[System.Serializable]
public class MotionalCoins : MonoBehaviour
{
	
	public virtual void Start ()
	{

		
	}
		
	public virtual void Update ()
	{

	}



	public MotionalCoins ()
	{
	}
}
