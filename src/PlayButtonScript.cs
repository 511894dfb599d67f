/*
 * Main menu where the play button drops in from above and opens mode selection. A corner button
 * opens the high-score scene, and the exit button or Escape quits the application.
 */
using UnityEngine;

public class PlayButtonScript : MonoBehaviour
{
	public int buttonHeight = 300;
	public int buttonWidth = 300;
	public int startPos;
	public int startPosx;
	

	
	public GUIStyle myStyle;
	
	public Texture btnTexture;
	public Texture ExitButtonTexture;
	public Texture leader;
	// Use this for initialization
	void Start ()
	{
	startPos = -400;
		startPosx = 500;
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// From -400 in steps of 25, the button reaches exactly 250 after 26 frames and stays
		// there.
		if(startPos<250)
		startPos+=25;
	
	}
	
	void OnGUI()
	{
		if(GUI.Button(new Rect(10,10,125,125),leader, myStyle))
		{
			
			Application.LoadLevel("Highscore");
		}
		
		if(GUI.Button(new Rect(startPosx,startPos,buttonWidth,buttonHeight),btnTexture, myStyle))
		{ 
			Application.LoadLevel("modeSelection");			
				
		}
		
		if(GUI.Button(new Rect(15,580,125,125),ExitButtonTexture, myStyle)||Input.GetKeyDown(KeyCode.Escape))
		{
			
            Application.Quit();
		}
	}
}
