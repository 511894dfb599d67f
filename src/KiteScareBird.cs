/*
 * A Unity component that flies a kite around a target and runs a three-stage bird-scaring round.
 * Each Update steers the kite, nudges it toward horizontal distance phRad from target, clamps its
 * height near target, yaws it against the sign of angleY and pushes it along its local up axis.
 * OnGUI draws the HUD, the pause menu with its control-scheme choice, and the game-over screen,
 * and rolls the kite from the on-screen buttons. scareBirdKilled counts kills, switches the active
 * coin and bird sets, and widens phRad; the last objective ends the round and adds coincollect to
 * the saved coin total. The notPaused and gameOver flags gate both Update and OnGUI.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class KiteScareBird : MonoBehaviour
{
	public int sens;

	/// <summary>
	/// Per-frame push along transform.up: 1.5 * 100 * 0.03 = 4.5 units each Update. It does not use
	/// deltaTime, so it depends on frame rate.
	/// </summary>
	public int speed = 100;

	/// <summary>
	/// Degrees of roll about the local z axis applied per pass while a roll button or the A/D key
	/// is held.
	/// </summary>
	public float sensitivity = 0.5f;

	public Transform target;

	public int angleY;

	public int rotSpeed = 50;

	public float distx;

	public float distz;

	public float distsquared;

	public bool isClicked;

	[NonSerialized]
	public static float dist;

	public bool notPaused = true;

	public Transform coin;

	public int coincollect;

	public Transform coinSet1;

	public Transform coinSet2;

	public Transform coinSet3;

	public Transform birdSetp1;

	public Transform birdSetp2;

	public Transform birdSetp3;

	public int scareObjective1 = 3;

	public int scareObjective2 = 7;

	public int scareObjective3 = 10;

	public Texture LeftButtonTexture;

	public Texture RightButtonTexture;

	public GUIStyle myStyle;

	public GUIStyle myStyle2;

	/// <summary>
	/// Target horizontal radius from target; scareBirdKilled raises it to 250, then 300.
	/// </summary>
	public int phRad = 200;

	public int sbkilled;

	public int scbkilled;

	public Texture ciCon;

	public int totalCoins;

	public bool gameOver;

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

	/// <summary>
	/// Coin value per pickup; grows by one on every third scare kill.
	/// </summary>
	public int multiplier = 1;

	public Texture abird;

	public int objective;

	public AudioClip ccol;

	public AudioClip sbca;

	public virtual void Start()
	{
		// Used only by accelerometer steering, as a scale on the clamped tilt vector.
		sens = PlayerPrefs.GetInt("Sensitivity", 50);
		objective = scareObjective1;
		Vector3 position = transform.position;
		position.y = target.position.y;
		transform.position = position;
		// Button steering is the default; accelerometer steering is enabled only from the pause
		// menu.
		buttonControls = true;
		// Only the first coin and bird sets start active; later stages switch them on.
		coinSet2.active = false;
		coinSet3.active = false;
		birdSetp2.active = false;
		birdSetp3.active = false;
	}

	public virtual void saveBirdKilled()
	{
		sbkilled++;
		MonoBehaviour.print(Boo.Lang.Runtime.RuntimeServices.op_Addition("Birds killed in save the bird: ", sbkilled));
	}

	public virtual void scareBirdKilled()
	{
		AudioSource.PlayClipAtPoint(sbca, target.position);
		scbkilled++;
		// Kills 3, 6 and 9 raise the multiplier to 2, 3 and 4. Kill 3 is also the first stage
		// change.
		if (scbkilled % 3 == 0)
		{
			multiplier++;
		}
		// Each stage uses exact equality, so it fires once, when the count reaches that value.
		if (scbkilled == scareObjective1)
		{
			GameObject.Find("coins").SendMessage("destroyCoins");
			phRad = 250;
			coinSet2.active = true;
			birdSetp1.active = false;
			birdSetp2.active = true;
			objective = scareObjective2;
		}
		if (scbkilled == scareObjective2)
		{
			GameObject.Find("coins2").SendMessage("destroyCoins");
			phRad = 300;
			coinSet3.active = true;
			birdSetp2.active = false;
			birdSetp3.active = true;
			objective = scareObjective3;
		}
		if (scbkilled == scareObjective3)
		{
			// gameOver is set right away; the coroutine only sets it again two seconds later.
			StartCoroutine(WaitForSomeTime());
			gameOver = true;
			// The saved total accumulates across rounds; a missing key counts as 0.
			int oldCoins = PlayerPrefs.GetInt("Coins", 0);
			totalCoins = coincollect + oldCoins;
			PlayerPrefs.SetInt("Coins", totalCoins);
		}
		MonoBehaviour.print(Boo.Lang.Runtime.RuntimeServices.op_Addition("Birds killed in scare the bird: ", scbkilled));
	}

	public virtual void OnGUI()
	{
		// Holding G also opens the game-over screen. gameOver stays set afterward, so the screen
		// remains.
		if (gameOver || Input.GetKey(KeyCode.G))
		{
			gameOver = true;
			GUI.DrawTexture(new Rect(0f, 0f, 1280f, 800f), ge);
			if (GUI.Button(new Rect(400f, 430f, 458f, 140f), retry, myStyle))
			{
				Application.LoadLevel("ScareTheBirdLoad");
			}
			if (GUI.Button(new Rect(400f, 580f, 458f, 140f), cont, myStyle))
			{
				Application.LoadLevel("Scene3");
			}
		}
		// Pausing works only during play; Escape acts like the pause button.
		if (notPaused && !gameOver && (GUI.Button(new Rect(50f, 0f, 100f, 100f), pauseButton, myStyle) || Input.GetKeyDown(KeyCode.Escape)))
		{
			notPaused = false;
		}
		GUI.Button(new Rect(1080f, 0f, 50f, 50f), ciCon, myStyle);
		myStyle.normal.textColor = Color.white;
		if (!gameOver)
		{
			GUI.DrawTexture(new Rect(540f, 0f, 75f, 75f), abird);
			GUI.Label(new Rect(640f, 0f, 100f, 100f), Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(": ", scbkilled), "/"), objective), myStyle);
		}
		GUI.Label(new Rect(1180f, 0f, 100f, 50f), Boo.Lang.Runtime.RuntimeServices.op_Addition(": ", coincollect), myStyle);
		if (notPaused && buttonControls && !gameOver)
		{
			// RepeatButton reports true on each OnGUI pass while it is held, so roll accumulates
			// per GUI pass.
			if (GUI.RepeatButton(new Rect(0f, 200f, 400f, 400f), LeftButtonTexture, myStyle))
			{
				this.transform.Rotate(Vector3.forward * sensitivity);
			}
			if (GUI.RepeatButton(new Rect(1040f, 200f, 400f, 400f), RightButtonTexture, myStyle2))
			{
				this.transform.Rotate(-Vector3.forward * sensitivity);
			}
		}
		if (!notPaused)
		{
			GUI.DrawTexture(new Rect(100f, 100f, 1080f, 600f), pauseBG);
			if (GUI.Button(new Rect(500f, 200f, 150f, 150f), presume, myStyle))
			{
				notPaused = true;
			}
			// Choosing either control scheme also resumes play.
			if (GUI.Button(new Rect(350f, 400f, 200f, 200f), accelcont, myStyle))
			{
				accelControls = true;
				buttonControls = false;
				notPaused = true;
			}
			if (GUI.Button(new Rect(600f, 400f, 200f, 200f), buttoncont, myStyle))
			{
				buttonControls = true;
				accelControls = false;
				notPaused = true;
			}
			if (GUI.Button(new Rect(500f, 550f, 150f, 150f), exitButton, myStyle))
			{
				Application.LoadLevel("Scene3");
			}
		}
	}

	public virtual void OnTriggerEnter(Collider coin)
	{
		// Any trigger contact is treated as a coin: the other object is destroyed and scored.
		UnityEngine.Object.Destroy(coin.gameObject);
		AudioSource.PlayClipAtPoint(ccol, target.position);
		coincollect += 1 * multiplier;
		MonoBehaviour.print(Boo.Lang.Runtime.RuntimeServices.op_Addition("Coins collected: ", coincollect));
	}

	public virtual void Update()
	{
		if (notPaused && !gameOver)
		{
			Vector3 dir;
			if (accelControls)
			{
				dir = Vector3.zero;
				// Sideways tilt becomes roll about z. The vector is clamped to unit length and
				// then scaled by sens, so a tilt of 0.3 with sens 50 rolls 15 degrees in that
				// frame.
				dir.z = 0f - Input.acceleration.x;
				if (!(dir.sqrMagnitude <= 1f))
				{
					dir.Normalize();
				}
				this.transform.Rotate(dir * sens);
			}
			distx = target.position.x - this.transform.position.x;
			distz = target.position.z - this.transform.position.z;
			distsquared = distx * distx + distz * distz;
			float dist = Mathf.Sqrt(distsquared);
			// Steps 1.5 units backward when beyond phRad and forward when inside it. Only exact
			// float equality skips the correction.
			if (dist != phRad)
			{
				if (!(dist <= phRad))
				{
					base.rigidbody.MovePosition(base.rigidbody.position - 1.5f * this.transform.forward);
				}
				if (!(dist >= phRad))
				{
					base.rigidbody.MovePosition(base.rigidbody.position + 1.5f * this.transform.forward);
				}
			}
			// Bounds are truncated to int. For target y = 50.7, top is 150 and bottom is -49, and
			// the kite is pulled back 0.99 inside whichever bound it crossed.
			int top = (int)(target.position.y + 100f);
			int bottom = (int)(target.position.y - 100f);
			if (!(this.transform.position.y <= top))
			{
				Vector3 position = this.transform.position;
				position.y = top - 0.99f;
				this.transform.position = position;
			}
			if (!(this.transform.position.y >= bottom))
			{
				Vector3 position = this.transform.position;
				position.y = bottom + 0.99f;
				this.transform.position = position;
			}
			// Dropping below y = 10 ends the round and resets the kite to 10.1.
			if (!(this.transform.position.y >= 10f))
			{
				gameOver = true;
				Vector3 position = this.transform.position;
				position.y = 10.1f;
				this.transform.position = position;
			}
			// The y component of the cross product of the two forward vectors is passed to Asin,
			// giving degrees in -90..90. Truncation to int means differences under one degree give
			// 0, and then no yaw turn is applied.
			angleY = (int)(Mathf.Asin(Vector3.Cross(target.forward, this.transform.forward).y) * Mathf.Rad2Deg);
			if (angleY < 0)
			{
				// Turns at rotSpeed degrees per second about world up, opposite to the sign of
				// angleY.
				this.transform.Rotate(Vector3.up * rotSpeed * Time.deltaTime, Space.World);
			}
			if (angleY > 0)
			{
				this.transform.Rotate(-Vector3.up * rotSpeed * Time.deltaTime, Space.World);
			}
			base.rigidbody.MovePosition(base.rigidbody.position + 1.5f * this.transform.up * speed * 0.03f);
			if (Input.GetKey(KeyCode.A))
			{
				this.transform.Rotate(Vector3.forward * sensitivity);
			}
			if (Input.GetKey(KeyCode.D))
			{
				this.transform.Rotate(-Vector3.forward * sensitivity);
			}
		}
	}

	/// <summary>
	/// Sets gameOver again two seconds after the final objective.
	/// </summary>
	public virtual System.Collections.IEnumerator WaitForSomeTime()
	{
		yield return new WaitForSeconds(2f);
		gameOver = true;
	}

	public virtual void Main()
	{
	}

	public KiteScareBird()
	{
	}

	static KiteScareBird()
	{
	}
}
