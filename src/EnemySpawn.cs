/*
 * Shifts the object by a random whole-number offset from where it was placed, and draws a Retry
 * button that reloads the "KiteRace" scene.
 */
using UnityEngine;

[System.Serializable]
public class EnemySpawn : MonoBehaviour {
	public int horizontal ;
	public int vertical ;
	public virtual void Start () {
		// The upper bounds are exclusive, so the x shift falls in -3..2 and the y shift in -5..4.
		horizontal = Random.Range (-3 ,3  ) ;
		vertical = Random.Range (-5 ,5  ) ;
		Vector3 pos = this.transform.position ;
		pos.x = pos.x + horizontal ;
		pos.y = pos.y + vertical ;
		this.transform.position = pos ;
	}
	
	public virtual void Update () {
	}
	
	public virtual void OnGUI () {
		if ( GUI.Button(new Rect(0 ,0  , 100  , 100 ), "Retry")) {
			Application.LoadLevel ( "KiteRace" ) ;
		}
	}
	
	public virtual void Main() {
	}
	
}
