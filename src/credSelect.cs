/*
 * Shows a credits screen built from a grid of category buttons. A click hides the grid and shows
 * that category's page, and the page's own back button returns to the grid. dispMenu and one flag
 * per category act as a small page state, so only the block whose flag is set gets drawn. Another
 * back button, present on every view, leaves for "Scene1".
 */
using UnityEngine;

[System.Serializable]
public class credSelect : MonoBehaviour {
	/// <summary>
	/// True while the category grid is shown; each category button clears it and sets exactly one
	/// page flag.
	/// </summary>
	public bool dispMenu ;
	public bool artB ;
	public bool gpdB ;
	public bool progB ;
	public bool projmanB ;
	public bool rndB ;
	public bool speThnksB ;
	public bool uiB ;
	public bool webpreB ;
	public Texture dbg ;
	public Texture manko ;
	public Texture ab ;
	public Texture art ;
	public Texture gpd ;
	public Texture prog ;
	public Texture projman ;
	public Texture rnd ;
	public Texture speThnks ;
	public Texture ui ;
	public Texture webpre ;
	public GUIStyle h ;
	public GUIStyle titleStyle ;
	public Texture back ;
	public Texture bp ;
	/// <summary>
	/// Forces white text on both styles and resets to the grid, overriding whatever the inspector
	/// holds.
	/// </summary>
	public virtual void Start () {
		h . normal . textColor = Color.white ;
		titleStyle . normal . textColor = Color.white ;
		dispMenu = true ;
		artB = false ;
		gpdB = false ;
		progB = false ;
		projmanB = false ;
		rndB = false ;
		speThnksB = false ;
		uiB = false ;
		webpreB = false ;
	}
	
