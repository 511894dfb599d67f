/*
 * Flies a kite around a target in a timed coin run. Update steps the rigidbody forward or back
 * according to whether it is inside or outside radius phRad from the target, climbs it, holds its
 * height near the target and yaws it by its heading relative to the target's, while keys,
 * on-screen buttons or tilt roll it. OnTriggerEnter counts each collider hit as a coin, sets phRad
 * to 250 and 300 and unlocks the next coin set at 10 and 20, and ends the run at 30. Each coin
 * restarts a five-second idle timer checked in Update; when it runs out, WaitForSomeTime ends the
 * run two seconds later. Reaching 30, dropping below height 10 and the idle timeout each add the
 * run's coins to the stored total.
 */
using UnityEngine;
using System.Collections;

public class KiteTimeCoins : MonoBehaviour 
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
	public Transform coinSet1;
	public Transform coinSet2;
	public Transform coinSet3;
	public int coincollect;
	public int coinObjective1 = 10;
	public int coinObjective2 = 20;
	public int coinObjective3 = 30;
	public Texture LeftButtonTexture;
	public Texture RightButtonTexture;
	public GUIStyle myStyle;
	public GUIStyle myStyle2;
	public int phRad = 200;
	public bool gameOver = false;
	public Texture ciCon;
	public int totalCoins;

	public int timePassed;
	public int coinevent;
	public int counter;
	public bool firstCoin=false;
	public Texture pauseButton;
	public bool accelControls;
	public bool buttonControls;

	public bool timeUpFlag = true;
	public Texture timerC;

	public Texture pauseBG;

	public Texture presume;
	public Texture accelcont;
	public Texture buttoncont; 
	public Texture exitButton;

	public Texture ge;
	public Texture retry;
	public Texture cont;

	public AudioClip ccol;
	public AudioClip tup;

	public void Start () 
	{
		// Tilt steering multiplier, 50 when none is stored; a full sideways tilt then rolls 50
		// degrees per frame.
		sens = PlayerPrefs.GetInt("Sensitivity", 50);
		Vector3 temp = transform.position;
		temp.y = target.position.y;
		transform.position = temp;
		
		buttonControls = true;
		
		coinSet2.active = false;
		coinSet3.active = false;
	}

	public void OnTriggerEnter ( Collider coin )
	{
		Destroy(coin.gameObject);
		AudioSource.PlayClipAtPoint(ccol, target.position);
		coincollect ++;
		firstCoin = true;
		print ("Coins collected: " + coincollect);
		// Stamp for the idle timer: Update counts whole seconds of Time.fixedTime since this, so
		// each coin restarts the five-second window.
		coinevent = (int)Time.fixedTime;
		// Objectives are checked by equality, so each fires once as the count passes it; phRad
		// goes from 200 to 250 to 300.
		if (coincollect == coinObjective1) 
		{
			GameObject.Find ("coins").SendMessage("destroyCoins");
			phRad = 250;
			coinSet2.active = true;
			firstCoin = false;
		}

		if (coincollect == coinObjective2) 
		{
			GameObject.Find ("coins2").SendMessage("destroyCoins");
			phRad = 300;
			coinSet3.active = true;
		}
		if (coincollect == coinObjective3) 
		{
			GameObject.Find ("coins3").SendMessage("destroyCoins");

			gameOver = true;
			firstCoin = false;
			// Banks the run's coins into the stored total; for example, 30 coins on a stored 40
			// stores 70.
			int coins = PlayerPrefs.GetInt ("Coins", 0);
			totalCoins = coincollect + coins;
			PlayerPrefs.SetInt ("Coins", totalCoins);
		}

	}
	public void OnGUI()
	{
		if (gameOver || Input.GetKey("g")) 
		{
			gameOver = true;

			GUI.DrawTexture(new Rect(0,0,1280,800), ge);
              if (GUI.Button(new Rect (400, 430, 458,140), retry, myStyle))
			
				Application.LoadLevel("LoadCoin");
				
			
            if (GUI.Button(new Rect (400, 580, 458,140), cont, myStyle))
			
				Application.LoadLevel("Scene3");
		}
		
		if (notPaused && !gameOver)
// to print the timer
		{
			GUI.Button (new Rect (640, 0, 100, 100), timerC, myStyle);
			// Seconds left: counter runs from 0 to 5 after each coin, so this shows 5 down to 0.
			GUI.Label (new Rect (710, 0, 100, 100), ": " + (5 - counter), myStyle2);
			
			if ((GUI.Button (new Rect (50, 0, 100, 100), pauseButton, myStyle))||(Input.GetKeyDown("escape"))) 
			{
				notPaused = false;
				// A time scale of 0 also stops Time.fixedTime, so the idle timer does not advance
				// while paused.
				Time.timeScale = 0;
			}
			
		}
		GUI.Button(new Rect (1080, 0, 50, 50), ciCon, myStyle);
		myStyle.normal.textColor = Color.white;
		GUI.Label (new Rect(1180, 0, 100, 50), ": " + coincollect, myStyle);
		if (notPaused && buttonControls && !gameOver)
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
		
		if (!notPaused)
		
		{
			GUI.DrawTexture (new Rect(100, 100, 1080, 600), pauseBG);
			if (GUI.Button (new Rect (500, 200, 150, 150), presume, myStyle)) 
			{
				notPaused = true;
				Time.timeScale = 1.0f;
			}
			
			if (GUI.Button (new Rect (350, 400, 200, 200), accelcont, myStyle)) 
			{
				accelControls = true;
				buttonControls = false;
				Time.timeScale = 1.0f;
				notPaused = true;
			}
			if (GUI.Button (new Rect (600, 400, 200, 200), buttoncont, myStyle)) 
			{
				buttonControls = true;
				accelControls = false;
				Time.timeScale = 1.0f;
				notPaused = true;
			}
			if (GUI.Button (new Rect (500, 550, 150, 150), exitButton, myStyle)) 
			{
				Time.timeScale = 1.0f;
				Application.LoadLevel("Scene3");
			}
		}
	}
	public void Update() 
	{
	
		int temp;
		if (notPaused && !gameOver && timeUpFlag) 
		{
			if (accelControls) 
			{
				Vector3 dir = Vector3.zero;
				dir.z = -Input.acceleration.x;
				if (dir.sqrMagnitude > 1) 
				{
					dir.Normalize();
				}
				transform.Rotate(dir * sens);
			}
			distx = (target.position.x- transform.position.x);
			distz = (target.position.z- transform.position.z);
			distsquared = (distx*distx + distz*distz);
			float distmag = Mathf.Sqrt(distsquared);
			// Steps 1.5 units per frame back along the kite's forward axis when it is farther than
			// phRad from the target in the XZ plane, and forward when it is nearer.
			if (distmag != phRad)
			{
				if (distmag > phRad)
					rigidbody.MovePosition (rigidbody.position + 1.5f*transform.forward * -1);
				if (distmag < phRad)
					rigidbody.MovePosition (rigidbody.position + 1.5f*transform.forward);
			}
			// Limits are truncated to whole units; with the target at y 50.7 they are 150 and -49,
			// so the kite is held between 145 and -44.
			int top = (int)(target.position.y + 100);
			int bottom = (int)(target.position.y - 100);
			if (transform.position.y > top - 5)
			{
				temp = top - 5;
				Vector3 ttemp = transform.position;
				ttemp.y = temp;
				transform.position = ttemp;
			}
			if (transform.position.y < bottom + 5)
			{
				temp = bottom + 5;
				Vector3 ttemp = transform.position;
				ttemp.y = temp;
				transform.position = ttemp;
			}	
			// Applied after the band clamp, so dropping below 10 ends the run and pins the kite at
			// 10. It banks the run's coins as the 30th coin does, with the idle timer stopped.
			if (transform.position.y < 10)
			{
				gameOver = true;
				firstCoin = false;
				int coins = PlayerPrefs.GetInt ("Coins", 0);
				totalCoins = coincollect + coins;
				PlayerPrefs.SetInt ("Coins", totalCoins);
				temp = 10;
				Vector3 ttemp = transform.position;
				ttemp.y = temp;
				transform.position = ttemp;
			}
			// Signed heading difference in whole degrees; the kite yaws about world up at rotSpeed
			// degrees per second against its sign, and under 1 degree it truncates to 0 and no
			// turn is made.
			angleY = (int)(Mathf.Asin(Vector3.Cross(target.forward, transform.forward).y) * Mathf.Rad2Deg);
			if (angleY < 0) {
				transform.Rotate(Vector3.up * rotSpeed * Time.deltaTime, Space.World);
			}
			if (angleY > 0) {
				transform.Rotate(-Vector3.up * rotSpeed * Time.deltaTime, Space.World);
			}
			
			// Climbs along the kite's up axis: 1.5 × 100 × 0.03 = 4.5 units per frame at the
			// default speed.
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
		
		int time = (int)Time.fixedTime;
		
		if (firstCoin) 
		{
			counter = time - coinevent;
		
		
			// Exact match on 5: the stamp is in whole seconds, so the count steps from 4 to 5, and
			// clearing firstCoin here makes the branch fire once.
			if(counter==5)
			{
				StartCoroutine(WaitForSomeTime());
				timeUpFlag = false ;
				firstCoin = false;

				int coins = PlayerPrefs.GetInt ("Coins", 0);
				totalCoins = coincollect + coins;
				PlayerPrefs.SetInt ("Coins", totalCoins);
			}
		}
	}

	public IEnumerator WaitForSomeTime() 
	{
		// WaitForSeconds uses scaled time, so pausing during the wait delays the end.
		AudioSource.PlayClipAtPoint(tup, target.position);
		yield return new WaitForSeconds(2);

		gameOver = true;
		Time.timeScale = 1.0f;
	}


}
