/*
 * Draws a three-page level picker with Unity's immediate-mode GUI, holding 24 levels at eight per
 * page. Start reads the opening page from the MenuOn preference and one unlock flag for each of
 * levels 2 to 24. OnGUI then rebuilds the whole screen from those fields on every pass. Each pass
 * handles the arrow buttons first, then Back or Escape, and then draws only the page that matches
 * menuSelector. Picking an unlocked level stores its number under LevelSelected and loads the
 * scene named after that number followed by kr, so scene names and level numbers must stay in
 * step.
 */
using UnityEngine;

[System.Serializable]
public class KiteRaceSelection : MonoBehaviour
{
	/// <summary>
	/// Full-screen backdrop, drawn first in OnGUI so every button appears over it.
	/// </summary>
	public UnityEngine.Texture bg;
	/// <summary>
	/// One style shared by every button on the screen, including the arrows and Back.
	/// </summary>
	public GUIStyle myStyle;
	/// <summary>
	/// krs1 to krs24 are the clickable images for levels 1 to 24. Each one is shown only while its
	/// level is unlocked, except krs1, which is always shown because level 1 has no lock.
	/// </summary>
	public Texture krs1;
	public Texture krs2;
	public Texture krs3;
	public Texture krs4;
	public Texture krs5;
	public Texture krs6;
	public Texture krs7;
	public Texture krs8;
	public Texture krs9;
	public Texture krs10;
	public Texture krs11;
	public Texture krs12;
	public Texture krs13;
	public Texture krs14;
	public Texture krs15;
	public Texture krs16;
	public Texture krs17;
	public Texture krs18;
	public Texture krs19;
	public Texture krs20;
	public Texture krs21;
	public Texture krs22;
	public Texture krs23;
	public Texture krs24;
	public Texture back;
	/// <summary>
	/// krsh2 to krsh24 replace the krs image of the same number while that level is locked. There
	/// is no krsh1 because level 1 is never locked.
	/// </summary>
	public Texture krsh2;
	public Texture krsh3;
	public Texture krsh4;
	public Texture krsh5;
	public Texture krsh6;
	public Texture krsh7;
	public Texture krsh8;
	public Texture krsh9;
	public Texture krsh10;
	public Texture krsh11;
	public Texture krsh12;
	public Texture krsh13;
	public Texture krsh14;
	public Texture krsh15;
	public Texture krsh16;
	public Texture krsh17;
	public Texture krsh18;
	public Texture krsh19;
	public Texture krsh20;
	public Texture krsh21;
	public Texture krsh22;
	public Texture krsh23;
	public Texture krsh24;
	
	public Texture right;
	public Texture left;
	
	/// <summary>
	/// lvu2 to lvu24 hold the Unlocked preference for the level of the same number. A value of 0
	/// locks the level and any other value unlocks it. In this class only Start reads them, so a
	/// changed preference shows up only when the screen starts again.
	/// </summary>
	public int lvu2;
	public int lvu3;
	public int lvu4;
	public int lvu5;
	public int lvu6;
	public int lvu7;
	public int lvu8;
	public int lvu9;
	public int lvu10;
	public int lvu11;
	public int lvu12;
	public int lvu13;
	public int lvu14;
	public int lvu15;
	public int lvu16;
	public int lvu17;
	public int lvu18;
	public int lvu19;
	public int lvu20;
	public int lvu21;
	public int lvu22;
	public int lvu23;
	public int lvu24;	
	
