/*
 * When the object starts, it moves to a random whole-number offset from the world origin, dropping
 * its placed x and y but keeping z.
 */
using UnityEngine;

[System.Serializable]
public class CoinLayout : MonoBehaviour {
	public int randx ;
	public int randy ;
	public virtual void Start () {
		// The integer form of Random.Range excludes its upper bound, so x falls in -3..2 and y in
		// -5..4.
		randx = Random.Range (-3 ,3  ) ;
		randy = Random.Range (-5 ,5  ) ;
		Vector3 pos = this.transform.position ;
		pos.x = 0 ;
		pos.y = 0 ;
		pos.x = pos.x + randx ;
		pos.y = pos.y + randy ;
		this.transform.position = pos ;
	}
	
	public virtual void Update () {
	}
	
	public virtual void Main() {
	}
	
}
