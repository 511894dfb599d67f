/*
 * Runs a guided version of the kite flight, with the orbit, climb, roll and heading steering of
 * the timed mode but no idle timer and no end on touching down. Start credits 10 coins to the
 * stored total, marks the tutorial done and holds the kite still behind a welcome screen.
 * Full-screen overlays then step the player through: welcome, controls, a screen at 10 coins,
 * another at 20, and a finish screen at 30 that loads the mode selection scene on tap. Update
 * moves the kite only while notPaused is set, which the overlays and the pause menu clear and set.
 */
using UnityEngine;

public class KiteTutorial : MonoBehaviour 
{
	public int sens;
	public int speed = 100;
	public float sensitivity = 0.5f;
	public Transform target;
	public int angleY;
	public int rotSpeed = 50;
	public float distx;
	public float distz;
	public float distsquared;
	public bool isClicked = false;
	public static float dist;
	public bool notPaused = true;
	public Transform coin;
	public int coincollect;
	public Transform coinSet1;
	public Transform coinSet2;
	public Transform coinSet3;
	public Transform birdSetp2;
	public Transform birdSetp3;
	public int coinObjective1 = 10;
	public int coinObjective2 = 20;
	public int coinObjective3 = 30;
	public Texture LeftButtonTexture;
	public Texture RightButtonTexture;
	public GUIStyle myStyle;
	public GUIStyle myStyle2;
	public int phRad = 200;
	public int sbkilled;
	public int scbkilled;
	public Texture ciCon;

	public Texture tutWelcome;
	public Texture tutP1Start;
	public Texture tutAtb;
	public Texture tutDtb;
	public Texture tutGE;
	
	public AudioClip ccol;
	public AudioClip sba;
	public AudioClip scba;

	
	public bool tutAtbShow;
	public bool tutDtbShow;
	public bool tutGEShow;
	public bool startmessage = true;
	public bool introControls;
	public bool gameOver = false;



	public Texture pauseButton;
	public bool accelControls;
	public bool buttonControls;

	public Texture pauseBG;
	public Texture presume;
	public Texture accelcont;
	public Texture buttoncont; 
	public Texture exitButton;


	
	public int totalCoins;

	public AudioClip tutCompAu;

	public bool pone;
	public bool showmsg;

	public void Start () 

	{
		pone = true;
		showmsg = false;
		int coins = PlayerPrefs.GetInt ("Coins", 0);
		// The 10-coin gift is added on every load of this scene, before any coin is collected.
		totalCoins = 10+ coins;
		PlayerPrefs.SetInt ("Coins", totalCoins);

		sens = PlayerPrefs.GetInt("Sensitivity", 50);
		// Saved at start, so the tutorial counts as complete even if the player leaves early.
		PlayerPrefs.SetInt ("TutComplete", 1);
		
		Vector3 temp = transform.position;
		temp.y = target.position.y;
		transform.position = temp;
		
		// The kite holds still until the welcome screen is tapped.
		notPaused = false;
		
		buttonControls = true;
		
		coinSet2.active = false;
		coinSet3.active = false;
		

		// Bird set 2 appears at 10 coins and gives way to set 3 at 20.
		birdSetp2.active = false;
		birdSetp3.active = false;
	}

	public void saveBirdKilled()
		
		
	{
		AudioSource.PlayClipAtPoint(sba, target.position);
		sbkilled ++;
		print ("Birds killed in save the bird: " + sbkilled);
	}
	
	public void scareBirdKilled()
		
		
		
	{
		AudioSource.PlayClipAtPoint(scba, target.position);
		scbkilled ++;
		print ("Birds killed in scare the bird: " + scbkilled);
	}

	public void OnGUI()
	
