/*
 * Unlike kite A, Update has no stop flag: it runs every frame, moving only while coins remain, and
 * once none are left it rewrites B with the final score each frame.
 */
using UnityEngine;
/// <summary>
/// Kite B: same steering as kite A; it publishes its score under "B" for kite A to compare, from 0
/// at the start and again at each pickup, so that kite A never reads a stale one.
/// </summary>
[System.Serializable] public class EnemyAI2Script : MonoBehaviour {
	public float speed = 0.01f;
	public GameObject[] arraycoins;
	public int rotatespeed = 20;
	public GUIStyle myStyle;
	public int enemy_score;
	public int kite_x;
	public bool gameEnd;
	public Texture moneyOn, comp,denoter;
	public int myBet;
	public AudioClip ccol;
	public Transform mycam;
	public Transform c1;
	public void Start () { 
		// Range(0,20) yields 0 to 19, keeping B to the right of kite A's start.
		kite_x=Random.Range(0,20);
		Vector3 startPos = transform.position;
		startPos.x = kite_x;
		transform.position = startPos;
		gameEnd = false;
		PlayerPrefs.SetInt("B",enemy_score);
		rotatespeed = 200;
		myBet = PlayerPrefs.GetInt("BetOn");
		// Value 2 in BetOn means the player backed this kite, so its HUD shows moneyOn.
		if(myBet == 2)
			denoter = moneyOn;
		else
			denoter = comp;
	}

	public void OnGUI () {
		GUI.DrawTexture(new Rect(980,0,100,75),denoter);
		GUI.Label(new Rect(1080,0,100,100), ": " + enemy_score,myStyle);
	}
	public void Update () {
		
		arraycoins = GameObject.FindGameObjectsWithTag("Coin");
		float distance = Mathf.Infinity;
		Vector3 position;
		float curDistance;
		Transform closest=null;
		foreach (GameObject g in arraycoins)
		{
			position = g.transform.position;
			curDistance = (position - transform.position).sqrMagnitude;
			if (curDistance < distance)
			{
				closest = g.transform;
				distance = curDistance;
			}
		}
		if(arraycoins.Length!=0){
			rigidbody.MovePosition(rigidbody.position + transform.up * Time.deltaTime*speed);
			Vector3 vectorToTarget = closest.position-transform.position;
			Vector3 normVector= vectorToTarget.normalized;
			// Same sign rule as kite A: a coin to the right gives a positive angle and a turn
			// about -z toward it.
			float angle = Mathf.Asin(Vector3.Cross(normVector,transform.up ).z) * Mathf.Rad2Deg;
			if(angle!=0){
				if(angle<0)
					transform.Rotate(Vector3.forward*rotatespeed*Time.deltaTime,Space.World);
				if(angle>0)
					transform.Rotate(-Vector3.forward*rotatespeed*Time.deltaTime,Space.World);
			}
		}
		if(speed>7)
			rotatespeed=300;
			else rotatespeed=250;
		if(arraycoins.Length==1)
			speed+=Random.Range(0,1);
		// gameEnd is set false only in Start, so after the last coin it stays true.
		if(arraycoins.Length==0)
			gameEnd=true;
		if(gameEnd){
			PlayerPrefs.SetInt("B",enemy_score);
		}
	}

	public void OnTriggerEnter (Collider coin) {
		if(coin.tag=="Coin"){
			if(speed > 1 && speed < 9)
				speed -= Random.Range(-1,1);
			AudioSource.PlayClipAtPoint(ccol,mycam.position);
			AudioSource.PlayClipAtPoint(ccol,c1.position);
			enemy_score++;
			PlayerPrefs.SetInt("B",enemy_score);
			print("B score: "+enemy_score);
			Destroy(coin.gameObject);
		}
	}
}
