/*
 * At start, spawns one period of a sine wave of coins, placed one unit apart along x and parented
 * under coinarray.
 */
using UnityEngine;

[System.Serializable]
public class SineWaveLayout : MonoBehaviour
{
	
	public GameObject prefab;
	public GameObject coinarray;
	public int numberOfObjects = 20;
	public int radius = 5;
	public int lroffset;
	public int offset;
	
	public virtual void  Start ()
	{
		// The range uses integer division. With n of 20, i runs from -10 to 9, giving 20 coins
		// from angle -π to just below π. With an odd n of 5, i runs from -2 to 1, giving only four
		// coins.
		for (int i = -(numberOfObjects/2); i < (numberOfObjects/2); i++)
		{
			
			float angle = i * Mathf.PI * 2 / numberOfObjects;
			Vector3 pos = new Vector3 (i + lroffset, Mathf.Sin(angle)+offset, 0) ;
			GameObject go = Instantiate(prefab, pos, Quaternion.identity) as GameObject;
			
			go.gameObject.tag = "Coin";
			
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
