/*
 * Hub menu that slides three large buttons (campaign, kite race, betting) down from off-screen,
 * shows the coin count, and sends the player to other scenes. Kite race and betting stay locked
 * until a stored tutorial flag is set. Coins and the flag are read from PlayerPrefs once in Start,
 * so changes made elsewhere show only after the scene reloads.
 */
using UnityEngine;

public class CampaignFrenzyBet : MonoBehaviour
{	
	public GUIStyle myStyle;
	public Texture back;
	public Texture campaign;
	public Texture kiterace;
	public Texture betting;

	public Texture kiteShop;
	public int cSt;
	public int kSt;
	public int bSt;
	public Texture bg;
	public int coins;
	public int tc;
	public bool tcc;
	public Texture cShop;
	void Start ()
	{
		coins = PlayerPrefs.GetInt("Coins");
		tcc = false;
		tc = PlayerPrefs.GetInt ("TutComplete", 0);
		// All three positions start at -400 and share one step, so they arrive at 100 together.
		cSt = -400;
		kSt = -400;
		bSt = -400;
	}

	
	void OnGUI()
	{
		// These positions advance inside OnGUI, which can run several times a frame, so the slide
		// speed follows GUI events rather than frames. From -400, 20 steps of 25 reach 100.
		if (cSt < 100 && kSt < 100 && bSt < 100) {
			cSt +=25;
			kSt +=25;
			bSt +=25;
		}
		myStyle.normal.textColor = Color.white;
		GUI.DrawTexture(new Rect(0,0,1280,800),bg);
		GUI.Label(new Rect(500,0,100,100),"Coins: "+coins,myStyle);
		if(GUI.Button(new Rect (100,cSt,400,400), campaign,myStyle)){
			Application.LoadLevel("Scene3");
		}
		
		if(GUI.Button(new Rect (800,kSt,400,400), kiterace,myStyle))
		{
			// Only a stored TutComplete of exactly 1 unlocks this button. Otherwise tcc is set,
			// which turns on the warning drawn below.
			if (tc == 1)
				Application.LoadLevel ("kiteRaceSelectionScreenLoad");
			else
				tcc = true;
		}
		
		if(GUI.Button(new Rect (450,bSt,400,400), betting,myStyle)){
			if (tc == 1)
				Application.LoadLevel("SelectBet");
			else {
				tcc = true;
			}
		}
		
		if(GUI.Button(new Rect(15,580,100,100),back, myStyle)||Input.GetKeyDown(KeyCode.Escape)){
			Application.LoadLevel("Scene1");
		}

		if (tc == 0 && tcc == true) {
			GUI.Button(new Rect(0,500,100,100),"Complete the Tutorial in Campaign Borivali to proceed",myStyle);
		}
		// These two buttons carry only text and do nothing when pressed; the textures beside them
		// are the ones that load scenes.
		GUI.Button(new Rect(280,600,100,100),"Kite Store: " , myStyle);
		if(GUI.Button(new Rect(540,580,100,100),kiteShop, myStyle)){
			Application.LoadLevel("SelectKite");
		}
		
		GUI.Button(new Rect(840,600,100,100),":Get free coins" , myStyle);
		if(GUI.Button(new Rect(740,580,100,100),cShop, myStyle)){
			Application.LoadLevel("CoinStore");
		}

		}
}
