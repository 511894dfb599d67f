using UnityEngine;

public class Birdp2 : MonoBehaviour 
{
	
	public Transform other;
	public Transform kite;
	public int phaseRadius= 250;
	public float angle=0.1f;
	public int dist;
	public bool birdEscape=false;

	public int height;

	public int birdkilled=0;
	// Use this for initialization
	void Start () 
	{
		//movement 3d.. + 150
		height = Random.Range(-20,100);
		
		Vector3 pos = transform.position;
		// Height is -20 to 99 above the main camera; the int overload of Random.Range excludes the
		// upper bound.
		pos.y = height + Camera.main.transform.position.y;
		transform.position = pos;
	}
	
	// Update is called once per frame
	void Update () 
	{		
		//movement 3d follows by phase
		
		//to check if bird escape or is kill. im using conditional
		if(birdEscape==false)	//boolean						
		{
			transform.LookAt(other.transform);

			angle+=0.5f;		//floating point
		
			// Half a degree per frame, wrapping once past 360, so one lap takes about 720 frames.
			if (!(angle <= 360))
			angle=0.1f;			//drop the angle

			Vector3 pos = transform.position;
			// The orbit is centred on the main camera's XZ position, not on other, which is only
			// looked at.
			pos.x = Camera.main.transform.position.x + phaseRadius * Mathf.Cos(angle*(Mathf.PI/180.0f) ); //source -> http://forum.unity3d.com/threads/112291-Fix-for-Missing-Mathf-Deg2Rad
			transform.position = pos;

			pos = transform.position;
			pos.z = Camera.main.transform.position.z + phaseRadius * Mathf.Sin(angle*(Mathf.PI/180.0f) );
			transform.position = pos;
		}
	}

	void OnCollisionEnter(Collision kite)
	{
		birdkilled = 1;
		birdEscape = true;
		// Find returns null unless an object is named exactly "kite player", and that object must
		// handle saveBirdKilled.
		GameObject.Find("kite player").SendMessage("saveBirdKilled");
		Destroy(gameObject);
	}
}
