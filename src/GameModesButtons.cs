/*
 * Mode-select menu whose five buttons slide in from off-screen in Update, each loading its
 * matching loader scene. The back button or Escape returns to mode selection.
 */
using UnityEngine;
										


public class GameModesButtons : MonoBehaviour
{	
	public GUIStyle myStyle;
	public Texture bg;
	public Texture tutorial;
	public Texture movement;
	public int t;
	public int m;
	public int d;
	public int a;
	public int speed = 10;
	public Texture dtb;
	public Texture atb;
	public Texture back;
	public int b;
	public Texture coinrush;
	// Use this for initialization
	void Start ()
	{
		b = -400;
	    // Overrides whatever speed was set in the inspector, so every slide that uses speed moves
	    // 25 per frame.
	    speed = 25;
		t = -400;
		d = -400;
		m = -400;
		a = 1280;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(t<100)
			t+=speed;
		if (b < 200) {
			// Uses a literal 25 instead of speed; from -400 it reaches 200 after 24 frames.
			b += 25;
		}
		if(d<100)
			d+=speed;
		if(m<150)
			m+=speed;
		// Moving left from 1280, a overshoots its target: after 23 steps it is 705, still above
		// 700, so one more step leaves it at 680.
		if(a>700)
			a-=speed;
		
	}
	
	void OnGUI()
	{
		GUI.DrawTexture(new Rect(0,0,1280,800),bg);
		if(GUI.Button(new Rect(a,400,300,300),coinrush,myStyle))
		{	
			Application.LoadLevel("LoadCoin");
		}
		if(GUI.Button(new Rect(400,b,300,300),tutorial,myStyle))
		{	
			Application.LoadLevel("TutorialLoad");
		}
		if(GUI.Button(new Rect(150,t,300,300),movement,myStyle))
		{
			Application.LoadLevel("MovementLoad");
		}
		if(GUI.Button(new Rect(700,d,300,300),dtb,myStyle))
		{	
			Application.LoadLevel("SaveTheBirdLoad");
		}
		if(GUI.Button(new Rect(m,400,300,300),atb,myStyle))
		{
			Application.LoadLevel("ScareTheBirdLoad");
		}
		if(GUI.Button(new Rect(15,580,100,100),back, myStyle) || Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("modeSelection");
		}
	}
}
