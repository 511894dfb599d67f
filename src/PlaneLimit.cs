/*
 * Clamps the object's position every frame into the box set by the four limit fields, first on x
 * and then on y.
 */
using UnityEngine;

[System.Serializable]
public class PlaneLimit : MonoBehaviour
{
	
	public int leftlimit;
	public int rightlimit;
	public int toplimit;
	public int bottomlimit;
	public virtual void  Start ()
	{
	}
	
	public virtual void  Update ()
	{
		if(transform.position.x < leftlimit)
		{
			transform.position = new Vector3(leftlimit,  transform.position.y, transform.position.z);
		}
		
		// When leftlimit is greater than rightlimit, this check runs second and wins. With limits
		// 5 and 3, an x of 0 is moved to 5 and then to 3.
		if(transform.position.x > rightlimit)
		{
			transform.position = new Vector3(rightlimit,  transform.position.y, transform.position.z);
		}
		
		if(transform.position.y > toplimit)
		{
			transform.position = new Vector3(transform.position.x, toplimit, transform.position.z);
		}
		
		if(transform.position.y < bottomlimit)
		{
			transform.position = new Vector3(transform.position.x, bottomlimit, transform.position.z);
		}
	}
	public virtual void  Main ()
	{
	}
}
