/*
 * Runs a menu screen that shows the stored coin count and player name, lets the name be edited on
 * a touch keyboard, and loads Scene1 on a button press or Escape.
 */
using UnityEngine;
[System.Serializable] public class bg : MonoBehaviour {
	public GUIStyle myStyle;
	public Texture ad;
	public GUIStyle m;
	public string inputText = "Enter Your Name";
	public Texture fb;
	private TouchScreenKeyboard keyboard;
	public int sc;
	public void Start () {
		// Read once, so the shown coin count stays as it was when the menu opened.
		sc = PlayerPrefs.GetInt("Coins", 0);
		inputText = PlayerPrefs.GetString("Name", "Player1");
	}
	
	public void OnGUI () {
		if (GUI.Button(new Rect(Screen.width/2+200,220,300,70), inputText, m)) {
			keyboard = TouchScreenKeyboard.Open(inputText);
		}
        if (keyboard != null) {
            // Once a keyboard has been opened, its text replaces inputText on every GUI pass, and
            // the next line saves it under Name on each pass too.
            inputText = keyboard.text;
        }
        PlayerPrefs.SetString("Name",inputText);
        GUI.Label(new Rect(0, 100,100,100),"Visit our facebook page\nto stay updated with\ncompetitions and \nwin exciting prizes",myStyle);
        if(GUI.Button(new Rect(50,230,100,100),fb,myStyle))
        	Application.OpenURL("https://www.facebook.com/SampleGamePage");
        GUI.Label(new Rect(Screen.width/2+170,10,100,100),"<- Click this button to post\n    your score",myStyle);
        GUI.Label(new Rect(Screen.width/2+200,150,100,100),"Click on the '"+inputText+"' name\n to change name",myStyle);
        GUI.Label(new Rect(Screen.width/2+200,300,100,100),"Your score is calculated on the\nnumber of coins you've earned",myStyle);
        GUI.Label(new Rect(Screen.width/2-200,10,100,20),""+sc,myStyle);
        if (GUI.Button(new Rect(15,580,100,100), ad,myStyle) || Input.GetKeyDown("escape")){
				Application.LoadLevel("Scene1");
		}
	}
}
