/*
 * Options screen with up/down buttons for tilt sensitivity and sound volume. Only sensitivity is
 * saved to PlayerPrefs, when leaving through the back button or Escape. Volume goes straight to
 * AudioListener and restarts at full whenever the scene loads.
 */
using UnityEngine;


public class optionSettings : MonoBehaviour {
	
	public Texture bg;
	public GUIStyle myStyle;
	public GUIStyle myStyle2;
	
	public Texture gyrosens;
	public Texture gyro;
	public Texture buttons;
    public Texture up;
    public Texture down;
	public int sens;
	public Texture back;
	public int h;
	public int gorb;


	public Texture snd;
	/// <summary>
	/// sndv is the actual volume, from 0.1 to 1; sndvf is the matching 1–10 figure shown on screen.
	/// </summary>
	public float sndv;
	public int sndvf;

	public AudioClip kiteTheme;
	public Transform mycam;
	public optionSettings()
	{
		this.inputText= "text";
	}
	public string inputText;
	void Start () 
	{
		sndv=1;
		sndvf = 10;
		AudioSource.PlayClipAtPoint (kiteTheme, mycam.position);
		myStyle2.normal.textColor = Color.white;
	    sens = PlayerPrefs.GetInt("Sensitivity",50);
		gorb = PlayerPrefs.GetInt("GB",0);
	}
	
	void OnGUI()
	{
		GUI.DrawTexture(new Rect(0,0,1280,800),bg);

		GUI.DrawTexture (new Rect (200,150,100,100), gyrosens);
		GUI.Label (new Rect (350, 170, 60, 60), string.Empty +sens, myStyle2);

		GUI.Label (new Rect (200,300,100,100), snd);
		GUI.Label (new Rect (350, 320, 60, 60), string.Empty +sndvf, myStyle2);
		
		if(GUI.Button(new Rect(450,300,100,100),up,myStyle))
		{
            // The displayed figure and the float are bounded separately. Each press moves both by
            // one step, e.g. 0.9 to 1.0, shown as 9 to 10.
            if(sndvf<10)
                sndvf++;
            if(sndv>=1)
				;
            else
            sndv+=0.1f;
			AudioListener.volume = sndv;
		}
		if(GUI.Button(new Rect(550,300,100,100),down,myStyle))
		{
            if(sndvf>1)
                sndvf--;
            if(sndv<=0.1f)
				;
			else
            sndv-=0.1f;
            AudioListener.volume = sndv;
		}

		
		// Sensitivity moves in steps of 10 between 10 and 100; from the default 50, five presses
		// reach 100.
		if(GUI.Button(new Rect(450,150,100,100),up,myStyle))
		{
			if(sens<100)
				sens+=10;
		}
		if(GUI.Button(new Rect(550,150,100,100),down,myStyle))
		{
			if(sens>10)
				sens-=10;
		}
		
		GUI.Label(new Rect(500,500,100,100),"Check sensitivity \non main screen",myStyle2);
		
		if(GUI.Button(new Rect(15,580,100,100),back, myStyle)||Input.GetKeyDown(KeyCode.Escape))
		{
			PlayerPrefs.GetInt("GB",gorb);
			// Saved for controlMenu, which reads it in Start as its rotation scale.
			PlayerPrefs.SetInt("Sensitivity", sens);
			Application.LoadLevel("Scene1");
		}
	}
}
