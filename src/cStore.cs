/*
 * Free-coin screen where three buttons each open a web page and add 100 to the stored coin count.
 * The back button or Escape returns to mode selection. The count shown is the value read in Start.
 */
using UnityEngine;

public class cStore : MonoBehaviour {
	public Texture back;
	public GUIStyle myStyle;
	public Texture bg;
	public GUIStyle ms;
	public GUIStyle ms1;
	public int coins;
	public int totalCoins;
	void Start () {
		// Read once here; the label below never refreshes, which the on-screen note tells the
		// player.
		coins = PlayerPrefs.GetInt("Coins");
	}
	void Update () 
	{}
	
	
	void OnGUI()
	{
	GUI.DrawTexture(new Rect(0,0,1280,800),bg);
	GUI.Label(new Rect(400,0,100,100),"Coins: "+coins,myStyle);
	
	GUI.Label(new Rect(200,550,850,120),"To refresh coin number count go back \nto the previous menu and check",ms1);

	// Each press adds 100 to the stored count; the count shown here only changes once the screen
	// is loaded again.
	if(GUI.Button(new Rect(300,100,600,60),"Click here to get 100 coins",ms)){
			Application.OpenURL("http://goo.gl/example1");
			// Reads the stored value fresh on each press, so presses accumulate: 500 becomes 600,
			// then 700. totalCoins only holds the sum until it is saved. Nothing limits how often
			// a button can be pressed.
			totalCoins = 100+PlayerPrefs.GetInt("Coins");
			PlayerPrefs.SetInt ("Coins", totalCoins);
		}
	if(GUI.Button(new Rect(300,200,720,60),"Click here to get more 100 coins",ms)){
			Application.OpenURL("http://goo.gl/example2");
			totalCoins = 100+PlayerPrefs.GetInt("Coins");
			PlayerPrefs.SetInt ("Coins", totalCoins);
		}
	if(GUI.Button(new Rect(300,300,860,60),"Click here to get even more 100 coins!",ms)){
			Application.OpenURL("http://goo.gl/example3");
			totalCoins = 100+PlayerPrefs.GetInt("Coins");
			PlayerPrefs.SetInt ("Coins", totalCoins);
		}
	if(GUI.Button(new Rect(15,650,100,100),back, myStyle)||Input.GetKeyDown(KeyCode.Escape))
	{
			Application.LoadLevel("modeSelection");
	}}
}