	/// <summary>
	/// Current page, from 1 to 3. Page 1 shows levels 1 to 8, page 2 shows levels 9 to 16 and page
	/// 3 shows levels 17 to 24. Any other value draws no level buttons.
	/// </summary>
	public int menuSelector;
	public virtual void  Start ()
	{
		// The opening page comes from MenuOn and defaults to 1. The arrows change menuSelector
		// without saving it, while Back writes 1.
		menuSelector = PlayerPrefs.GetInt("MenuOn",1);
		
		// A key that was never written reads as 0, so without saved progress only level 1 can be
		// picked.
		lvu2 = PlayerPrefs.GetInt("Unlocked2",0);
		lvu3 = PlayerPrefs.GetInt("Unlocked3",0);
		lvu4 = PlayerPrefs.GetInt("Unlocked4",0);
		lvu5 = PlayerPrefs.GetInt("Unlocked5",0);
		lvu6 = PlayerPrefs.GetInt("Unlocked6",0);
		lvu7 = PlayerPrefs.GetInt("Unlocked7",0);
		lvu8 = PlayerPrefs.GetInt("Unlocked8",0);
		lvu9 = PlayerPrefs.GetInt("Unlocked9",0);
		lvu10 = PlayerPrefs.GetInt("Unlocked10",0);
		lvu11 = PlayerPrefs.GetInt("Unlocked11",0);
		lvu12 = PlayerPrefs.GetInt("Unlocked12",0);
		lvu13 = PlayerPrefs.GetInt("Unlocked13",0);
		lvu14 = PlayerPrefs.GetInt("Unlocked14",0);
		lvu15 = PlayerPrefs.GetInt("Unlocked15",0);
		lvu16 = PlayerPrefs.GetInt("Unlocked16",0);
		lvu17 = PlayerPrefs.GetInt("Unlocked17",0);
		lvu18 = PlayerPrefs.GetInt("Unlocked18",0);
		lvu19 = PlayerPrefs.GetInt("Unlocked19",0);
		lvu20 = PlayerPrefs.GetInt("Unlocked20",0);
		lvu21 = PlayerPrefs.GetInt("Unlocked21",0);
		lvu22 = PlayerPrefs.GetInt("Unlocked22",0);
		lvu23 = PlayerPrefs.GetInt("Unlocked23",0);
		lvu24 = PlayerPrefs.GetInt("Unlocked24",0);
		
	}
	
