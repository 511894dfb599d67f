/*
 * Drives the player kite in a coin race. A frame-counted countdown holds time at zero, then Update
 * moves the kite forward while on-screen buttons, A/D keys or the accelerometer steer it. Coins
 * touched by its trigger are counted and destroyed. Once no object tagged "Coin" is left, a
 * game-over panel appears, and the result, level unlocks and coin total are written to
 * PlayerPrefs. Pause and resume are sent to the enemy object through SendMessage, so both sides
 * stop together.
 */
using UnityEngine;

[System.Serializable]
public class Control : MonoBehaviour {
	public int sens ;
	/// <summary>
	/// The pause button clears this, and every pause-menu choice except exit sets it again; while
	/// it is false, Update does no steering, movement or coin check.
	/// </summary>
	public bool notPaused = true ;
	public GUIStyle myStyle ;
	public GUIStyle myStyle2 ;
	public GUIStyle myStyle3 ;
	public int totalCoins ;
	public bool accelControls ;
	public bool buttonControls ;
	public float sensitivity = 0.5f ;
	public AudioClip ccs ;
	public bool gameStarted ;
	public int speed = 15 ;
	public int rotate_speed = 6 ;
	public int player_score ;
	public GameObject[] arraycoins ;
	public bool gameOver ;
	public int counter ;
	public bool goDisplay ;
	public string winorlose ;
	public Texture ciCon ;
	public Texture LeftButtonTexture ;
	public Texture RightButtonTexture ;
	public Texture pauseButton ;
	public Texture pauseBG ;
	public Texture presume ;
	public Texture accelcont ;
	public Texture buttoncont ;
	public Texture exitButton ;
	public Texture goBG ;
	public Texture retry ;
	public Texture contin ;
	public bool keepGoing = true ;
	public bool countme ;
	public string counterStr ;
	public int levelSelt ;
	public GameObject enemy ;
	/// <summary>
	/// Frame counter for the countdown; Update still runs while Time.timeScale is 0, so the counter
	/// keeps advancing.
	/// </summary>
	public int countinf ;
	public virtual void OnGUI () {
		if ( countme )
		GUI.Label(new Rect(600,400,100,100), counterStr , myStyle3);
		// Holding G shows the panel at any time, even before the race ends.
		if ( ( gameOver && goDisplay )||Input.GetKey( KeyCode.G ) ) {
			GUI.DrawTexture(new Rect(214 ,230  , 852  , 473 ), goBG);
			GUI.Label(new Rect(850,260,200,200), " "+player_score , this.myStyle);
			// This runs on every GUI call while the panel is up and rewrites the same keys each
			// time; a win on level N (1 to 23) sets "Unlocked" followed by N+1, so a win on level
			// 5 sets "Unlocked6".
			if ( winorlose == "You win!" ) {
				if ( levelSelt == 1 )
				PlayerPrefs.SetInt ( "Unlocked2" , 1 ) ;
				if ( levelSelt == 2 )
				PlayerPrefs.SetInt ( "Unlocked3" , 1 ) ;
				if ( levelSelt == 3 )
				PlayerPrefs.SetInt ( "Unlocked4" , 1 ) ;
				if ( levelSelt == 4 )
				PlayerPrefs.SetInt ( "Unlocked5" , 1 ) ;
				if ( levelSelt == 5 )
				PlayerPrefs.SetInt ( "Unlocked6" , 1 ) ;
				if ( levelSelt == 6 )
				PlayerPrefs.SetInt ( "Unlocked7" , 1 ) ;
				if ( levelSelt == 7 )
				PlayerPrefs.SetInt ( "Unlocked8" , 1 ) ;
				if ( levelSelt == 8 )
				PlayerPrefs.SetInt ( "Unlocked9" , 1 ) ;
				if ( levelSelt == 9 )
				PlayerPrefs.SetInt ( "Unlocked10" , 1 ) ;
				if ( levelSelt == 10 )
				PlayerPrefs.SetInt ( "Unlocked11" , 1 ) ;
				if ( levelSelt == 11 )
				PlayerPrefs.SetInt ( "Unlocked12" , 1 ) ;
				if ( levelSelt == 12 )
				PlayerPrefs.SetInt ( "Unlocked13" , 1 ) ;
				if ( levelSelt == 13 )
				PlayerPrefs.SetInt ( "Unlocked14" , 1 ) ;
				if ( levelSelt == 14 )
				PlayerPrefs.SetInt ( "Unlocked15" , 1 ) ;
				if ( levelSelt == 15 )
				PlayerPrefs.SetInt ( "Unlocked16" , 1 ) ;
				if ( levelSelt == 16 )
				PlayerPrefs.SetInt ( "Unlocked17" , 1 ) ;
				if ( levelSelt == 17 )
				PlayerPrefs.SetInt ( "Unlocked18" , 1 ) ;
				if ( levelSelt == 18 )
				PlayerPrefs.SetInt ( "Unlocked19" , 1 ) ;
				if ( levelSelt == 19 )
				PlayerPrefs.SetInt ( "Unlocked20" , 1 ) ;
				if ( levelSelt == 20 )
				PlayerPrefs.SetInt ( "Unlocked21" , 1 ) ;
				if ( levelSelt == 21 )
				PlayerPrefs.SetInt ( "Unlocked22" , 1 ) ;
				if ( levelSelt == 22 )
				PlayerPrefs.SetInt ( "Unlocked23" , 1 ) ;
				if ( levelSelt == 23 )
				PlayerPrefs.SetInt ( "Unlocked24" , 1 ) ;
				// Together with the two overrides below, levels 8 to 15 store 2, levels 16 to 23
				// store 3, and all others store 1; for level 16 the chain first stores 1, and the
				// later check replaces it with 3.
				if ( levelSelt > 8 && levelSelt < 16 )
				PlayerPrefs.SetInt ( "MenuOn" , 2 ) ;
				else if ( levelSelt > 16 && levelSelt < 24 )
				PlayerPrefs.SetInt ( "MenuOn" , 3 ) ;
				else
				PlayerPrefs.SetInt ( "MenuOn" , 1 ) ;
				if ( levelSelt == 16 )
				PlayerPrefs.SetInt ( "MenuOn" , 3 ) ;
				if ( levelSelt == 8 )
				PlayerPrefs.SetInt ( "MenuOn" , 2 ) ;
			}
			GUI.Label(new Rect(550,450,200,200), winorlose , this.myStyle);
			if ( GUI.Button(new Rect(300 ,550  , 150  , 150 ), retry, myStyle)) {
				// The scene name is the level number plus "kr", so retrying level 5 loads "5kr".
				Application.LoadLevel ( "" + levelSelt + "kr" ) ;
			}
			if ( GUI.Button(new Rect(639 ,550  , 150  , 150 ), contin, myStyle)) {
				Application.LoadLevel ( "kiteRaceSelectionScreen" ) ;
			}
		}
		if ( notPaused && !gameOver && gameStarted ) {
			// The pause button appears only during active play, and Escape also pauses; the enemy
			// receives "Pause" so it stops chasing coins.
			if ( GUI.Button(new Rect(50 ,0  , 100  , 100 ), pauseButton, myStyle)||Input.GetKeyDown( KeyCode.Escape)) {
				notPaused = false ;
				enemy.SendMessage ( "Pause" ) ;
			}
		}
		GUI.Button(new Rect(600 ,0  , 75  , 75 ), ciCon, myStyle);
		myStyle . normal . textColor = Color.white ;
		GUI.Label(new Rect(700,0,100,100), ": "+player_score , this.myStyle);
		if ( ( notPaused && buttonControls ) && ( !gameOver && gameStarted ) ) {
			// RepeatButton returns true on each GUI call while it is held, so every call turns the
			// kite rotate_speed degrees, with no deltaTime scaling.
			if ( GUI.RepeatButton(new Rect(0 ,200  , 400  , 400 ), LeftButtonTexture, myStyle)) {
				this.transform.Rotate ( Vector3.forward * rotate_speed ) ;
			}
			if ( GUI.RepeatButton(new Rect(1040 ,200  , 400  , 400 ), RightButtonTexture, myStyle2)) {
				this.transform.Rotate ( -Vector3.forward * rotate_speed ) ;
			}
		}
		if ( !notPaused ) {
			GUI.DrawTexture(new Rect(100 ,100  , 1080  , 600 ), pauseBG);
			if ( GUI.Button(new Rect(475 ,175  , 200  , 200 ), presume, myStyle)) {
				notPaused = true ;
				enemy.SendMessage ( "unPause" ) ;
			}
			if ( GUI.Button(new Rect(350 ,400  , 200  , 200 ), accelcont, myStyle)) {
				accelControls = true ;
				buttonControls = false ;
				enemy.SendMessage ( "unPause" ) ;
				notPaused = true ;
			}
			if ( GUI.Button(new Rect(600 ,400  , 200  , 200 ), buttoncont, myStyle)) {
				buttonControls = true ;
				accelControls = false ;
				enemy.SendMessage ( "unPause" ) ;
				notPaused = true ;
			}
			if ( GUI.Button(new Rect(475 ,550  , 200  , 200 ), exitButton, myStyle)) {
				Application.LoadLevel ( "modeSelection" ) ;
			}
		}
	}
	
