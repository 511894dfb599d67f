/*
 * Keeps the object inside a band every frame. x is held within extent units of the main camera's
 * x, and y is held between -certht and certht.
 */
using UnityEngine;

[System.Serializable]
public class PlaneLiForKR : MonoBehaviour
{
	
	public int ylimit;
	public int selfheight;
	public int selfdepth;
	public int extent;
	public int certht;
	public virtual void  Start ()
	{
	}
	
	public virtual void  Update ()
	{
		
		// Casting to int truncates toward zero. For example, a camera x of 10.6 with extent 8
		// gives limits of 2 and 18.
		int leftlimit= (int)(Camera.main.transform.position.x - extent);
		int rightlimit= (int)(Camera.main.transform.position.x + extent);
		// ylimit is 20 times the tangent of half the camera's vertical field of view, truncated.
		// At 60 degrees, 20 × 0.577 = 11.5 is stored as 11, and selfheight and selfdepth become
		// camera y plus and minus 5, since 11/2 is integer division.
		ylimit = (int)(20*Mathf.Tan(Camera.main.fieldOfView*Mathf.Deg2Rad*0.5f));
		selfheight = (int)(Camera.main.transform.position.y + ylimit/2);
		selfdepth = (int)(Camera.main.transform.position.y - ylimit/2);
		
		if(transform.position.y>certht)
		{
			transform.position = new Vector3(transform.position.x, certht, transform.position.z);

		}
		if(transform.position.y < -certht)
		{
			transform.position = new Vector3(transform.position.x, -certht, transform.position.z);
			
		}
		
		if(transform.position.x < leftlimit)
		{
			transform.position = new Vector3(leftlimit,  transform.position.y, transform.position.z);
		}
		
		if(transform.position.x > rightlimit)
		{
			transform.position = new Vector3(rightlimit,  transform.position.y, transform.position.z);
		}
	}
	public virtual void  Main ()
	{
	}
}