	public virtual void  OnGUI ()
	{
		// Every rectangle uses fixed pixel coordinates for a 1280 by 800 area and is not scaled to
		// the real screen size.
		GUI.DrawTexture(new Rect(0, 0, 1280, 800), bg);
		
		// The arrows are handled before the page blocks, so a page change shows in the same OnGUI
		// pass. Pressing left on page 1 reaches 0, which is set back to 1, so page 1 is the floor.
		if(GUI.Button(new Rect(100f,300f,100f,100f), left, myStyle))
		{
			menuSelector -- ;
			if(menuSelector == 0)
				menuSelector = 1;
		}
		// Pressing right on page 3 reaches 4, which is set back to 3. Both clamps test only for 0
		// and 4, so they keep the range only while menuSelector starts between 1 and 3.
		if(GUI.Button(new Rect(900f,300f,100f,100f), right, myStyle))
		{
			menuSelector ++ ;
			if(menuSelector == 4)
				menuSelector = 3;
		}
		// Back, or the Escape key, resets the stored page to 1 before loading modeSelection, so
		// the next visit opens on page 1.
		if (GUI.Button(new Rect(15,580,100,100), back, myStyle) || Input.GetKeyDown(KeyCode.Escape))
			{
						PlayerPrefs.SetInt ("MenuOn", 1);
						Application.LoadLevel ("modeSelection");
			}
		
		//====================================Menu1==========================
		if (menuSelector == 1)
		{
		
		
		
		// Each page places eight buttons. Five sit across at y 100, at x 100 to 900 in steps of
		// 200. Three sit at y 300, at x 300 to 700, because x 100 and 900 in that row belong to
		// the arrows.
		if(GUI.Button(new Rect(100,100,100,100), krs1, myStyle))
			{
				// LevelSelected is written before the load so the loaded scene can tell which
				// level was picked. The scene name is the level number followed by kr, which here
				// gives 1kr.
				PlayerPrefs.SetInt("LevelSelected",1);
				Application.LoadLevel("1kr");
			}
			
			
			
			// A locked level still draws a button with its krsh image, but the result of the click
			// is ignored, so pressing it does nothing.
			if (lvu2==0)
				{
					GUI.Button(new Rect(300,100,100,100), krsh2, myStyle);
				}
				else
				if(GUI.Button(new Rect(300,100,100,100), krs2, myStyle))
				{
					PlayerPrefs.SetInt("LevelSelected",2);
					Application.LoadLevel("2kr");
				}
				
				
				if (lvu3==0)
				{
					GUI.Button(new Rect(500,100,100,100), krsh3, myStyle);
				}
				else
				if(GUI.Button(new Rect(500,100,100,100), krs3, myStyle))
				{
					PlayerPrefs.SetInt("LevelSelected",3);
					Application.LoadLevel("3kr");
				}
				
				
				if (lvu4==0)
				{
					GUI.Button(new Rect(700,100,100,100), krsh4, myStyle);
				}
				else
				if(GUI.Button(new Rect(700,100,100,100), krs4, myStyle))
				{
					PlayerPrefs.SetInt("LevelSelected",4);
					Application.LoadLevel("4kr");
				}
				
				
				if (lvu5==0)
				{
					GUI.Button(new Rect(900,100,100,100), krsh5, myStyle);
				}
				else
				if(GUI.Button(new Rect(900,100,100,100), krs5, myStyle))
				{
					PlayerPrefs.SetInt("LevelSelected",5);
					Application.LoadLevel("5kr");
				}
				
				
				if (lvu6==0)
				{
					GUI.Button(new Rect(300,300,100,100), krsh6, myStyle);
				}
				else
				if(GUI.Button(new Rect(300,300,100,100), krs6, myStyle))
				{
					PlayerPrefs.SetInt("LevelSelected",6);
					Application.LoadLevel("6kr");
				}
				
				
				if (lvu7==0)
				{
					GUI.Button(new Rect(500,300,100,100), krsh7, myStyle);
				}
				else
				if(GUI.Button(new Rect(500,300,100,100), krs7, myStyle))
				{
					PlayerPrefs.SetInt("LevelSelected",7);
					Application.LoadLevel("7kr");
				}			
				
				
				if (lvu8==0)
				{
					GUI.Button(new Rect(700,300,100,100), krsh8, myStyle);
				}
				else
				if(GUI.Button(new Rect(700,300,100,100), krs8, myStyle))
				{
					PlayerPrefs.SetInt("LevelSelected",8);
					Application.LoadLevel("8kr");
				}		
		}
		//====================================Menu2==========================
		
		
		if (menuSelector == 2)
		{
		// Page 2 repeats page 1's grid and lock pattern for levels 9 to 16, which load the scenes
		// 9kr to 16kr.
		if (lvu9==0)
				{
					GUI.Button(new Rect(100,100,100,100), krsh9, myStyle);
				}
				else
				if(GUI.Button(new Rect(100,100,100,100), krs9, myStyle))
				{
					PlayerPrefs.SetInt("LevelSelected",9);
					Application.LoadLevel("9kr");
				}
				
				if (lvu10==0)
				{
					GUI.Button(new Rect(300,100,100,100), krsh10, myStyle);
				}
				else
				if(GUI.Button(new Rect(300,100,100,100), krs10, myStyle))
				{
					PlayerPrefs.SetInt("LevelSelected",10);
					Application.LoadLevel("10kr");
				}
				
				
				if (lvu11==0)
				{
					GUI.Button(new Rect(500,100,100,100), krsh11, myStyle);
				}
				else
				if(GUI.Button(new Rect(500,100,100,100), krs11, myStyle))
				{
					PlayerPrefs.SetInt("LevelSelected",11);
					Application.LoadLevel("11kr");
				}
				
				
				if (lvu12==0)
				{
					GUI.Button(new Rect(700,100,100,100), krsh12, myStyle);
				}
				else
				if(GUI.Button(new Rect(700,100,100,100), krs12, myStyle))
				{
					PlayerPrefs.SetInt("LevelSelected",12);
					Application.LoadLevel("12kr");
				}
				
				
				if (lvu13==0)
				{
					GUI.Button(new Rect(900,100,100,100), krsh13, myStyle);
				}
				else
				if(GUI.Button(new Rect(900,100,100,100), krs13, myStyle))
				{
					PlayerPrefs.SetInt("LevelSelected",13);
					Application.LoadLevel("13kr");
				}
				
				
				if (lvu14==0)
				{
					GUI.Button(new Rect(300,300,100,100), krsh14, myStyle);
				}
				else
				if(GUI.Button(new Rect(300,300,100,100), krs14, myStyle))
				{
					PlayerPrefs.SetInt("LevelSelected",14);
					Application.LoadLevel("14kr");
				}
				
				
				if (lvu15==0)
				{
					GUI.Button(new Rect(500,300,100,100), krsh15, myStyle);
				}
				else
				if(GUI.Button(new Rect(500,300,100,100), krs15, myStyle))
				{
					PlayerPrefs.SetInt("LevelSelected",15);
					Application.LoadLevel("15kr");
				}			
				
				
				if (lvu16==0)
				{
					GUI.Button(new Rect(700,300,100,100), krsh16, myStyle);
				}
				else
				if(GUI.Button(new Rect(700,300,100,100), krs16, myStyle))
				{
					PlayerPrefs.SetInt("LevelSelected",16);
					Application.LoadLevel("16kr");
				}		
		}
		//====================================Menu3==========================
		
		
		if (menuSelector == 3)
		{
		// Page 3 uses the same slots for levels 17 to 24. Only one page block runs per pass, so
		// the slots shared between pages never overlap.
		if (lvu17==0)
				{
					GUI.Button(new Rect(100,100,100,100), krsh17, myStyle);
				}
				else
				if(GUI.Button(new Rect(100,100,100,100), krs17, myStyle))
				{
					PlayerPrefs.SetInt("LevelSelected",17);
					Application.LoadLevel("17kr");
				}
				
				if (lvu18==0)
				{
					GUI.Button(new Rect(300,100,100,100), krsh18, myStyle);
				}
				else
				if(GUI.Button(new Rect(300,100,100,100), krs18, myStyle))
				{
					PlayerPrefs.SetInt("LevelSelected",18);
					Application.LoadLevel("18kr");
				}
				
				
				if (lvu19==0)
				{
					GUI.Button(new Rect(500,100,100,100), krsh19, myStyle);
				}
				else
				if(GUI.Button(new Rect(500,100,100,100), krs19, myStyle))
				{
					PlayerPrefs.SetInt("LevelSelected",19);
					Application.LoadLevel("19kr");
				}
				
				
				if (lvu20==0)
				{
					GUI.Button(new Rect(700,100,100,100), krsh20, myStyle);
				}
				else
				if(GUI.Button(new Rect(700,100,100,100), krs20, myStyle))
				{
					PlayerPrefs.SetInt("LevelSelected",20);
					Application.LoadLevel("20kr");
				}
				
				
				if (lvu21==0)
				{
					GUI.Button(new Rect(900,100,100,100), krsh21, myStyle);
				}
				else
				if(GUI.Button(new Rect(900,100,100,100), krs21, myStyle))
				{
					PlayerPrefs.SetInt("LevelSelected",21);
					Application.LoadLevel("21kr");
				}
				
				
				if (lvu22==0)
				{
					GUI.Button(new Rect(300,300,100,100), krsh22, myStyle);
				}
				else
				if(GUI.Button(new Rect(300,300,100,100), krs22, myStyle))
				{
					PlayerPrefs.SetInt("LevelSelected",22);
					Application.LoadLevel("22kr");
				}
				
				
				if (lvu23==0)
				{
					GUI.Button(new Rect(500,300,100,100), krsh23, myStyle);
				}
				else
				if(GUI.Button(new Rect(500,300,100,100), krs23, myStyle))
				{
					PlayerPrefs.SetInt("LevelSelected",23);
					Application.LoadLevel("23kr");
				}			
				
				
				// Level 24 takes the last free slot on page 3, x 700 in the lower row, since x 900
				// there belongs to the right arrow.
				if (lvu24==0)
				{
					GUI.Button(new Rect(700,300,100,100), krsh24, myStyle);
				}
				else
				if(GUI.Button(new Rect(700,300,100,100), krs24, myStyle))
				{
					PlayerPrefs.SetInt("LevelSelected",24);
					Application.LoadLevel("24kr");
				}		
		}
	}
	public virtual void  Update ()
	{
	}
	public virtual void  Main ()
	{
	}
}
