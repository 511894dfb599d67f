/*
 * Runs the computer opponent that races the player for coins. It starts paused and unpauses after
 * the same 160-frame count the player uses. Each unpaused frame it heads for the nearest object
 * tagged "Coin" and turns toward it, and its trigger counts and destroys the coins it touches. The
 * player script stops and restarts it through the Pause and unPause messages.
 */
using UnityEngine;

[System.Serializable]
public class EnemyCoinFinder : MonoBehaviour {
	public float speed = 0.01f ;
	public GameObject[] arraycoins ;
	public int rotatespeed = 20 ;
	public int enemy_score ;
	public bool notPaused ;
	public bool countme ;
	public Texture comp ;
	public GUIStyle myStyle ;
	public int countinf ;
	public virtual void Start () {
		countme = true ;
		myStyle . normal . textColor = Color.white ;
		this.Pause ( ) ;
	}
	
	public virtual void OnGUI () {
		GUI.DrawTexture(new Rect(1080 ,0  , 75  , 75 ), comp);
		GUI.Label(new Rect(1180,0,100,507), ": "+enemy_score , this.myStyle);
	}
	
	public virtual void Update () {
		if ( countme ) {
			countinf++ ;
			if ( countinf == 160 ) {
				this.unPause ( ) ;
				countme = false ;
			}
		}
		if ( notPaused ) {
			arraycoins = GameObject.FindGameObjectsWithTag ( "Coin" ) ;
			// Comparing squared distances keeps the same nearest-coin order without taking a
			// square root.
			float Mindistance = Mathf.Infinity ;
			Transform tMin = null ;
			int  i = 0 ;
			for (;i < arraycoins.Length; ++i){
				var coin = arraycoins[i];
				Vector3 diff = coin.transform.position - this.transform.position ;
				float currentDistance = diff.sqrMagnitude ;
				print ( currentDistance ) ;
				if ( currentDistance < Mindistance ) {
					tMin = coin.transform ;
					Mindistance = currentDistance ;
				}
			}
			if ( ( arraycoins.Length ) != 0 ) {
				// Each Update call moves the enemy speed units, not scaled by deltaTime.
				this.transform.position = Vector3.MoveTowards ( this.transform.position , tMin.position , speed ) ;
				var relative = tMin.position - this.transform.position;
				var dir = relative.normalized ;
				// The z part of the cross product is the sine of the signed angle between heading
				// and target; its sign picks the turn direction, at rotatespeed degrees per
				// second, and 0 leaves the heading alone.
				var tAngle = Mathf.Asin(Vector3.Cross(dir, transform.up).z) * Mathf.Rad2Deg;
				if ( tAngle != 0 ) {
					if ( tAngle >= 0 )
					this.transform.Rotate ( Vector3.forward * rotatespeed* Time.deltaTime , Space.Self ) ;
					if ( tAngle <= 0 )
					this.transform.Rotate ( -Vector3.forward * rotatespeed* Time.deltaTime , Space.Self ) ;
				}
			}
			// While no coins remain, the score is sent to "KitePlayer" on every unpaused frame.
			if ( ( arraycoins.Length ) == 0 ) {
				GameObject player = GameObject.Find ( "KitePlayer" ) ;
				player.SendMessage ( "DisplayEnemyScore" , enemy_score ) ;
			}
		}
	}
	
	public virtual void OnTriggerEnter ( Collider coin  ) {
		if ( coin.tag == "Coin" ) {
			enemy_score++ ;
			Destroy ( coin.gameObject ) ;
		} 
	}
	
	public virtual void Pause () {
		this.notPaused = false ;
	}
	
	public virtual void unPause () {
		this.notPaused = true ;
	}
	
	public virtual void Main() {
	}
	
}
