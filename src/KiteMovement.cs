/*
 * Flies the kite around target while notPaused is true. Each frame Update pushes the kite toward
 * the phRad distance from target and clamps its height near target's. It also yaws the kite toward
 * target's facing and drives it along its own up axis. Roll comes from the A/D keys or the held
 * side buttons. OnGUI's Pause and Resume toggle notPaused, which gates the steering buttons and
 * all of Update; Back loads Scene3.
 */
using System;
using UnityEngine;

[Serializable]
public class KiteMovement : MonoBehaviour
{
	public int speed = 100;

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

	public int coincollect;

	public int coinObjective1 = 10;

	public int coinObjective2 = 20;

	public int coinObjective3 = 30;

	public Texture LeftButtonTexture;

	public Texture RightButtonTexture;

	public GUIStyle myStyle;

	public GUIStyle myStyle2;

	public int phRad = 250;

	public virtual void Start()
	{
		Vector3 position = transform.position;
		position.y = target.position.y;
		transform.position = position;
	}

	public virtual void OnGUI()
	{
		if (GUI.Button(new Rect(400f, 0f, 100f, 50f), "Pause"))
		{
			notPaused = false;
		}
		if (GUI.Button(new Rect(600f, 0f, 100f, 50f), "Back"))
		{
			Application.LoadLevel("Scene3");
		}
		if (GUI.Button(new Rect(800f, 0f, 100f, 50f), "Resume"))
		{
			notPaused = true;
		}
		if (notPaused)
		{
			// RepeatButton is true on every GUI pass while it is held, so the roll adds
			// sensitivity degrees per pass.
			if (GUI.RepeatButton(new Rect(0f, 200f, 200f, 400f), LeftButtonTexture, myStyle))
			{
				transform.Rotate(Vector3.forward * sensitivity);
			}
			if (GUI.RepeatButton(new Rect(1080f, 200f, 200f, 400f), RightButtonTexture, myStyle2))
			{
				transform.Rotate(-Vector3.forward * sensitivity);
			}
		}
		if (!notPaused && GUI.Button(new Rect(400f, 400f, 100f, 100f), "Test Pause Menu Button"))
		{
			print("Pause menu works");
		}
	}

	public virtual void Update()
	{
		if (notPaused)
		{
			distx = target.position.x - transform.position.x;
			distz = target.position.z - transform.position.z;
			distsquared = distx * distx + distz * distz;
			float dist = Mathf.Sqrt(distsquared);
			if (dist - phRad != 0f)
			{
				if (dist - phRad > 0f)
				{
					// The step is a fixed 1.5 units per frame, not scaled by frame time, so the
					// correction speed follows the frame rate.
					rigidbody.MovePosition(rigidbody.position - 1.5f * transform.forward);
				}
				if (dist - phRad < 0f)
				{
					rigidbody.MovePosition(rigidbody.position + 1.5f * transform.forward);
				}
			}
			// Example: target at y 50 gives top 150 and bottom -50, so the kite is held between
			// -45 and 145.
			int top = (int)(target.position.y + 100f);
			int bottom = (int)(target.position.y - 100f);
			if (transform.position.y > top - 5)
			{
				Vector3 position = transform.position;
				position.y = top - 5;
				transform.position = position;
			}
			if (transform.position.y < bottom + 5)
			{
				Vector3 position = transform.position;
				position.y = bottom + 5;
				transform.position = position;
			}
			// When target sits low, this raises the floor to 10, lifting the kite 4 units per
			// frame until it is clear.
			if (transform.position.y < 10f)
			{
				Vector3 position = transform.position;
				position.y = transform.position.y + 4;
				transform.position = position;
			}
			// The cross product's y is the sine of the signed yaw between the two facings. The
			// cast to int turns anything under one degree into 0, which means no turn.
			angleY = (int)(Mathf.Asin(Vector3.Cross(target.forward, transform.forward).y) * Mathf.Rad2Deg);
			if (angleY < 0)
			{
				transform.Rotate(Vector3.up * rotSpeed * Time.deltaTime, Space.World);
			}
			if (angleY > 0)
			{
				transform.Rotate(-Vector3.up * rotSpeed * Time.deltaTime, Space.World);
			}
			// With speed 100 this moves 1.5 × 100 × 0.03 = 4.5 units per frame along the kite's up
			// axis.
			rigidbody.MovePosition(rigidbody.position + 1.5f * transform.up * speed * 0.03f);
			if (Input.GetKey(KeyCode.A))
			{
				transform.Rotate(Vector3.forward * sensitivity);
			}
			if (Input.GetKey(KeyCode.D))
			{
				transform.Rotate(-Vector3.forward * sensitivity);
			}
		}
	}

	public virtual void Main()
	{
	}
}
