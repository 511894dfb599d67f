/*
 * Simulates a kite that the player steers with keys or touch buttons. While notPaused, Update runs
 * play, which each frame adds upward lift and rolls a random wind window. play then enforces
 * height and distance limits, yaws toward target's facing and reads keys. The order matters:
 * get_keys reads the dist stored by check_depth_limits and the user_control set by
 * check_vertical_limits in the same frame. wind_flowing gates the W key and the Swipe Up button.
 */
using System;
using UnityEngine;

[Serializable]
public class KiteMovementOld : MonoBehaviour
{
	public int speed = 10;

	/// <summary>
	/// fp, np, ldist and mdist are distances from other. The pull code expects np &lt; ldist ≤
	/// mdist &lt; fp so that its three bands stay apart.
	/// </summary>
	public float fp = 1000;

	public float np = 150;

	public float ldist = 200;

	public float mdist = 950;

	public float sensitivity = 1;

	public Vector3 eulerAngleVelocity = new Vector3(0, 100, 0);

	public Vector3 eulerAngleVelocity1 = new Vector3(0, -100, 0);

	public float Health = 100;

	public Transform target;

	public int angleY;

	public int rotSpeed = 10;

	public bool isClicked;

	public Transform other;

	public float speedslope = 0.2f;

	public float forspeed;

	public float turn_sen = 0.005f;

	public bool downFlag;

	public int SwoopSpeed = 100;

	public bool notPaused = true;

	public Transform target1;

	public int angleZ;

	public int cosineAngleZ;

	public bool user_control = true;

	public int rotate_up_speed = 1000;

	public int pull_sensitivity = 2;

	public bool wind_flowing;

	public int Random_value_wind;

	/// <summary>
	/// Counts frames of the current wind window and is reset to 0 when it reaches wind_time.
	/// </summary>
	public int wind_timer;

	public bool keep_calculating = true;

	public int wind_time = 200;

	public int wind_absense = 100;

	public int distx;

	public int distz;

	public int distsquared;

	public float dist;

	public int rebound_limit = 20;

	public int upper_limit = 300;

	public float test;

	public int turn_counter;

	public Texture LeftButtonTexture;

	public Texture RightButtonTexture;

	public GUIStyle myStyle;

    // START
	public virtual void Start()
	{
	}

    // GUI DETAILS: PAUSE, RESUME
	public virtual void OnGUI()
	{
		if (notPaused)
		{
			// This is the full 3D distance, unlike the flat x-z dist used by the keyboard path.
			float distance = Vector3.Distance(other.position, transform.position);
			if (GUI.RepeatButton(new Rect(0f, 0f, 200f, 800f), LeftButtonTexture, myStyle))
			{
				transform.Rotate(Vector3.forward * sensitivity);
			}
			if (wind_flowing && GUI.RepeatButton(new Rect(500f, 600f, 100f, 100f), "Swipe Up"))
			{
                // PULLS THE STRING TOWARDS THE KITE
				if (!(distance <= np + 1) && !(distance >= ldist))
				{
					// Ramp band: distance 175 gives forspeed 2 × (175 − 150) = 50, falling toward
					// 2 as distance nears np + 1.
					forspeed = pull_sensitivity * (distance - np);
				}
                // PUSHES THE STRING AWAY FROM THE KITE
				if (!(distance >= fp - 1) && !(distance <= mdist))
				{
					// Near fp the ramp mirrors: distance 975 gives −2 × (975 − 1000) = 50.
					forspeed = -pull_sensitivity * (distance - fp);
				}
                // CONSTANT % PULL OF STRING
                if (!(distance < ldist) && !(distance > mdist))
				{
					// The middle band gives a constant 2 × (200 − 150) = 100. At distance ≤ np + 1
					// or ≥ fp − 1 no band matches, and forspeed keeps its previous value.
					forspeed = pull_sensitivity * (ldist - np);
				}
				// Displacement is pull_sensitivity × forspeed units per second, which is 200 in
				// the middle band.
				rigidbody.MovePosition(rigidbody.position + pull_sensitivity * transform.forward * forspeed * Time.deltaTime);
				isClicked = true;
			}
            // SWIPE DOWN BUTTON
			if (GUI.RepeatButton(new Rect(700f, 600f, 100f, 100f), "Swipe Down"))
			{
                // PULLS THE STRING TOWARDS THE KITE
                if (!(distance <= np + 1) && !(distance >= ldist))
				{
					forspeed = pull_sensitivity * (distance - np);
				}
                // PUSHES THE STRING AWAY FROM THE KITE
				if (!(distance >= fp - 1) && !(distance <= mdist))
				{
					forspeed = -pull_sensitivity * (distance - fp);
				}
                // CONSTANT % PULL OF STRING
                if (!(distance < ldist) && !(distance > mdist))
				{
					forspeed = pull_sensitivity * (ldist - np);
				}
                // MOVES THE KITE DOWN
				rigidbody.MovePosition(rigidbody.position - pull_sensitivity * transform.forward * forspeed * Time.deltaTime);
                // LETS OUT SOME STRING
				rigidbody.MovePosition(rigidbody.position + 5f * transform.up * speed * Time.deltaTime);
				isClicked = true;
			}
            // ROTATE WITH RIGHT SCREEN BUTTON
            if (GUI.RepeatButton(new Rect(1080f, 0f, 200f, 800f), RightButtonTexture, myStyle))
			{
				transform.Rotate(-Vector3.forward * sensitivity);
			}
		}
        // PAUSE
		if (GUI.RepeatButton(new Rect(440f, 0f, 100f, 50f), "Pause"))
		{
			notPaused = false;
		}
        // RESUME
		if (GUI.RepeatButton(new Rect(740f, 0f, 100f, 50f), "Resume"))
		{
			notPaused = true;
		}
	}

