/*
 * At Start, spawns two rings of numberOfObjects prefab copies each, one at the radius field and
 * one at a fixed 3. Both are centred on the world origin, tagged Player and parented under
 * coinarray.
 */
using UnityEngine;

[System.Serializable]
public class TwoCircleLayout : MonoBehaviour
{
	
	public GameObject prefab;
	public GameObject coinarray;
	public int numberOfObjects = 20;
	public int radius = 5;
	public virtual void  Start ()
	{
		for (int i = 0; i < numberOfObjects; i++)
		{
			float angle = i * Mathf.PI * 2 / numberOfObjects;
			Vector3 pos = new Vector3 (Mathf.Cos(angle), Mathf.Sin(angle), 0) * radius ;
			GameObject go = Instantiate(prefab, pos, Quaternion.identity) as GameObject;
			
			go.gameObject.tag = "Player";
			
			// Setting the parent after Instantiate keeps each copy's world position, so
			// coinarray's own transform does not move the ring.
			go.transform.parent = coinarray.transform;
		}
		
		for (int i = 0; i < numberOfObjects; i++)
		{
			float angle = i * Mathf.PI * 2 / numberOfObjects;
			Vector3 pos = new Vector3 (Mathf.Cos(angle), Mathf.Sin(angle), 0) * 3 ;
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
