/*
 * Location picker whose two buttons slide in from opposite sides and load their area menus. The
 * coin count is read once in Start.
 */
using UnityEngine;

public class Scene2Script : MonoBehaviour
{	
	public int coins;
	public Texture back;
	public GUIStyle myStyle;
	public Texture borivali;
	public Texture andheri;
	public Texture kiteShop;
	public int bx;
	public int ax;
	public Texture bg;
		
		void Start ()
	{	
		coins = PlayerPrefs.GetInt("Coins",0);
		bx = -400;
		ax = 1200;
	}
	
	void OnGUI()
	{
		// The != tests need each step to land exactly on its target: -400 + 20×25 = 100 and 1200 −
		// 20×30 = 600. Both values move inside OnGUI, so they advance per GUI event.
		if(bx!=100)
			bx+=25;
		if(ax!=600)
			ax-=30;
		GUI.DrawTexture(new Rect(0,0,1280,800),bg);
		
		if(GUI.Button(new Rect(15,580,100,100),back, myStyle) || Input.GetKeyDown(KeyCode.Escape)){
			Application.LoadLevel("modeSelection");}
		if(GUI.Button(new Rect(bx,100,400,400),borivali,myStyle)){
			Application.LoadLevel("Scene3");}
		if(GUI.Button(new Rect(ax,100,400,400), andheri,myStyle)){
			Application.LoadLevel("AndheriMenu");}
		GUI.Label(new Rect(100,100,100,100),"Coins: " + coins);
		}
}