    // PLAYS THE GAME
	public virtual void Update()
	{
		if (notPaused)
		{
			play();
		}
	}

    // FUNCTIONS OF THE GAME
    public virtual void play()
	{
		constant_drag();
		generate_wind();
		check_vertical_limits();
		check_depth_limits();
		face_camera();
		get_keys();
	}

    // STOPS KITE GOING TOO FAR BACK OR FRONT
	public virtual void check_depth_limits()
	{
		// Both offsets are cast to int before squaring, so dist is the x-z distance built from
		// truncated offsets.
		distx = (int)(other.position.x - transform.position.x);
		distz = (int)(other.position.z - transform.position.z);
		distsquared = distx * distx + distz * distz;
		dist = Mathf.Sqrt(distsquared);
		// Outside np..fp the kite is nudged 5 units per frame: forward when closer than np,
		// backward when beyond fp.
		if (dist < np || !(dist <= fp))
		{
			if (!(dist >= np))
			{
				rigidbody.MovePosition(rigidbody.position + 5f * transform.forward);
			}
			if (!(dist <= fp))
			{
				rigidbody.MovePosition(rigidbody.position - 5f * transform.forward);
			}
		}
	}

    // KITE COLLISION AND COLLISION DAMAGE
    public virtual void OnCollisionEnter(Collision collision)
	{
        // Each new contact costs 10 health, and nothing here bounds the value.
        Health -= 10f;
	}

    // KEYBOARD DETAILS CONTROLS
	public virtual void get_keys()
	{
		if (user_control)
		{
			if (Input.GetKey(KeyCode.W) && wind_flowing)
			{
				// Same three-band forspeed rule as the touch buttons, but it uses the x-z dist
				// from check_depth_limits.
				if (!(dist <= np + 1) && !(dist >= ldist))
				{
					forspeed = pull_sensitivity * (dist - np);
				}
				if (!(dist >= fp - 1) && !(dist <= mdist))
				{
					forspeed = -pull_sensitivity * (dist - fp);
				}
				if (!(dist < ldist) && !(dist > mdist))
				{
					forspeed = pull_sensitivity * (ldist - np);
				}
				rigidbody.MovePosition(rigidbody.position + pull_sensitivity * transform.forward * forspeed * Time.deltaTime);
			}
			if (Input.GetKey(KeyCode.S))
			{
				if (!(dist <= np + 1) && !(dist >= ldist))
				{
					forspeed = pull_sensitivity * (dist - np);
				}
				if (!(dist >= fp - 1) && !(dist <= mdist))
				{
					forspeed = -pull_sensitivity * (dist - fp);
				}
				if (!(dist < ldist) && !(dist > mdist))
				{
					forspeed = pull_sensitivity * (ldist - np);
				}
				rigidbody.MovePosition(rigidbody.position - pull_sensitivity * transform.forward * forspeed * Time.deltaTime);
				// After the pull back, S also lifts the kite 5 × speed units per second along its
				// up axis, which is 50 at speed 10.
				rigidbody.MovePosition(rigidbody.position + 5f * transform.up * speed * Time.deltaTime);
			}
			if (Input.GetKey(KeyCode.A))
			{
				transform.Rotate(Vector3.forward * sensitivity);
			}
			if (Input.GetKey(KeyCode.X))
			{
				// Jumps to upper_limit + 10, which is 310 by default. The next
				// check_vertical_limits treats that height as over the ceiling.
				Vector3 position = transform.position;
				position.y = upper_limit + 10;
				transform.position = position;
			}
			if (Input.GetKey(KeyCode.D))
			{
				transform.Rotate(-Vector3.forward * sensitivity);
			}
		}
	}

