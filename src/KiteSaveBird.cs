/*
 * Steers the object this script is on around a target: each frame it holds a set horizontal
 * distance from the target, keeps its height inside a band around the target's height, turns
 * toward the target's heading and moves along its own up axis. Trigger contacts count as coins,
 * and reaching each coin goal opens the next coin set, swaps bird sets and widens the distance.
 * The run ends after three save-bird kills or the third goal, adding the run's coins to the
 * "Coins" total in PlayerPrefs. OnGUI draws the HUD, pause menu and end screen, and shares the
 * notPaused and gameOver flags with Update, which does nothing unless playing.
 */
using System;
using UnityEngine;

[Serializable]
public class KiteSaveBird : MonoBehaviour
{
	/// <summary>
	/// Read from the "Sensitivity" PlayerPref (default 50) in Start; scales the tilt roll in
	/// Update.
	/// </summary>
	public int sens;
	public int speed =	100;
	/// <summary>
	/// Degrees rolled per frame while a roll button or the A/D key is held.
	/// </summary>
	public float sensitivity =	0.5f;
	public Transform target;
	public int angleY;
	public int rotSpeed = 50;
	public float distx;
	public float distz;
	public float distsquared;
	public bool isClicked;
	[NonSerialized]
	public static float dist;
	public bool notPaused= true;
	public Transform coin;
	public int coincollect;
	public Transform coinSet1;
	public Transform coinSet2;
	public Transform coinSet3;
	public Transform birdSetp1;
	public Transform birdSetp2;
	public Transform birdSetp3;
	public int coinObjective1 = 10;
	public int coinObjective2 = 20;
	public int coinObjective3 = 30;
	public Texture LeftButtonTexture;
	public Texture RightButtonTexture;
	public GUIStyle myStyle;
	public GUIStyle myStyle2;
	/// <summary>
	/// Horizontal distance kept from the target; raised to 250 and then 300 by the coin goals.
	/// </summary>
	public int phRad = 200;
	public int sbkilled;
	public int scbkilled;
	public Texture ciCon;
	public int totalCoins;
	public Texture pauseButton;
	public bool accelControls;
	public bool buttonControls;
	public Texture pauseBG;
	public Texture presume;
	public Texture accelcont;
	public Texture buttoncont;
	public Texture exitButton;
	public Texture ge;
	public Texture retry;
	public Texture cont;
	public Texture bscared;
	public bool gameOver;
	public AudioClip ccol;
	public AudioClip sbac;
	
	public virtual void Start()
	{
		sens = PlayerPrefs.GetInt("Sensitivity", 50);
		// Starts level with the target so the height band in Update begins centred.
		float yLock = target.position.y;
		Vector3 pos = transform.position;
		pos.y = yLock;
		transform.position = pos;
		buttonControls = true;
		// Only the first coin set and bird set start active; OnTriggerEnter enables the rest in
		// order.
		coinSet2.active = false;
		coinSet3.active = false;
		birdSetp2.active = false;
		birdSetp3.active = false;
	}
	
	public virtual void saveBirdKilled()
	{
		AudioSource.PlayClipAtPoint(sbac, target.position);
		sbkilled++;
		// The count only equals 3 once, and a run that the 30th coin has ended is saved already.
		if ((sbkilled == 3 && !gameOver))
		{
			gameOver = true;
			// Banks this run's coins: with 12 collected and 40 stored, 52 is written back.
			int oldCoins = PlayerPrefs.GetInt("Coins", 0);
			totalCoins = coincollect + oldCoins;
			PlayerPrefs.SetInt("Coins", totalCoins);
		}
	}
	
	public virtual void scareBirdKilled()
	{
		scbkilled++;
	}
	
