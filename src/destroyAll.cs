/*
 * Destroys its own GameObject when sent destroyCoins; Destroy waits until the end of the frame, so
 * the log line still prints.
 */
using UnityEngine;

[System.Serializable]
public class destroyAll : MonoBehaviour {
	public virtual void destroyCoins () {
		Destroy ( this.gameObject ) ;
		print ( "Coins destroyed" ) ;
	}
	
	public virtual void Main() {
	}
	
}