    // STOPS KITE GOING TOO HIGH OR LOW
	public virtual void check_vertical_limits()
	{
		// At or above upper_limit, control is taken away. For the first 74 frames the kite rolls y
		// × turn_sen degrees per frame, which is 1.5 at y 300, and it keeps drifting along its up
		// axis.
		if (!(transform.position.y < upper_limit))
		{
			turn_counter++;
			user_control = false;
			if (turn_counter < 75)
			{
				transform.Rotate(-Vector3.forward, transform.position.y * turn_sen);
			}
			rigidbody.MovePosition(rigidbody.position + transform.up * speed * Time.deltaTime);
			isClicked = false;
		}
		else if (!(transform.position.y > rebound_limit))
		{
			// At or below rebound_limit, the roll is reset to upright and the kite is pushed up
			// five times faster than at the ceiling.
			user_control = false;
			transform.rotation = Quaternion.identity;
			rigidbody.MovePosition(rigidbody.position + 5f * transform.up * speed * Time.deltaTime);
			isClicked = false;
		}
		else
		{
			// Between the limits control returns and turn_counter restarts, so the next ceiling
			// hit rolls again for 74 frames.
			user_control = true;
			turn_counter = 0;
		}
	}

    // KITE ALWAYS FACES THE PLAYER
	public virtual void face_camera()
	{
		// The sign of the angle in degrees picks the yaw direction toward the target's facing.
		angleY = (int)(Mathf.Asin(Vector3.Cross(target.forward, transform.forward).y) * Mathf.Rad2Deg);
		if (angleY < 0)
		{
			transform.Rotate(Vector3.up * rotSpeed * Time.deltaTime, Space.World);
		}
		if (angleY > 0)
		{
			transform.Rotate(-Vector3.up * rotSpeed * Time.deltaTime, Space.World);
		}
	}

    // ROTATES UP TO FACE UPWARDS TO COUNTERACT GRAVITY
	public virtual void rotate_up()
	{
		// The cross product's z gives the sine of the signed roll toward target1.up, truncated to
		// whole degrees. The arccos of the dot product gives the unsigned angle.
		angleZ = (int)(Mathf.Asin(Vector3.Cross(transform.up, target1.up).z) * Mathf.Rad2Deg);
		cosineAngleZ = (int)(Mathf.Acos(Vector3.Dot(transform.up, target1.up)) * Mathf.Rad2Deg);
		if (angleZ != 0)
		{
			if (angleZ > 0)
			{
				transform.Rotate(-Vector3.forward * rotate_up_speed * Time.deltaTime);
			}
			if (angleZ < 0)
			{
				transform.Rotate(-Vector3.forward * (-rotate_up_speed) * Time.deltaTime);
			}
		}
		// Asin is near 0 both when aligned and when upside down, so an unsigned angle of 170° or
		// more breaks the tie with a 30°/s roll.
		if (angleZ == 0 && cosineAngleZ >= 170)
		{
			transform.Rotate(Vector3.forward * 30 * Time.deltaTime);
		}
	}

    // GRAVITY
	public virtual void gravity()
	{
		Vector3 position = transform.position;
		position.y = transform.position.y - 1f;
		transform.position = position;
	}

    // CONSTANT WIND
	public virtual void constant_drag()
	{
		// Lift of 5 × speed units per second along the kite's up axis, which is 50 at the default
		// speed 10.
		rigidbody.MovePosition(rigidbody.position + 5f * transform.up * speed * Time.deltaTime);
	}

    // GENERATES WIND AT KITE FOR A CERTAIN DURATION
	public virtual void generate_wind()
	{
		// Integer Range excludes its upper bound, giving 0 to wind_absense − 1. With 100, wind
		// starts with a 1-in-100 chance per frame. It never starts if wind_absense is 30 or less.
		Random_value_wind = UnityEngine.Random.Range(0, wind_absense);
		if (keep_calculating && Random_value_wind == 30)
		{
			wind_flowing = true;
			keep_calculating = false;
		}
		// keep_calculating stays false during the window, so no new start is rolled until
		// wind_time frames have passed.
		if (wind_flowing)
		{
			wind_timer++;
			if (wind_timer == wind_time)
			{
				wind_timer = 0;
				wind_flowing = false;
				keep_calculating = true;
			}
		}
	}

    // MAIN VIA UNITYSCRIPT
	public virtual void Main()
	{
	}
}
