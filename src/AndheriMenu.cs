/*
 * Draws a full-screen menu with one large button that slides down into place and loads "LoadCoin"
 * when pressed; the back button or Escape loads "Scene2".
 */
using UnityEngine;

[System.Serializable]
public class AndheriMenu : MonoBehaviour {
	
	public int a ;
	public GUIStyle myStyle ;
	public Texture back ;
	public Texture bg ;
	public Texture coinrush ;
	public virtual void Start () {
		a = -400 ;
	}
	
	public virtual void Update () {
		// Start puts the button at -400 and each frame adds 25, so after 22 frames it sits at
		// exactly 150 and stops.
		if ( a < 150 )
		a = a + 25 ;
	}
	
	public virtual void OnGUI () {
		GUI.DrawTexture(new Rect(0 ,0 ,1280  , 800 ), bg);
		if ( GUI.Button(new Rect(450 , a , 400  , 400 ), coinrush, myStyle)) {
			Application.LoadLevel ( "LoadCoin" ) ;
		}
		if ( GUI.Button(new Rect(15 ,580  , 100  , 100 ), back, myStyle)||Input.GetKeyDown(KeyCode.Escape)) {
			Application.LoadLevel ( "Scene2" ) ;
		}
	}
	
	public virtual void Main() {
	}
	
}