	{

		if (tutAtbShow == true) 
			
		{
			
			GUI.DrawTexture(new Rect(0,0,1280,800), tutAtb);
			if (GUI.Button(new Rect(0,0,1280,800),string.Empty, myStyle)) 
			{
				
				tutAtbShow = false;
				notPaused = true;
				

			}
			
			GUI.Label (new Rect (200, 600, 200, 100), "Collect 10 more coins to complete the tutorial", myStyle);
			
		}




		if (tutGEShow == true) 
			
		{
			// OnGUI runs several times per frame, so pone limits the completion sound to one play.
			if (pone) 
			{
				AudioSource.PlayClipAtPoint(tutCompAu, Camera.main.transform.position);
				pone = false;
			}
			
			GUI.DrawTexture(new Rect(0,0,1280,800), tutGE);
			
			GUI.Label (new Rect (100, 700, 100,100), "Since this is a tutorial we give you 10 coins to start", myStyle);

		
			if (GUI.Button(new Rect(0,0,1280,800), string.Empty, myStyle) ) 
			{
				
				Application.LoadLevel("modeSelection");
				
				notPaused = true;

			}
		}
		
		if (tutDtbShow == true) 
			
		{	

			GUI.DrawTexture(new Rect(0,0,1280,800), tutDtb);
			showmsg = false;
			if (GUI.Button(new Rect(0,0,1280,800), string.Empty, myStyle)) 
			{


				tutDtbShow = false;
				
				notPaused = true;
				
			}
			GUI.Label (new Rect (200, 600, 200, 100), "Collect 10 more coins to go to the next phase", myStyle);
			
		} 
		if (startmessage == true)
		{

			GUI.DrawTexture(new Rect(0,0,1280,800), tutWelcome);
			if (GUI.Button (new Rect (0, 0, 1280, 800), " ", myStyle))
			       
				   {
				startmessage = false;
				introControls = true;
				notPaused = true;
				 }
		}
		if (showmsg)
			GUI.Label (new Rect (300, 600, 100,100), "Do not touch the ground in other modes!", myStyle);
		if (introControls == true)

			   {
		
			GUI.DrawTexture(new Rect(0,0,1280,800), tutP1Start);
			// Play has already resumed from the welcome tap; this tap raises the ground warning,
			// which stays until the 10-coin screen clears showmsg.
			if (GUI.Button (new Rect (0, 0, 1280, 800), " ", myStyle))
			       

				   {
				introControls = false;
				showmsg = true;

			}
		}
		if (gameOver == true)
		{


			notPaused = false;

			if (GUI.Button (new Rect (640, 400, 100,100), "Press to exit"))
			
				Application.LoadLevel("Scene3");
		}
		

		// Unlike the timed mode, pausing here leaves Time.timeScale alone; only the notPaused
		// check in Update stops the kite.
		if ((GUI.Button (new Rect (50, 0, 100, 100), pauseButton, myStyle))||(Input.GetKeyDown("escape")))
			        
		{
			notPaused = false;
		}
		GUI.Button(new Rect (1080, 0, 50, 50), ciCon, myStyle);
		myStyle.normal.textColor = Color.white;
		GUI.Label (new Rect(1180, 0, 100, 50), ": " + coincollect, myStyle);
		
		
		if (notPaused && buttonControls)
			
		{
			
			if (GUI.RepeatButton(new Rect(0,200,400,400), LeftButtonTexture, myStyle)) 
				
			{			
				transform.Rotate(Vector3.forward * sensitivity);				
			}
			if (GUI.RepeatButton(new Rect(1040,200,400,400), RightButtonTexture, myStyle2)) 
				
			{			
				transform.Rotate(-Vector3.forward * sensitivity);				
			}
		}

		// The menu stays hidden while the welcome, controls or phase screens are up, so their own
		// taps decide when play resumes.
		if (!notPaused && !startmessage && !introControls && !tutAtbShow && !tutDtbShow)
			
		{
			GUI.DrawTexture (new Rect(100, 100, 1080, 600), pauseBG);
			if (GUI.Button (new Rect (500, 200, 150, 150), presume, myStyle)) 
			{
				notPaused = true;
			}
			
			if (GUI.Button (new Rect (350, 400, 200, 200), accelcont, myStyle)) 
			{
				accelControls = true;
				buttonControls = false;
				notPaused = true;
			}
			if (GUI.Button (new Rect (600, 400, 200, 200), buttoncont, myStyle)) 
			{
				buttonControls = true;
				accelControls = false;
				notPaused = true;
			}
			if (GUI.Button (new Rect (500, 550, 150, 150), exitButton, myStyle)) 
			
			{
				
				Application.LoadLevel("Scene3");
			}
		}
		
	}
	

	
	/// <summary>
	/// Any collider entering counts as a coin; there is no timer, and reaching 30 only shows the
	/// finish screen.
	/// </summary>
	public void OnTriggerEnter ( Collider coin )
	{

		
	
		Destroy(coin.gameObject);
		AudioSource.PlayClipAtPoint(ccol, target.position);
		coincollect ++;
		print ("Coins collected: " + coincollect);
		
		if (coincollect == coinObjective1) 
		{
			GameObject.Find ("coins").SendMessage("destroyCoins");
			phRad = 250;
			tutDtbShow = true;
			notPaused = false;
			coinSet2.active = true;
			birdSetp2.active = true;
		}
		
		
		if (coincollect == coinObjective2) 
		{
			GameObject.Find ("coins2").SendMessage("destroyCoins");
			phRad = 300;
			tutAtbShow = true;
			notPaused = false;
			coinSet3.active = true;
			birdSetp2.active = false;
			birdSetp3.active = true;
		}
		if (coincollect == coinObjective3) 
		{
			tutGEShow = true;
			


		}
		
	}
	