	public virtual void Start () {
		// Stored settings replace the inspector values; if nothing is saved, speed becomes 5 and
		// sens becomes 50.
		speed = PlayerPrefs.GetInt ( "Speed" , 5 ) ;
		sens = PlayerPrefs.GetInt ( "Sensitivity" , 50 ) ;
		keepGoing = true ;
		levelSelt = PlayerPrefs.GetInt ( "LevelSelected" ) ;
		buttonControls = true ;
		gameStarted = false ;
		gameOver = false ;
		counter = 0 ;
		goDisplay = false ;
		countme = true ;
		Time.timeScale = 0 ;
		myStyle3 . normal . textColor = Color.white ;
	}
	
	public virtual void Update () {
		if ( countme ) {
			countinf++ ;
			// On exactly frames 50, 100 and 150 no range matches, so the previous text stays for
			// that frame.
			if ( ( countinf > 0 ) && ( countinf < 50 ) ) {
				counterStr = "3";
			}
			if ( ( countinf > 50 ) && ( countinf < 100 ) ) {
				counterStr = "2";
			}
			if ( ( countinf > 100 ) && ( countinf < 150 ) ) {
				counterStr = "1";
			}
			if ( countinf > 150 && countinf < 160 ) {
				counterStr = "Go!";
			}
			// EnemyCoinFinder unpauses on its own frame 160, so both sides start together when
			// their counters begin on the same frame.
			if ( countinf == 160 ) {
				gameStarted = true ;
				Time.timeScale = 1 ;
				countme = false ;
			}
		}
		if ( notPaused && gameStarted ) {
			if ( accelControls ) {
				Vector3 dir = Vector3.zero ;
				// Only z is set, so the vector is normalized only when the tilt exceeds 1, which
				// clamps it to ±1; with a tilt x of 0.3 and sens 50, the kite turns -15 degrees
				// per frame.
				dir.z = -Input.acceleration.x ;
				if ( dir.sqrMagnitude > 1 )
				dir.Normalize ( ) ;
				this.transform.Rotate ( dir * sens ) ;
			}
			// The coins are recounted every frame; once none are left, counter counts frames and
			// the panel appears on the 100th.
			arraycoins = GameObject.FindGameObjectsWithTag ( "Coin" ) ;
			if ( ( arraycoins.Length ) == 0 ) {
				gameOver = true ;
				counter++ ;
				winorlose = PlayerPrefs.GetString ( "WOL" ) ;
				// keepGoing stops a win from adding the score to the stored total more than once.
				if ( counter == 100 && keepGoing ) {
					goDisplay = true ;
					if ( winorlose == "You win!" ) {
						int oldcoins = PlayerPrefs.GetInt ( "Coins" , 0 ) ;
						int coins = player_score + oldcoins ;
						PlayerPrefs.SetInt ( "Coins" , coins ) ;
						keepGoing = false ;
					}
				}
			}
			if ( !gameOver ) {
				if ( Input.GetKey( KeyCode.A) ) {
					this.transform.Rotate ( Vector3.forward * rotate_speed ) ;
				}
				if ( Input.GetKey( KeyCode.D) ) {
					this.transform.Rotate ( -Vector3.forward * rotate_speed ) ;
				}
				// Moves the kite speed units per second along its local up axis, so rotation alone
				// sets its direction.
				this.rigidbody.MovePosition ( this.rigidbody.position + speed * this.transform.up * Time.deltaTime ) ;
			}
		}
	}
	
	public virtual void OnTriggerEnter ( Collider coin  ) {
		if ( coin.tag == "Coin" ) {
			AudioSource.PlayClipAtPoint ( ccs , this.transform.position ) ;
			player_score++ ;
			Destroy ( coin.gameObject ) ;
			this.gameObject.SendMessage ( "DisplayPlayerScore" , player_score ) ;
		}
	}
	
	public virtual void Main() {
		// Looks up the enemy by name; enemy must be set before any pause or resume message is sent
		// to it.
		enemy = GameObject.Find ( "KiteEnemy" ) ;
	}
	
}