	public virtual void OnGUI()
	{
		// Holding G forces the end screen, and because gameOver stays set the screen remains after
		// release.
		if ((gameOver || Input.GetKey(KeyCode.G)))
		{
			gameOver = true;
			GUI.DrawTexture(new Rect(0, 0, 1280, 800), ge);
			if (GUI.Button(new Rect(400, 430, 458, 140), retry, myStyle))
			{
				Application.LoadLevel("SaveTheBirdLoad");
			}
			if (GUI.Button(new Rect(400, 580, 458, 140), cont, myStyle))
			{
				Application.LoadLevel("Scene3");
			}
		}
		if ((notPaused && !gameOver))
		{
			if ((GUI.Button(new Rect(50, 0, 100, 100), pauseButton, myStyle) || Input.GetKeyDown(KeyCode.Escape)))
			{
				notPaused = false;
			}
		}
		GUI.Button(new Rect(1080, 0, 50, 50), ciCon, myStyle);
		if (!gameOver)
		{
			GUI.DrawTexture(new Rect(540, 0, 75, 75), bscared);
			// Shows save-bird kills out of three, built with Boo runtime string addition.
			GUI.Label(new Rect(640, 0, 100, 100), Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(": ", sbkilled), "/3"), myStyle);
		}
		myStyle.normal.textColor = Color.white;
		GUI.Label(new Rect(1180, 0, 100, 50), Boo.Lang.Runtime.RuntimeServices.op_Addition(": ", coincollect), myStyle);
		if (((notPaused && buttonControls) && !gameOver))
		{
			// RepeatButton reports true on every frame it is held, so the roll accumulates while
			// pressed.
			if (GUI.RepeatButton(new Rect(0, 200, 400, 400), LeftButtonTexture, myStyle))
			{
				transform.Rotate((Vector3.forward * sensitivity));
			}
			if (GUI.RepeatButton(new Rect(1040, 200, 400, 400), RightButtonTexture, myStyle2))
			{
				transform.Rotate(-(Vector3.forward * sensitivity));
			}
		}
		if (!notPaused)
		{
			GUI.DrawTexture(new Rect(100, 100, 1080, 600), pauseBG);
			if (GUI.Button(new Rect(500, 200, 150, 150), presume, myStyle))
			{
				notPaused = true;
			}
			// Choosing either control scheme also closes the pause menu.
			if (GUI.Button(new Rect(350, 400, 200, 200), accelcont, myStyle))
			{
				accelControls = true;
				buttonControls = false;
				notPaused = true;
			}
			if (GUI.Button(new Rect(600, 400, 200, 200), buttoncont, myStyle))
			{
				buttonControls = true;
				accelControls = false;
				notPaused = true;
			}
			if (GUI.Button(new Rect(500, 550, 150, 150), exitButton, myStyle))
			{
				Application.LoadLevel("Scene3");
			}
		}
	}
	
	/// <summary>
	/// Every trigger entered is handled as a coin and destroyed; the parameter hides the coin
	/// field.
	/// </summary>
	public virtual void OnTriggerEnter(Collider coin)
	{
		UnityEngine.Object.Destroy(coin.gameObject);
		AudioSource.PlayClipAtPoint(ccol, target.position);
		coincollect++;
		// Equality checks fire each stage once: the 10th coin clears "coins", sets the distance to
		// 250, shows coinSet2 and swaps bird set 1 for set 2.
		if (coincollect == coinObjective1)
		{
			GameObject.Find("coins").SendMessage("destroyCoins");
			phRad = 250;
			coinSet2.active = true;
			birdSetp1.active = false;
			birdSetp2.active = true;
		}
		if (coincollect == coinObjective2)
		{
			GameObject.Find("coins2").SendMessage("destroyCoins");
			phRad = 300;
			coinSet3.active = true;
			birdSetp2.active = false;
			birdSetp3.active = true;
		}
		if (coincollect == coinObjective3)
		{
			StartCoroutine(WaitForSomeTime());
			gameOver = true;
			int oldCoins = PlayerPrefs.GetInt("Coins", 0);
			totalCoins = coincollect + oldCoins;
			PlayerPrefs.SetInt("Coins", totalCoins);
		}
	}
	
	public virtual System.Collections.IEnumerator WaitForSomeTime()
	{
		yield return new WaitForSeconds(2);
		gameOver = true;
	}
	
	public virtual void Update()
	{
		// While paused or after game over the object stays still.
		if ((notPaused && !gameOver))
		{
			Vector3 dir;
			if (accelControls)
			{
				dir = Vector3.zero;
				// Sideways device tilt becomes roll about the local z axis, clamped to unit
				// length, then multiplied by sens.
				dir.z = -Input.acceleration.x;
				if ((dir.sqrMagnitude > 1))
				{
					dir.Normalize();
				}
				transform.Rotate((dir * sens));
			}
			distx = target.position.x - transform.position.x;
			distz = target.position.z - transform.position.z;
			distsquared = (distx * distx) + (distz * distz);
			float dist = Mathf.Sqrt(distsquared);
			// Steps 1.5 units back along forward when beyond phRad and forward when inside; at 210
			// against 200 it steps back.
			if (dist != phRad)
			{
				if ((dist > phRad))
				{
					GetComponent<Rigidbody>().MovePosition(GetComponent<Rigidbody>().position - (1.5f * transform.forward));
				}
				if ((dist < phRad))
				{
					GetComponent<Rigidbody>().MovePosition(GetComponent<Rigidbody>().position + (1.5f * transform.forward));
				}
			}
			// Height is held within 100 units of the target's height, reset 0.99 inside either
			// edge, and never below 10.1.
			int flyLvl = (int)(target.position.y + 100);
			int flyLvl2 = (int)(target.position.y - 100);
			if ((transform.position.y > flyLvl))
			{
				float yp1 = flyLvl - 0.99f;
				Vector3 pos1 = transform.position;
				pos1.y = yp1;
				transform.position = pos1;
			}
			if ((transform.position.y < flyLvl2))
			{
				float yp2 = flyLvl2 + 0.99f;
				Vector3 pos2 = transform.position;
				pos2.y = yp2;
				transform.position = pos2;
			}
			if ((transform.position.y < 10))
			{
				float yp3 = 10.1f;
				Vector3 pos3 = transform.position;
				pos3.y = yp3;
				transform.position = pos3;
			}
			// The sign of the cross product's y component tells which side of the target's heading
			// this one points; it turns about world up at rotSpeed degrees per second to close the
			// gap.
			angleY = (int)(Mathf.Asin(Vector3.Cross(target.forward, transform.forward).y) * Mathf.Rad2Deg);
			if ((angleY < 0))
			{
				transform.Rotate((Vector3.up * rotSpeed) * Time.deltaTime, Space.World);
			}
			if ((angleY > 0))
			{
				transform.Rotate((-Vector3.up * rotSpeed) * Time.deltaTime, Space.World);
			}
			// Moves along local up each frame: 1.5 × 100 × 0.03 = 4.5 units at the default speed,
			// independent of frame time.
			GetComponent<Rigidbody>().MovePosition(GetComponent<Rigidbody>().position + (((1.5f * transform.up) * speed) * 0.03f));
			// Keyboard A and D roll the same way as the on-screen buttons, in either control mode.
			if (Input.GetKey(KeyCode.A))
			{
				transform.Rotate((Vector3.forward * sensitivity));
			}
			if (Input.GetKey(KeyCode.D))
			{
				transform.Rotate(-(Vector3.forward * sensitivity));
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