	public void Update ()
	{
		
		if (notPaused) 
		{
			if (accelControls) 
			{
				Vector3 dir = Vector3.zero;
				dir.z = -Input.acceleration.x;
				if (dir.sqrMagnitude > 1) 
				{
					dir.Normalize();
				}
				// Tilt roll, capped at length 1 and scaled by the stored sensitivity, 50 degrees
				// per frame by default.
				transform.Rotate (dir * sens);
			}
			distx = (target.position.x- transform.position.x);
			distz = (target.position.z- transform.position.z);
			distsquared = (distx*distx + distz*distz);
			float distmag = Mathf.Sqrt (distsquared);
			// Steps 1.5 units per frame back along forward when farther than phRad in the XZ plane
			// and forward when nearer; phRad widens to 250 and 300 at the coin objectives.
			if (distmag != phRad)
			{
				if (distmag > phRad)
					rigidbody.MovePosition (rigidbody.position + 1.5f*transform.forward * -1);
				
				
				if (distmag < phRad)
					rigidbody.MovePosition (rigidbody.position + 1.5f*transform.forward);
				
			}
			int top = (int)(target.position.y + 100);
			int bottom = (int)(target.position.y - 100);
			// Limits are truncated to whole units; above top the kite is set 0.99 below it, and
			// below bottom 0.99 above it. With target y 50.7 the limits are 150 and -49.
			if (transform.position.y > top)
			{
				float temp = top - 0.99f;
				Vector3 ttemp = transform.position;
				ttemp.y = temp;
				transform.position = ttemp;
			}
			
			if (transform.position.y < bottom)
			{
				float temp = bottom + 0.99f;
				Vector3 ttemp = transform.position;
				ttemp.y = temp;
				transform.position = ttemp;
			}	
			
			// Touching down only lifts the kite to 10.1, just above the 10 test for the next
			// frame.
			if (transform.position.y < 10)
			{
				
				
				float temp = 10.1f;
				Vector3 ttemp = transform.position;
				ttemp.y = temp;
				transform.position = ttemp;
			}

			// Yaws about world up at rotSpeed degrees per second against the sign of the
			// whole-degree heading difference; under 1 degree no turn is made.
			angleY = (int)(Mathf.Asin(Vector3.Cross (target.forward, transform.forward).y) * Mathf.Rad2Deg);
			if (angleY < 0) {
				transform.Rotate (Vector3.up * rotSpeed * Time.deltaTime, Space.World);
			}
			if (angleY > 0) {
				transform.Rotate (-Vector3.up * rotSpeed * Time.deltaTime, Space.World);
			}
			
			// Climbs 4.5 units per frame at the default speed of 100 (1.5 × 100 × 0.03).
			rigidbody.MovePosition (rigidbody.position + 1.5f*transform.up * speed * 0.03f); 
			
			
			if (Input.GetKey("a"))
			{
				transform.Rotate(Vector3.forward * sensitivity);
			}
			if (Input.GetKey("d"))
			{
				transform.Rotate(-Vector3.forward * sensitivity);
			}
		}
		
	}
}