	public virtual void OnGUI () {
		GUI.DrawTexture(new Rect(0 ,0 ,1280  , 800 ), dbg);
		// This button is drawn on the grid and on every page.
		if ( GUI.Button(new Rect(0 ,600  , 100  , 100 ), back, h)) {
			Application.LoadLevel ( "Scene1" ) ;
		}
		// The grid is drawn before the pages, so after a click the chosen page draws in the same
		// GUI pass and the grid disappears from the next one.
		if ( dispMenu ) {
			if ( GUI.Button(new Rect(50 ,50  , 200  , 200 ), art, h)) {
				dispMenu = false ;
				artB = true ;
			}
			if ( GUI.Button(new Rect(350 ,50  , 200  , 200 ), projman, h)) {
				dispMenu = false ;
				projmanB = true ;
			}
			if ( GUI.Button(new Rect(650 ,50  , 200  , 200 ), prog, h)) {
				dispMenu = false ;
				progB = true ;
			}
			if ( GUI.Button(new Rect(950 ,50  , 200  , 200 ), webpre, h)) {
				dispMenu = false ;
				webpreB = true ;
			}
			if ( GUI.Button(new Rect(50 ,350  , 200  , 200 ), ui, h)) {
				dispMenu = false ;
				uiB = true ;
			}
			if ( GUI.Button(new Rect(350 ,350  , 200  , 200 ), gpd, h)) {
				dispMenu = false ;
				gpdB = true ;
			}
			if ( GUI.Button(new Rect(650 ,350  , 200  , 200 ), rnd, h)) {
				dispMenu = false ;
				rndB = true ;
			}
			if ( GUI.Button(new Rect(950 ,350  , 200  , 200 ), speThnks, h)) {
				dispMenu = false ;
				speThnksB = true ;
			}
		}
		// Each page draws its title at (500,50) and its list of names just below it at (500,120).
		if ( artB ) {
			GUI.Label(new Rect(500,50,50,50),"Art Team:" , titleStyle);
			GUI.Label(new Rect(500,120,200,400),"Asha Verma\nArun Mehta\nAnil Rao\nNitin Sood\nPranav Kulkarni\nSameer Bose\nSameer Dutta\nTarun Gill" , h);
			GUI.Label(new Rect(500,500,50,50),"Sounds:" , titleStyle);
			GUI.Label(new Rect(500,570,200,400),"Jerry Thomas" , h);
			// Every page's back button shares this rect and returns to the grid by clearing its
			// own flag.
			if ( GUI.Button(new Rect(300 ,600  , 100  , 100 ), bp, h)) {
				artB = false ;
				dispMenu = true ;
			}
		}
		if ( projmanB ) {
			GUI.Label(new Rect(500,50,50,50),"Project Managers:" , titleStyle);
			GUI.Label(new Rect(500,120,200,400),"Neil Kapoor\nPranav Kulkarni" , h);
			if ( GUI.Button(new Rect(300 ,600  , 100  , 100 ), bp, h)) {
				projmanB = false ;
				dispMenu = true ;
			}
		}
		if ( progB ) {
			GUI.Label(new Rect(500,50,50,50),"Programming Team:" , titleStyle);
			GUI.Label(new Rect(500,120,200,400),"Chirag Menon\nGopal Sinha\nNeil Kapoor\nPranav Reddy\nTushar Bhatt" , h);
			if ( GUI.Button(new Rect(300 ,600  , 100  , 100 ), bp, h)) {
				progB = false ;
				dispMenu = true ;
			}
		}
		if ( webpreB ) {
			GUI.Label(new Rect(500,50,50,50),"Web Presence:" , titleStyle);
			GUI.Label(new Rect(500,120,200,400),"Vincent Pereira" , h);
			if ( GUI.Button(new Rect(300 ,600  , 100  , 100 ), bp, h)) {
				webpreB = false ;
				dispMenu = true ;
			}
		}
		if ( gpdB ) {
			GUI.Label(new Rect(500,50,50,50),"Game Play Design:" , titleStyle);
			GUI.Label(new Rect(500,120,200,400),"Arun Mehta\nPranav Kulkarni\nNeil Kapoor\nChirag Menon\nGopal Sinha\nPranav Reddy\nSunil Chopra" , h);
			if ( GUI.Button(new Rect(300 ,600  , 100  , 100 ), bp, h)) {
				gpdB = false ;
				dispMenu = true ;
			}
		}
		if ( uiB ) {
			GUI.Label(new Rect(500,50,50,50),"User Interface:" , titleStyle);
			GUI.Label(new Rect(500,120,200,400),"Arun Mehta\nChirag Menon\nNitin Sood\nSameer Bose" , h);
			if ( GUI.Button(new Rect(300 ,600  , 100  , 100 ), bp, h)) {
				uiB = false ;
				dispMenu = true ;
			}
		}
		if ( rndB ) {
			GUI.Label(new Rect(500,50,50,50),"Research and Development:" , titleStyle);
			GUI.Label(new Rect(500,120,200,400),"Sunil Chopra\nVivek Iyer" , h);
			if ( GUI.Button(new Rect(300 ,600  , 100  , 100 ), bp, h)) {
				rndB = false ;
				dispMenu = true ;
			}
		}
		if ( speThnksB ) {
			GUI.Label(new Rect(500,50,50,50),"Special Thanks:" , titleStyle);
			// These two image buttons open external pages through Application.OpenURL, outside the
			// game.
			if ( GUI.Button(new Rect(200 ,300  , 200  , 200 ), manko, h)) {
				Application.OpenURL ( "https://www.facebook.com/ExamplePhotoStudio" ) ;
			}
			if ( GUI.Button(new Rect(800 ,300  , 200  , 200 ), ab, h)) {
				Application.OpenURL ( "http://partner.example/" ) ;
			}
			GUI.Label(new Rect(500,120,200,400),"www.facebook.com/ExamplePhotoStudio - All Photo Credits\nwww.partner.example - Web publicity partners\nwww.facebook.com/CityNewsPage - Official Mumbai Page\nAjay Sethi\nAlok Gupta\nAmit Saxena\nHarsh Malik\nKevin Lobo\nKavya Jain\nMohan Pandey\nMohan Bhat\nMahesh Kapoor\nOjas Nanda\nPavan Khanna\nPiyush Arora\nSuresh Goyal\nTanvi Mathur" , h);
			if ( GUI.Button(new Rect(300 ,600  , 100  , 100 ), bp, h)) {
				speThnksB = false ;
				dispMenu = true ;
			}
		}
	}
	
	public virtual void Main() {
	}
	
}
