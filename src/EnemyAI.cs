/*
 * Drives kite A toward coins and settles the player's bet when the round ends. While gameOver is
 * false, each Update finds the nearest "Coin", pushes the kite along its up axis and turns it
 * toward that coin, and OnTriggerEnter scores and removes coins on contact. Once no coins remain,
 * Update compares A's score with the one stored under "B", adds or deducts the stake in
 * PlayerPrefs and sets gameOver, which makes OnGUI draw the results panel.
 */
using UnityEngine;
[System.Serializable] public class EnemyAI : MonoBehaviour {
	public float speed = 0.01f;
	public GameObject[] arraycoins;
	public GUIStyle myStyle;
	public GUIStyle myStyle2;
	public int rotatespeed = 20;
	public int enemy_score;
	public int kite_x;
	public int myBet;
	public int betAmount;
	public int mycoins;
	public int bWons;
	public int thisWin;
	public Texture moneyOn, comp,denoter;
	public string winorlose;
	public AudioClip aiwin, iwin;
	public Transform mycam;
	public AudioClip ccol;
	public Transform c1;
	public Texture goBG,retry,contin;
	public bool gameOver;
	public void Start () {
		// Integer Range excludes its upper bound, so A starts at x -20 to -1, left of kite B's 0
		// to 19.
		kite_x=Random.Range(-20,0);
		Vector3 startPos = transform.position;
		startPos.x = kite_x;
		transform.position = startPos;
		thisWin = 0;
		rotatespeed = 200;
		bWons = PlayerPrefs.GetInt("BetsWon");
		mycoins = PlayerPrefs.GetInt("Coins");
		myBet = PlayerPrefs.GetInt("BetOn");
		myStyle2.normal.textColor = Color.white;
		// BetOn holds the backed kite, matching the winner values below: 1 for A, 2 for B.
		if(myBet == 1)
			denoter = moneyOn;
		else
			denoter = comp;
		betAmount = PlayerPrefs.GetInt("MyBet");
	}

	public void OnGUI () {
		if(gameOver)
		{
			GUI.DrawTexture(new Rect(214,230,852,473),goBG);
			GUI.Label(new Rect(850,260,200,200), " "+mycoins,myStyle2);
			GUI.Label(new Rect(450,450,200,200), " "+winorlose+" "+betAmount+" coins",myStyle2);
			if(GUI.Button(new Rect(500,550,150,150),contin,myStyle))
				Application.LoadLevel("SelectBet");
		}
		GUI.DrawTexture(new Rect(0,0,100,75),denoter);
		GUI.Label(new Rect(100,0,100,100), ": " + enemy_score,myStyle);
	}
	public void Update () {
		if(gameOver == false)
		{
			arraycoins = GameObject.FindGameObjectsWithTag("Coin");
			float distance = Mathf.Infinity;
			Vector3 position;
			float curDistance;
			Transform closest=null;
			foreach (GameObject g in arraycoins)
			{
				position = g.transform.position;
				// Squared distance ranks coins the same as true distance without a square root.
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
				// Cross(target, up).z is the sine of the signed angle between them: facing up with
				// a coin straight right gives 1, so angle is 90 and the kite rotates about -z
				// toward it; a coin on the left gives -90 and the opposite turn.
				float angle = Mathf.Asin(Vector3.Cross(normVector,transform.up ).z) * Mathf.Rad2Deg;
				if(angle!=0){
					if(angle<0)
						transform.Rotate(Vector3.forward*rotatespeed*Time.deltaTime,Space.World);
					if(angle>0)
						transform.Rotate(-Vector3.forward*rotatespeed*Time.deltaTime,Space.World);
				}
			}
			// This runs every frame, so the 200 set in Start never lasts; turning is 250 or 300
			// degrees per second depending on speed.
			if(speed>7)
				rotatespeed=300;
			else rotatespeed=250;
			if(arraycoins.Length==1)
				speed+=Random.Range(0,1);
			if(arraycoins.Length==0){
				int winner;
				PlayerPrefs.SetInt("A",enemy_score);
				// B is kept current by EnemyAI2Script, from its Start and at each of its pickups.
				int oth = PlayerPrefs.GetInt("B");
				print("Final score: A="+enemy_score +" B="+oth);
				// Setting gameOver keeps later frames out of this block, so the bet is settled
				// once.
				gameOver=true;
				// Equal scores take neither branch, so Coins, BetsWon and the win counters stay
				// unchanged.
				if(enemy_score>oth){
					print("A won");
					winner=1;	
					if(winner==myBet)
					{
						AudioSource.PlayClipAtPoint(iwin,mycam.position);
						AudioSource.PlayClipAtPoint(iwin,c1.position);
						winorlose="You win: ";
						thisWin=1;
						bWons+=thisWin;
						PlayerPrefs.SetInt("BetsWon",bWons);
						// A won bet adds betAmount to Coins, a lost one subtracts it.
						mycoins+=betAmount;
						PlayerPrefs.SetInt("Coins",mycoins);
					}
					else{
						AudioSource.PlayClipAtPoint(aiwin,mycam.position);
						AudioSource.PlayClipAtPoint(aiwin,c1.position);
						winorlose="You lost: ";
						mycoins-=betAmount;
						PlayerPrefs.SetInt("Coins",mycoins);
					}
					int aWins = PlayerPrefs.GetInt("Awins",0);
					PlayerPrefs.SetInt("Awins",aWins+1);
				}
				else if(enemy_score<oth){
					print("B won");
					winner=2;
					print("MyBet: "+myBet);
					if(winner==myBet)
					{
						AudioSource.PlayClipAtPoint(iwin,mycam.position);
						AudioSource.PlayClipAtPoint(iwin,c1.position);
						winorlose="You win: ";
						thisWin=1;
						bWons+=thisWin;
						PlayerPrefs.SetInt("BetsWon",bWons);
						mycoins+=betAmount;
						PlayerPrefs.SetInt("Coins",mycoins);
					}
					else{
						AudioSource.PlayClipAtPoint(aiwin,mycam.position);
						AudioSource.PlayClipAtPoint(aiwin,c1.position);
						winorlose="You lost: ";
						mycoins-=betAmount;
						PlayerPrefs.SetInt("Coins",mycoins);
					}
					int bWins = PlayerPrefs.GetInt("Bwins",0);
					PlayerPrefs.SetInt("Bwins",bWins+1);
				}
			}
		}
	}

	public void OnTriggerEnter (Collider coin) {
		if(coin.tag=="Coin"){
			// Integer Range(-1,1) yields -1 or 0, so inside the 1 to 9 window each pickup raises
			// speed by 1 or leaves it: 5 becomes 6 or stays 5.
			if(speed > 1 && speed < 9)
				speed -= Random.Range(-1,1);
			AudioSource.PlayClipAtPoint(ccol,mycam.position);
			AudioSource.PlayClipAtPoint(ccol,c1.position);
			enemy_score++;
			print("A score: "+enemy_score);
			Destroy(coin.gameObject);
		}
	}

}
