/*
 * At Start, spawns three rings of numberOfObjects prefab copies each, at radii of radius, 3 and 7,
 * tagged Player and parented under coinarray. The rings are centred on the world origin, not on
 * this object, because pos is passed to Instantiate as a world position.
 */
using UnityEngine;

[System.Serializable]
public class ThreeCircleLayout : MonoBehaviour
{
	
	public GameObject prefab;
	public GameObject coinarray;
	public int numberOfObjects = 20;
	public int radius = 5;
	public virtual void  Start ()
	{
		for (int i = 0; i < numberOfObjects; i++)
		{
			// Points are spaced 2π/n apart. With n of 20 each step is 18 degrees, and the first
			// point lies on the positive x axis at (radius, 0, 0).
			float angle = i * Mathf.PI * 2 / numberOfObjects;
			Vector3 pos = new Vector3 (Mathf.Cos(angle), Mathf.Sin(angle), 0) * radius ;
			GameObject go = Instantiate(prefab, pos, Quaternion.identity) as GameObject;
			
			go.gameObject.tag = "Player";
			
			go.transform.parent = coinarray.transform;
		}
		
		for (int i = 0; i < numberOfObjects; i++)
		{
			float angle = i * Mathf.PI * 2 / numberOfObjects;
			// The second ring always uses radius 3, whatever the radius field holds.
			Vector3 pos = new Vector3 (Mathf.Cos(angle), Mathf.Sin(angle), 0) * 3 ;
			GameObject go = Instantiate(prefab, pos, Quaternion.identity) as GameObject;
			
			go.gameObject.tag = "Player";
			
			go.transform.parent = coinarray.transform;
		}
		
		for (int i = 0; i < numberOfObjects; i++)
		{
			float angle = i * Mathf.PI * 2 / numberOfObjects;
			// The third ring always uses radius 7, so these three loops place 3n objects in total.
			Vector3 pos = new Vector3 (Mathf.Cos(angle), Mathf.Sin(angle), 0) * 7 ;
			GameObject go = Instantiate(prefab, pos, Quaternion.identity) as GameObject;
			
			go.gameObject.tag = "Player";
			
			go.transform.parent = coinarray.transform;
		}
	}
	
	// Update is called once per frame
	public virtual void  Update ()
	{
	}
	public virtual void  Main ()
	{
	}
}
