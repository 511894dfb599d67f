/*
 * Runs the kite shop screen: Start copies the 21 "SelectedN" flags and the coin balance from
 * PlayerPrefs into fields, and OnGUI then draws and handles the shop from those fields. OnGUI
 * draws the background and balance, two arrows that move menuint between pages 1 and 4, five kite
 * buttons for the current page, and one larger kite button that appears on every page. A click on
 * a kite whose flag is 0, while coins exceed its price, clears every flag, sets that kite's flag,
 * charges the price and writes the flags, "Coins", "TextureKite" and "Speed" to PlayerPrefs at
 * once. The fields and PlayerPrefs hold the same state, so each purchase updates the field first
 * and then stores it. The selected kite gets a "sold" texture drawn over its slot, and the back
 * button or Escape loads the "modeSelection" scene.
 */
using UnityEngine;
[System.Serializable]
public class SelectKite : MonoBehaviour {

	 /// <summary>
	 /// Passed to every label and button below, including the texture-only buttons, so this one
	 /// style sets how text and kite images are laid out and shown.
	 /// </summary>
	 public GUIStyle myStyle;
	
	 /// <summary>
	 /// Image for the bottom-left button that, like the Escape key, leaves this screen for the
	 /// "modeSelection" scene.
	 /// </summary>
	 public Texture back;
	/// <summary>
	/// Drawn over the full 1280x800 area first in every OnGUI call, so everything drawn later
	/// appears on top of it.
	/// </summary>
	public Texture bg;
	 /// <summary>
	 /// Button images indexed the same way as the value stored under "TextureKite" on purchase.
	 /// OnGUI reads indices 0 through 20, so at least 21 entries are needed. Page 1 uses 0-4, page
	 /// 2 uses 5, 6, 8, 9 and 10, page 3 uses 11-15, page 4 uses 16-20, and index 7 is the large
	 /// button shown on every page.
	 /// </summary>
	 public Texture[] kites;
	 /// <summary>
	 /// Overlay images that share the indices of kites; one is drawn on top of a slot when that
	 /// slot's kite is the current selection, so this array also needs at least 21 entries.
	 /// </summary>
	 public Texture[] kitesSold;
	public int i;
	/// <summary>
	/// In-memory balance loaded from "Coins" in Start. Each purchase lowers it by the price and
	/// writes it back to "Coins" at once, so the label and the stored value stay equal.
	/// </summary>
	public int coins;
	
	 /// <summary>
	 /// Arrow images for the two paging buttons that change menuint.
	 /// </summary>
	 public Texture left;
	public  Texture right;
	 /// <summary>
	 /// Small coin icon drawn just left of the balance label at the top of the screen.
	 /// </summary>
	 public Texture coinT;
	
	
	 /// <summary>
	 /// selt1 to selt21 are one flag per kite: selt(n) matches PlayerPrefs key "Selected(n)" and
	 /// kites[n-1]. A value of 1 marks the kite currently chosen. Every purchase branch sets all
	 /// 21, with exactly one at 1, so after any purchase on this screen only one flag is set.
	 /// </summary>
	 public int selt1;
	   public int selt2;
	  public  int selt3;
	   public int selt4;
	   public int selt5;
	   public int selt6;
	   public int selt7;
	   public int selt8;
	   public int selt9;
	   public int selt10;
	   public int selt11;
	   public int selt12;
	   public int selt13;
	   public int selt14;
	  public  int selt15;
	   public int selt16;
	   public int selt17;
	  public  int selt18;
	   public int selt19;
	   public int selt20;
	   public int selt21;
 	/// <summary>
 	/// Width and height of the 20 paged kite buttons and their overlays. The large kite button does
 	/// not use it; it has a fixed 200x200 size.
 	/// </summary>
 	public int res = 150;
	/// <summary>
	/// Current shop page. The arrow handlers keep it between 1 and 4, and OnGUI shows only the
	/// block whose page number matches it.
	/// </summary>
	public int menuint = 1;
	
	/// <summary>
	/// Loads the saved state before the first OnGUI call draws anything. Missing "SelectedN" keys
	/// fall back to 0, so on first run no kite is marked and every kite can be bought.
	/// </summary>
	void Start () {
		
		
		PlayerPrefs.GetInt("TextureKite", 0);
		// Each flag is read into the field with the same number; OnGUI reads only these fields,
		// not PlayerPrefs, when it decides what to draw.
		selt1 = PlayerPrefs.GetInt("Selected1", 0);
		selt2 = PlayerPrefs.GetInt("Selected2", 0);
		selt3 = PlayerPrefs.GetInt("Selected3", 0);
		selt4 = PlayerPrefs.GetInt("Selected4", 0);
		selt5 = PlayerPrefs.GetInt("Selected5", 0);
		selt6 = PlayerPrefs.GetInt("Selected6", 0);
		selt7 = PlayerPrefs.GetInt("Selected7", 0);
		selt8 = PlayerPrefs.GetInt("Selected8", 0);
		selt9 = PlayerPrefs.GetInt("Selected9", 0);
		selt10 =PlayerPrefs.GetInt("Selected10", 0);
		selt11 = PlayerPrefs.GetInt("Selected11", 0);
		selt12 = PlayerPrefs.GetInt("Selected12", 0);
		selt13 = PlayerPrefs.GetInt("Selected13", 0);
		selt14 = PlayerPrefs.GetInt("Selected14", 0);
		selt15 = PlayerPrefs.GetInt("Selected15", 0);
		selt16 = PlayerPrefs.GetInt("Selected16", 0);
		selt17 = PlayerPrefs.GetInt("Selected17", 0);
		selt18 = PlayerPrefs.GetInt("Selected18", 0);
		selt19 = PlayerPrefs.GetInt("Selected19", 0);
		selt20 = PlayerPrefs.GetInt("Selected20", 0);
		selt21 = PlayerPrefs.GetInt("Selected21", 0);
		// With no default given, GetInt returns 0 when "Coins" has never been saved, so a new
		// player starts with a balance of 0 and cannot buy anything.
		coins = PlayerPrefs.GetInt("Coins");
	}
	void Update () {
		
		
			
	}
	/// <summary>
	/// Unity can call OnGUI several times per frame for layout, repaint and input events.
	/// GUI.Button returns true only for the event that completes a click, so each purchase block
	/// runs once per click, while drawing happens on every call. Later draws appear on top of
	/// earlier ones, and the overlays depend on that order.
	/// </summary>
	void OnGUI () {
		// The fixed 1280x800 rectangle ignores the real screen size, as do all the other
		// hard-coded positions in this method.
		GUI.DrawTexture(new Rect(0,0,1280,800),bg);
		
		
		// The balance label reads the field, so a purchase made earlier in the same OnGUI call
		// shows from the next call on.
		GUI.DrawTexture(new Rect(550, 0, 50,50 ), coinT);
		GUI.Label(new Rect(600, 0, 100, 100),": " + coins, myStyle);
		// This shows the speed that the page's kites grant, 5 + page. It does not read the stored
		// "Speed" value.
		GUI.Label(new Rect(200, 650, 100, 100),"Speed:" + (menuint + 5) + "X in Kite Race", myStyle);
		 // Fixed text placed next to the large button at (550, 200). It matches the Speed value of
		 // 10 that this button stores, and it does not change with the page.
		 GUI.Label(new Rect(750,200,100,100),"Speed:**10X** in \nKite Race" ,myStyle);
		
		
		// Left arrow: goes back one page and stops at 1. Example: from page 1 a click makes
		// menuint 0, which the check below sets back to 1, so the page does not change.
		if (GUI.Button(new Rect(50, 470,100 , 100),left, myStyle)) {
		
			menuint--;
			if (menuint == 0){
				
				menuint = 1;
				
			}
			
		
		}
		// Right arrow: goes forward one page and stops at 4. Example: from page 4 a click makes
		// menuint 5, which is set back to 4.
		if (GUI.Button(new Rect(1175, 460,100 , 100), right,myStyle)) {
		
			menuint++;
			if (menuint == 5){
				
				menuint = 4;
				
			}
			
		
		}
		
		
		// Page 1: kites[0] to kites[4] in slots at x = 200, 400, 600, 800 and 1000, all at y =
		// 480. The prices are 100, 200, 400, 500 and 600, and each stores Speed 6. On this page
		// the label above shows 1 + 5 = 6, which matches the stored value.
		if (menuint == 1){
		
		
		// A purchase needs coins strictly greater than the price and this kite's flag at 0.
		// Example: with 100 coins this 100-coin kite is refused; with 101 it goes through and
		// leaves 1. Clicking the kite that is already selected does nothing. The flags record only
		// the current choice, so picking a different kite always charges that kite's price again.
		if (GUI.Button(new Rect(200, 480,res , res),kites[0], myStyle )){  if (coins > 100 && selt1  == 0){
				// Every flag is assigned, not just this one, so the previous selection is cleared
				// without having to know which one it was.
				selt1 = 1;
		selt2 = 0;
		selt3 = 0;
		selt4 = 0;
		selt5 = 0;
		selt6 = 0;
		selt7 = 0;
		selt8 = 0;
		selt9 = 0;
		selt10 = 0;
		selt11 = 0;
		selt12 = 0;
		selt13 = 0;
		selt14 = 0;
		selt15 = 0;
		selt16 = 0;
		selt17 = 0;
		selt18 = 0;
		selt19 = 0;
		selt20 = 0;
		selt21 = 0;
		// All 21 keys are written after the fields change, so the stored flags match the in-memory
		// ones even if the scene is left right after this click.
		PlayerPrefs.SetInt("Selected1", selt1);
		PlayerPrefs.SetInt("Selected2", selt2);
		PlayerPrefs.SetInt("Selected3", selt3);
		PlayerPrefs.SetInt("Selected4", selt4);
		PlayerPrefs.SetInt("Selected5", selt5);
		PlayerPrefs.SetInt("Selected6", selt6);
		PlayerPrefs.SetInt("Selected7", selt7);
		PlayerPrefs.SetInt("Selected8", selt8);
		PlayerPrefs.SetInt("Selected9", selt9);
		PlayerPrefs.SetInt("Selected10", selt10);
		PlayerPrefs.SetInt("Selected11", selt11);
		PlayerPrefs.SetInt("Selected12", selt12);
		PlayerPrefs.SetInt("Selected13", selt13);
		PlayerPrefs.SetInt("Selected14", selt14);
		PlayerPrefs.SetInt("Selected15", selt15);
		PlayerPrefs.SetInt("Selected16", selt16);
		PlayerPrefs.SetInt("Selected17", selt17);
		PlayerPrefs.SetInt("Selected18", selt18);
		PlayerPrefs.SetInt("Selected19", selt19);
		PlayerPrefs.SetInt("Selected20", selt20);
		PlayerPrefs.SetInt("Selected21", selt21);
				// Because the check above needs coins greater than 100, the balance after this
				// step is at least 1 and never below zero.
				coins = coins -100;
				PlayerPrefs.SetInt("Coins", coins);
			
			// "TextureKite" gets the kites index of the bought image (0 here), and "Speed" gets
			// this page's value. Both are written only on purchase, not while browsing.
			PlayerPrefs.SetInt("TextureKite", 0);
				PlayerPrefs.SetInt("Speed", 6);
		}}
		
		
		// Second slot on page 1: kites[1], flag selt2, price 200, stored texture index 1.
		if (GUI.Button(new Rect(400, 480,res , res),kites[1], myStyle )){  if (coins > 200 && selt2  == 0){
				selt1 = 0;
		selt2 = 1;
		selt3 = 0;
		selt4 = 0;
		selt5 = 0;
		selt6 = 0;
		selt7 = 0;
		selt8 = 0;
		selt9 = 0;
		selt10 = 0;
		selt11 = 0;
		selt12 = 0;
		selt13 = 0;
		selt14 = 0;
		selt15 = 0;
		selt16 = 0;
		selt17 = 0;
		selt18 = 0;
		selt19 = 0;
		selt20 = 0;
		selt21 = 0;
		PlayerPrefs.SetInt("Selected1", selt1);
		PlayerPrefs.SetInt("Selected2", selt2);
		PlayerPrefs.SetInt("Selected3", selt3);
		PlayerPrefs.SetInt("Selected4", selt4);
		PlayerPrefs.SetInt("Selected5", selt5);
		PlayerPrefs.SetInt("Selected6", selt6);
		PlayerPrefs.SetInt("Selected7", selt7);
		PlayerPrefs.SetInt("Selected8", selt8);
		PlayerPrefs.SetInt("Selected9", selt9);
		PlayerPrefs.SetInt("Selected10", selt10);
		PlayerPrefs.SetInt("Selected11", selt11);
		PlayerPrefs.SetInt("Selected12", selt12);
		PlayerPrefs.SetInt("Selected13", selt13);
		PlayerPrefs.SetInt("Selected14", selt14);
		PlayerPrefs.SetInt("Selected15", selt15);
		PlayerPrefs.SetInt("Selected16", selt16);
		PlayerPrefs.SetInt("Selected17", selt17);
		PlayerPrefs.SetInt("Selected18", selt18);
		PlayerPrefs.SetInt("Selected19", selt19);
		PlayerPrefs.SetInt("Selected20", selt20);
		PlayerPrefs.SetInt("Selected21", selt21);
				coins = coins - 200;
				PlayerPrefs.SetInt("Coins", coins);
			
			// The stored index 1 matches the kites[1] image on this button, the same pairing used
			// by every slot.
			PlayerPrefs.SetInt("TextureKite", 1);
				PlayerPrefs.SetInt("Speed", 6);
		}}
	
		// Third slot on page 1: kites[2], flag selt3, price 400. The price steps from 200 to 400
		// here, then rises by 100 for the next two slots.
		if (GUI.Button(new Rect(600, 480,res , res),kites[2], myStyle )){  if (coins > 400 && selt3  == 0){
				
				selt1 = 0;
		selt2 = 0;
		selt3 = 1;
		selt4 = 0;
		selt5 = 0;
		selt6 = 0;
		selt7 = 0;
		selt8 = 0;
		selt9 = 0;
		selt10 = 0;
		selt11 = 0;
		selt12 = 0;
		selt13 = 0;
		selt14 = 0;
		selt15 = 0;
		selt16 = 0;
		selt17 = 0;
		selt18 = 0;
		selt19 = 0;
		selt20 = 0;
		selt21 = 0;
		PlayerPrefs.SetInt("Selected1", selt1);
		PlayerPrefs.SetInt("Selected2", selt2);
		PlayerPrefs.SetInt("Selected3", selt3);
		PlayerPrefs.SetInt("Selected4", selt4);
		PlayerPrefs.SetInt("Selected5", selt5);
		PlayerPrefs.SetInt("Selected6", selt6);
		PlayerPrefs.SetInt("Selected7", selt7);
		PlayerPrefs.SetInt("Selected8", selt8);
		PlayerPrefs.SetInt("Selected9", selt9);
		PlayerPrefs.SetInt("Selected10", selt10);
		PlayerPrefs.SetInt("Selected11", selt11);
		PlayerPrefs.SetInt("Selected12", selt12);
		PlayerPrefs.SetInt("Selected13", selt13);
		PlayerPrefs.SetInt("Selected14", selt14);
		PlayerPrefs.SetInt("Selected15", selt15);
		PlayerPrefs.SetInt("Selected16", selt16);
		PlayerPrefs.SetInt("Selected17", selt17);
		PlayerPrefs.SetInt("Selected18", selt18);
		PlayerPrefs.SetInt("Selected19", selt19);
		PlayerPrefs.SetInt("Selected20", selt20);
		PlayerPrefs.SetInt("Selected21", selt21);
			coins = coins -400;
				PlayerPrefs.SetInt("Coins", coins);
			
			PlayerPrefs.SetInt("TextureKite", 2);
				PlayerPrefs.SetInt("Speed", 6);
		}}
	
		
		// Fourth slot on page 1: kites[3], flag selt4, price 500. It needs 501 coins or more.
		if (GUI.Button(new Rect(800, 480,res , res),kites[3], myStyle )){  if (coins > 500 && selt4 == 0){


		selt1 = 0;
		selt2 = 0;
		selt3 = 0;
		selt4 = 1;
		selt5 = 0;
		selt6 = 0;
		selt7 = 0;
		selt8 = 0;
		selt9 = 0;
		selt10 = 0;
		selt11 = 0;
		selt12 = 0;
		selt13 = 0;
		selt14 = 0;
		selt15 = 0;
		selt16 = 0;
		selt17 = 0;
		selt18 = 0;
		selt19 = 0;
		selt20 = 0;
		selt21 = 0;
		PlayerPrefs.SetInt("Selected1", selt1);
		PlayerPrefs.SetInt("Selected2", selt2);
		PlayerPrefs.SetInt("Selected3", selt3);
		PlayerPrefs.SetInt("Selected4", selt4);
		PlayerPrefs.SetInt("Selected5", selt5);
		PlayerPrefs.SetInt("Selected6", selt6);
		PlayerPrefs.SetInt("Selected7", selt7);
		PlayerPrefs.SetInt("Selected8", selt8);
		PlayerPrefs.SetInt("Selected9", selt9);
		PlayerPrefs.SetInt("Selected10", selt10);
		PlayerPrefs.SetInt("Selected11", selt11);
		PlayerPrefs.SetInt("Selected12", selt12);
		PlayerPrefs.SetInt("Selected13", selt13);
		PlayerPrefs.SetInt("Selected14", selt14);
		PlayerPrefs.SetInt("Selected15", selt15);
		PlayerPrefs.SetInt("Selected16", selt16);
		PlayerPrefs.SetInt("Selected17", selt17);
		PlayerPrefs.SetInt("Selected18", selt18);
		PlayerPrefs.SetInt("Selected19", selt19);
		PlayerPrefs.SetInt("Selected20", selt20);
		PlayerPrefs.SetInt("Selected21", selt21);
		coins = coins - 500;
				PlayerPrefs.SetInt("Coins", coins);
			
			PlayerPrefs.SetInt("TextureKite", 3);
				PlayerPrefs.SetInt("Speed", 6);
		}}
	
		
		// Fifth slot on page 1: kites[4], flag selt5, price 600, stored texture index 4.
		if (GUI.Button(new Rect(1000, 480,res , res),kites[4], myStyle )){  if (coins > 600 && selt5 == 0){
				selt1 = 0;
		selt2 = 0;
		selt3 = 0;
		selt4 = 0;
		selt5 = 1;
		selt6 = 0;
		selt7 = 0;
		selt8 = 0;
		selt9 = 0;
		selt10 = 0;
		selt11 = 0;
		selt12 = 0;
		selt13 = 0;
		selt14 = 0;
		selt15 = 0;
		selt16 = 0;
		selt17 = 0;
		selt18 = 0;
		selt19 = 0;
		selt20 = 0;
		selt21 = 0;
		PlayerPrefs.SetInt("Selected1", selt1);
		PlayerPrefs.SetInt("Selected2", selt2);
		PlayerPrefs.SetInt("Selected3", selt3);
		PlayerPrefs.SetInt("Selected4", selt4);
		PlayerPrefs.SetInt("Selected5", selt5);
		PlayerPrefs.SetInt("Selected6", selt6);
		PlayerPrefs.SetInt("Selected7", selt7);
		PlayerPrefs.SetInt("Selected8", selt8);
		PlayerPrefs.SetInt("Selected9", selt9);
		PlayerPrefs.SetInt("Selected10", selt10);
		PlayerPrefs.SetInt("Selected11", selt11);
		PlayerPrefs.SetInt("Selected12", selt12);
		PlayerPrefs.SetInt("Selected13", selt13);
		PlayerPrefs.SetInt("Selected14", selt14);
		PlayerPrefs.SetInt("Selected15", selt15);
		PlayerPrefs.SetInt("Selected16", selt16);
		PlayerPrefs.SetInt("Selected17", selt17);
		PlayerPrefs.SetInt("Selected18", selt18);
		PlayerPrefs.SetInt("Selected19", selt19);
		PlayerPrefs.SetInt("Selected20", selt20);
		PlayerPrefs.SetInt("Selected21", selt21);
				coins = coins-  600;
				PlayerPrefs.SetInt("Coins", coins);
			
			PlayerPrefs.SetInt("TextureKite", 4);
				PlayerPrefs.SetInt("Speed", 6);
		}}
	
		
		//isaretler
	if (selt1 == 1){
			
			// The overlay is drawn after all five page buttons, so it covers the selected kite's
			// button. Its return value is discarded, so clicking the overlay runs no code here.
			GUI.Button(new Rect(200, 480,res , res),kitesSold[0], myStyle );
			
		}
		
		
		if (selt2 == 1){
			
			// The same overlay step for the second slot; its rectangle must stay equal to the
			// matching button's rectangle to cover it exactly.
			GUI.Button(new Rect(400, 480,res , res),kitesSold[1], myStyle );
			
		}
		
		
		if (selt3 == 1){
			
			GUI.Button(new Rect(600, 480,res , res),kitesSold[2], myStyle );
			
		}
		
		
		
		if (selt4 == 1){
			
			GUI.Button(new Rect(800, 480,res , res),kitesSold[3], myStyle );
			
		}
		
		
		
		// Overlay for the fifth slot on page 1, using kitesSold[4] to match kites[4].
		if (selt5 == 1){
			
			GUI.Button(new Rect(1000, 480,res , res),kitesSold[4], myStyle );
			
		}
		
		}
	
	// Page 2: kites[5], kites[6], kites[8], kites[9] and kites[10], costing 700, 800, 900, 1000
	// and 1200, each storing Speed 7. Index 7 and flag selt8 are left out here because the large
	// button uses them on every page.
	if (menuint == 2){
		
		// First slot on page 2: kites[5], flag selt6, price 700, stored texture index 5.
		if (GUI.Button(new Rect(200, 480,res , res),kites[5], myStyle )){  if (coins > 700 && selt6  == 0){
				selt1 = 0;
		selt2 = 0;
		selt3 = 0;
		selt4 = 0;
		selt5 = 0;
		selt6 = 1;
		selt7 = 0;
		selt8 = 0;
		selt9 = 0;
		selt10 = 0;
		selt11 = 0;
		selt12 = 0;
		selt13 = 0;
		selt14 = 0;
		selt15 = 0;
		selt16 = 0;
		selt17 = 0;
		selt18 = 0;
		selt19 = 0;
		selt20 = 0;
		selt21 = 0;
		PlayerPrefs.SetInt("Selected1", selt1);
		PlayerPrefs.SetInt("Selected2", selt2);
		PlayerPrefs.SetInt("Selected3", selt3);
		PlayerPrefs.SetInt("Selected4", selt4);
		PlayerPrefs.SetInt("Selected5", selt5);
		PlayerPrefs.SetInt("Selected6", selt6);
		PlayerPrefs.SetInt("Selected7", selt7);
		PlayerPrefs.SetInt("Selected8", selt8);
		PlayerPrefs.SetInt("Selected9", selt9);
		PlayerPrefs.SetInt("Selected10", selt10);
		PlayerPrefs.SetInt("Selected11", selt11);
		PlayerPrefs.SetInt("Selected12", selt12);
		PlayerPrefs.SetInt("Selected13", selt13);
		PlayerPrefs.SetInt("Selected14", selt14);
		PlayerPrefs.SetInt("Selected15", selt15);
		PlayerPrefs.SetInt("Selected16", selt16);
		PlayerPrefs.SetInt("Selected17", selt17);
		PlayerPrefs.SetInt("Selected18", selt18);
		PlayerPrefs.SetInt("Selected19", selt19);
		PlayerPrefs.SetInt("Selected20", selt20);
		PlayerPrefs.SetInt("Selected21", selt21);
				coins = coins - 700;
				PlayerPrefs.SetInt("Coins", coins);
			
			PlayerPrefs.SetInt("TextureKite", 5);
				// Page 2 kites store Speed 7, matching the label value of 2 + 5 while this page is
				// shown.
				PlayerPrefs.SetInt("Speed", 7);
		}}
		
		
		// Second slot on page 2: kites[6], flag selt7, price 800.
		if (GUI.Button(new Rect(400, 480,res , res),kites[6], myStyle )){  if (coins > 800 && selt7  == 0){
				selt1 = 0;
		selt2 = 0;
		selt3 = 0;
		selt4 = 0;
		selt5 = 0;
		selt6 = 0;
		selt7 = 1;
		selt8 = 0;
		selt9 = 0;
		selt10 = 0;
		selt11 = 0;
		selt12 = 0;
		selt13 = 0;
		selt14 = 0;
		selt15 = 0;
		selt16 = 0;
		selt17 = 0;
		selt18 = 0;
		selt19 = 0;
		selt20 = 0;
		selt21 = 0;
		PlayerPrefs.SetInt("Selected1", selt1);
		PlayerPrefs.SetInt("Selected2", selt2);
		PlayerPrefs.SetInt("Selected3", selt3);
		PlayerPrefs.SetInt("Selected4", selt4);
		PlayerPrefs.SetInt("Selected5", selt5);
		PlayerPrefs.SetInt("Selected6", selt6);
		PlayerPrefs.SetInt("Selected7", selt7);
		PlayerPrefs.SetInt("Selected8", selt8);
		PlayerPrefs.SetInt("Selected9", selt9);
		PlayerPrefs.SetInt("Selected10", selt10);
		PlayerPrefs.SetInt("Selected11", selt11);
		PlayerPrefs.SetInt("Selected12", selt12);
		PlayerPrefs.SetInt("Selected13", selt13);
		PlayerPrefs.SetInt("Selected14", selt14);
		PlayerPrefs.SetInt("Selected15", selt15);
		PlayerPrefs.SetInt("Selected16", selt16);
		PlayerPrefs.SetInt("Selected17", selt17);
		PlayerPrefs.SetInt("Selected18", selt18);
		PlayerPrefs.SetInt("Selected19", selt19);
		PlayerPrefs.SetInt("Selected20", selt20);
		PlayerPrefs.SetInt("Selected21", selt21);
		coins = coins - 800;
				PlayerPrefs.SetInt("Coins", coins);
			
			PlayerPrefs.SetInt("TextureKite", 6);
				PlayerPrefs.SetInt("Speed", 7);
		}}
	
		
		
		
		// Third slot on page 2 skips index 7: it shows kites[8], checks and sets selt9 and stores
		// texture index 8, so the flag number here is one more than the array index, just as on
		// every other slot.
		if (GUI.Button(new Rect(600, 480,res , res),kites[8], myStyle )){  if (coins > 900 && selt9 == 0){
				selt1 = 0;
		selt2 = 0;
		selt3 = 0;
		selt4 = 0;
		selt5 = 0;
		selt6 = 0;
		selt7 = 0;
		selt8 = 0;
		selt9 = 1;
		selt10 = 0;
		selt11 = 0;
		selt12 = 0;
		selt13 = 0;
		selt14 = 0;
		selt15 = 0;
		selt16 = 0;
		selt17 = 0;
		selt18 = 0;
		selt19 = 0;
		selt20 = 0;
		selt21 = 0;
		PlayerPrefs.SetInt("Selected1", selt1);
		PlayerPrefs.SetInt("Selected2", selt2);
		PlayerPrefs.SetInt("Selected3", selt3);
		PlayerPrefs.SetInt("Selected4", selt4);
		PlayerPrefs.SetInt("Selected5", selt5);
		PlayerPrefs.SetInt("Selected6", selt6);
		PlayerPrefs.SetInt("Selected7", selt7);
		PlayerPrefs.SetInt("Selected8", selt8);
		PlayerPrefs.SetInt("Selected9", selt9);
		PlayerPrefs.SetInt("Selected10", selt10);
		PlayerPrefs.SetInt("Selected11", selt11);
		PlayerPrefs.SetInt("Selected12", selt12);
		PlayerPrefs.SetInt("Selected13", selt13);
		PlayerPrefs.SetInt("Selected14", selt14);
		PlayerPrefs.SetInt("Selected15", selt15);
		PlayerPrefs.SetInt("Selected16", selt16);
		PlayerPrefs.SetInt("Selected17", selt17);
		PlayerPrefs.SetInt("Selected18", selt18);
		PlayerPrefs.SetInt("Selected19", selt19);
		PlayerPrefs.SetInt("Selected20", selt20);
		PlayerPrefs.SetInt("Selected21", selt21);
		coins = coins - 900;
				PlayerPrefs.SetInt("Coins", coins);
			
			// Index 8 is stored, not a slot position, so "TextureKite" always names an entry of
			// kites.
			PlayerPrefs.SetInt("TextureKite", 8);
			PlayerPrefs.SetInt("Speed", 7);
		}}
		
		
		// Fourth slot on page 2: kites[9], flag selt10, price 1000. It needs at least 1001 coins.
		if (GUI.Button(new Rect(800, 480,res , res),kites[9], myStyle )){  if (coins > 1000 && selt10 == 0){
				selt1 = 0;
		selt2 = 0;
		selt3 = 0;
		selt4 = 0;
		selt5 = 0;
		selt6 = 0;
		selt7 = 0;
		selt8 = 0;
		selt9 = 0;
		selt10 = 1;
		selt11 = 0;
		selt12 = 0;
		selt13 = 0;
		selt14 = 0;
		selt15 = 0;
		selt16 = 0;
		selt17 = 0;
		selt18 = 0;
		selt19 = 0;
		selt20 = 0;
		selt21 = 0;
		PlayerPrefs.SetInt("Selected1", selt1);
		PlayerPrefs.SetInt("Selected2", selt2);
		PlayerPrefs.SetInt("Selected3", selt3);
		PlayerPrefs.SetInt("Selected4", selt4);
		PlayerPrefs.SetInt("Selected5", selt5);
		PlayerPrefs.SetInt("Selected6", selt6);
		PlayerPrefs.SetInt("Selected7", selt7);
		PlayerPrefs.SetInt("Selected8", selt8);
		PlayerPrefs.SetInt("Selected9", selt9);
		PlayerPrefs.SetInt("Selected10", selt10);
		PlayerPrefs.SetInt("Selected11", selt11);
		PlayerPrefs.SetInt("Selected12", selt12);
		PlayerPrefs.SetInt("Selected13", selt13);
		PlayerPrefs.SetInt("Selected14", selt14);
		PlayerPrefs.SetInt("Selected15", selt15);
		PlayerPrefs.SetInt("Selected16", selt16);
		PlayerPrefs.SetInt("Selected17", selt17);
		PlayerPrefs.SetInt("Selected18", selt18);
		PlayerPrefs.SetInt("Selected19", selt19);
		PlayerPrefs.SetInt("Selected20", selt20);
		PlayerPrefs.SetInt("Selected21", selt21);
		coins = coins -  1000;
				PlayerPrefs.SetInt("Coins", coins);
			
			PlayerPrefs.SetInt("TextureKite", 9);
				PlayerPrefs.SetInt("Speed", 7);
		}}
		
		
		// Fifth slot on page 2: kites[10], flag selt11, price 1200. The step from the previous
		// price is 200, not 100.
		if (GUI.Button(new Rect(1000, 480,res , res),kites[10], myStyle )){  if (coins > 1200 && selt11 == 0){

			selt1 = 0;
		selt2 = 0;
		selt3 = 0;
		selt4 = 0;
		selt5 = 0;
		selt6 = 0;
		selt7 = 0;
		selt8 = 0;
		selt9 = 0;
		selt10 = 0;
		selt11 = 1;
		selt12 = 0;
		selt13 = 0;
		selt14 = 0;
		selt15 = 0;
		selt16 = 0;
		selt17 = 0;
		selt18 = 0;
		selt19 = 0;
		selt20 = 0;
		selt21 = 0;
		PlayerPrefs.SetInt("Selected1", selt1);
		PlayerPrefs.SetInt("Selected2", selt2);
		PlayerPrefs.SetInt("Selected3", selt3);
		PlayerPrefs.SetInt("Selected4", selt4);
		PlayerPrefs.SetInt("Selected5", selt5);
		PlayerPrefs.SetInt("Selected6", selt6);
		PlayerPrefs.SetInt("Selected7", selt7);
		PlayerPrefs.SetInt("Selected8", selt8);
		PlayerPrefs.SetInt("Selected9", selt9);
		PlayerPrefs.SetInt("Selected10", selt10);
		PlayerPrefs.SetInt("Selected11", selt11);
		PlayerPrefs.SetInt("Selected12", selt12);
		PlayerPrefs.SetInt("Selected13", selt13);
		PlayerPrefs.SetInt("Selected14", selt14);
		PlayerPrefs.SetInt("Selected15", selt15);
		PlayerPrefs.SetInt("Selected16", selt16);
		PlayerPrefs.SetInt("Selected17", selt17);
		PlayerPrefs.SetInt("Selected18", selt18);
		PlayerPrefs.SetInt("Selected19", selt19);
		PlayerPrefs.SetInt("Selected20", selt20);
		PlayerPrefs.SetInt("Selected21", selt21);
		coins = coins -  1200;
				PlayerPrefs.SetInt("Coins", coins);
			
			PlayerPrefs.SetInt("TextureKite", 10);
				PlayerPrefs.SetInt("Speed", 7);
		}}
		
		
		//isaretler
	if (selt6 == 1){
			
			// Page 2 overlays follow the same index pairing as the buttons above, including the
			// jump from 6 to 8.
			GUI.Button(new Rect(200, 480,res , res),kitesSold[5], myStyle );
			
		}
		
		
		if (selt7 == 1){
			
			GUI.Button(new Rect(400, 480,res , res),kitesSold[6], myStyle );
			
		}
		
		
		
		
		if (selt9 == 1){
			
			// Overlay for selt9 uses kitesSold[8], the same index as the kites[8] button in this
			// slot.
			GUI.Button(new Rect(600, 480,res , res),kitesSold[8], myStyle );
			
		}
		
		
		
		if (selt10 == 1){
			
			GUI.Button(new Rect(800, 480,res , res),kitesSold[9], myStyle );
			
		}
		
		
		
		if (selt11 == 1){
			
			// Overlay for the fifth slot on page 2, using kitesSold[10] for flag selt11.
			GUI.Button(new Rect(1000, 480,res , res),kitesSold[10], myStyle );
			
		}


	
	}
		// Page 3: kites[11] to kites[15], costing 1400, 1600, 1800, 2000 and 2200 (steps of 200),
		// each storing Speed 8.
		if (menuint == 3){
			
			
		// First slot on page 3: kites[11], flag selt12, price 1400, stored texture index 11.
		if (GUI.Button(new Rect(200, 480,res , res),kites[11], myStyle )){  if (coins > 1400 &&  selt12 == 0){
				selt1 = 0;
		selt2 = 0;
		selt3 = 0;
		selt4 = 0;
		selt5 = 0;
		selt6 = 0;
		selt7 = 0;
		selt8 = 0;
		selt9 = 0;
		selt10 = 0;
		selt11 = 0;
		selt12 = 1;
		selt13 = 0;
		selt14 = 0;
		selt15 = 0;
		selt16 = 0;
		selt17 = 0;
		selt18 = 0;
		selt19 = 0;
		selt20 = 0;
		selt21 = 0;
		PlayerPrefs.SetInt("Selected1", selt1);
		PlayerPrefs.SetInt("Selected2", selt2);
		PlayerPrefs.SetInt("Selected3", selt3);
		PlayerPrefs.SetInt("Selected4", selt4);
		PlayerPrefs.SetInt("Selected5", selt5);
		PlayerPrefs.SetInt("Selected6", selt6);
		PlayerPrefs.SetInt("Selected7", selt7);
		PlayerPrefs.SetInt("Selected8", selt8);
		PlayerPrefs.SetInt("Selected9", selt9);
		PlayerPrefs.SetInt("Selected10", selt10);
		PlayerPrefs.SetInt("Selected11", selt11);
		PlayerPrefs.SetInt("Selected12", selt12);
		PlayerPrefs.SetInt("Selected13", selt13);
		PlayerPrefs.SetInt("Selected14", selt14);
		PlayerPrefs.SetInt("Selected15", selt15);
		PlayerPrefs.SetInt("Selected16", selt16);
		PlayerPrefs.SetInt("Selected17", selt17);
		PlayerPrefs.SetInt("Selected18", selt18);
		PlayerPrefs.SetInt("Selected19", selt19);
		PlayerPrefs.SetInt("Selected20", selt20);
		PlayerPrefs.SetInt("Selected21", selt21);
				coins =coins-1400;
				PlayerPrefs.SetInt("Coins", coins);
			
			PlayerPrefs.SetInt("TextureKite", 11);
				PlayerPrefs.SetInt("Speed", 8);
		}}
		
		
		// Second slot on page 3: kites[12], flag selt13, price 1600.
		if (GUI.Button(new Rect(400, 480,res , res),kites[12], myStyle )){  if (coins > 1600 && selt13 == 0){
				selt1 = 0;
		selt2 = 0;
		selt3 = 0;
		selt4 = 0;
		selt5 = 0;
		selt6 = 0;
		selt7 = 0;
		selt8 = 0;
		selt9 = 0;
		selt10 = 0;
		selt11 = 0;
		selt12 = 0;
		selt13 = 1;
		selt14 = 0;
		selt15 = 0;
		selt16 = 0;
		selt17 = 0;
		selt18 = 0;
		selt19 = 0;
		selt20 = 0;
		selt21 = 0;
		PlayerPrefs.SetInt("Selected1", selt1);
		PlayerPrefs.SetInt("Selected2", selt2);
		PlayerPrefs.SetInt("Selected3", selt3);
		PlayerPrefs.SetInt("Selected4", selt4);
		PlayerPrefs.SetInt("Selected5", selt5);
		PlayerPrefs.SetInt("Selected6", selt6);
		PlayerPrefs.SetInt("Selected7", selt7);
		PlayerPrefs.SetInt("Selected8", selt8);
		PlayerPrefs.SetInt("Selected9", selt9);
		PlayerPrefs.SetInt("Selected10", selt10);
		PlayerPrefs.SetInt("Selected11", selt11);
		PlayerPrefs.SetInt("Selected12", selt12);
		PlayerPrefs.SetInt("Selected13", selt13);
		PlayerPrefs.SetInt("Selected14", selt14);
		PlayerPrefs.SetInt("Selected15", selt15);
		PlayerPrefs.SetInt("Selected16", selt16);
		PlayerPrefs.SetInt("Selected17", selt17);
		PlayerPrefs.SetInt("Selected18", selt18);
		PlayerPrefs.SetInt("Selected19", selt19);
		PlayerPrefs.SetInt("Selected20", selt20);
		PlayerPrefs.SetInt("Selected21", selt21);
		coins = coins -  1600;
				PlayerPrefs.SetInt("Coins", coins);
			
			PlayerPrefs.SetInt("TextureKite", 12);
				PlayerPrefs.SetInt("Speed", 8);
		}}
	
		
		// Third slot on page 3: kites[13], flag selt14, price 1800.
		if (GUI.Button(new Rect(600, 480,res , res),kites[13], myStyle )){  if (coins > 1800 && selt14 == 0){
				selt1 = 0;
		selt2 = 0;
		selt3 = 0;
		selt4 = 0;
		selt5 = 0;
		selt6 = 0;
		selt7 = 0;
		selt8 = 0;
		selt9 = 0;
		selt10 = 0;
		selt11 = 0;
		selt12 = 0;
		selt13 = 0;
		selt14 = 1;
		selt15 = 0;
		selt16 = 0;
		selt17 = 0;
		selt18 = 0;
		selt19 = 0;
		selt20 = 0;
		selt21 = 0;
		PlayerPrefs.SetInt("Selected1", selt1);
		PlayerPrefs.SetInt("Selected2", selt2);
		PlayerPrefs.SetInt("Selected3", selt3);
		PlayerPrefs.SetInt("Selected4", selt4);
		PlayerPrefs.SetInt("Selected5", selt5);
		PlayerPrefs.SetInt("Selected6", selt6);
		PlayerPrefs.SetInt("Selected7", selt7);
		PlayerPrefs.SetInt("Selected8", selt8);
		PlayerPrefs.SetInt("Selected9", selt9);
		PlayerPrefs.SetInt("Selected10", selt10);
		PlayerPrefs.SetInt("Selected11", selt11);
		PlayerPrefs.SetInt("Selected12", selt12);
		PlayerPrefs.SetInt("Selected13", selt13);
		PlayerPrefs.SetInt("Selected14", selt14);
		PlayerPrefs.SetInt("Selected15", selt15);
		PlayerPrefs.SetInt("Selected16", selt16);
		PlayerPrefs.SetInt("Selected17", selt17);
		PlayerPrefs.SetInt("Selected18", selt18);
		PlayerPrefs.SetInt("Selected19", selt19);
		PlayerPrefs.SetInt("Selected20", selt20);
		PlayerPrefs.SetInt("Selected21", selt21);
		coins = coins-  1800;
				PlayerPrefs.SetInt("Coins", coins);
			
			PlayerPrefs.SetInt("TextureKite", 13);
				PlayerPrefs.SetInt("Speed", 8);
		}}
		
		// Fourth slot on page 3: kites[14], flag selt15, price 2000. It needs 2001 coins or more.
		if (GUI.Button(new Rect(800, 480,res , res),kites[14], myStyle )){  if (coins > 2000 && selt15 == 0){
				selt1 = 0;
		selt2 = 0;
		selt3 = 0;
		selt4 = 0;
		selt5 = 0;
		selt6 = 0;
		selt7 = 0;
		selt8 = 0;
		selt9 = 0;
		selt10 = 0;
		selt11 = 0;
		selt12 = 0;
		selt13 = 0;
		selt14 = 0;
		selt15 = 1;
		selt16 = 0;
		selt17 = 0;
		selt18 = 0;
		selt19 = 0;
		selt20 = 0;
		selt21 = 0;
		PlayerPrefs.SetInt("Selected1", selt1);
		PlayerPrefs.SetInt("Selected2", selt2);
		PlayerPrefs.SetInt("Selected3", selt3);
		PlayerPrefs.SetInt("Selected4", selt4);
		PlayerPrefs.SetInt("Selected5", selt5);
		PlayerPrefs.SetInt("Selected6", selt6);
		PlayerPrefs.SetInt("Selected7", selt7);
		PlayerPrefs.SetInt("Selected8", selt8);
		PlayerPrefs.SetInt("Selected9", selt9);
		PlayerPrefs.SetInt("Selected10", selt10);
		PlayerPrefs.SetInt("Selected11", selt11);
		PlayerPrefs.SetInt("Selected12", selt12);
		PlayerPrefs.SetInt("Selected13", selt13);
		PlayerPrefs.SetInt("Selected14", selt14);
		PlayerPrefs.SetInt("Selected15", selt15);
		PlayerPrefs.SetInt("Selected16", selt16);
		PlayerPrefs.SetInt("Selected17", selt17);
		PlayerPrefs.SetInt("Selected18", selt18);
		PlayerPrefs.SetInt("Selected19", selt19);
		PlayerPrefs.SetInt("Selected20", selt20);
		PlayerPrefs.SetInt("Selected21", selt21);
		coins = coins -  2000;
				PlayerPrefs.SetInt("Coins", coins);
			
			PlayerPrefs.SetInt("TextureKite", 14);
				PlayerPrefs.SetInt("Speed", 8);
			
		}
		}
		
		
		// Fifth slot on page 3: kites[15], flag selt16, price 2200, stored texture index 15.
		if (GUI.Button(new Rect(1000, 480,res , res),kites[15], myStyle )){  if (coins > 2200 && selt16 == 0){
				selt1 = 0;
		selt2 = 0;
		selt3 = 0;
		selt4 = 0;
		selt5 = 0;
		selt6 = 0;
		selt7 = 0;
		selt8 = 0;
		selt9 = 0;
		selt10 = 0;
		selt11 = 0;
		selt12 = 0;
		selt13 = 0;
		selt14 = 0;
		selt15 = 0;
		selt16 = 1;
		selt17 = 0;
		selt18 = 0;
		selt19 = 0;
		selt20 = 0;
		selt21 = 0;
		PlayerPrefs.SetInt("Selected1", selt1);
		PlayerPrefs.SetInt("Selected2", selt2);
		PlayerPrefs.SetInt("Selected3", selt3);
		PlayerPrefs.SetInt("Selected4", selt4);
		PlayerPrefs.SetInt("Selected5", selt5);
		PlayerPrefs.SetInt("Selected6", selt6);
		PlayerPrefs.SetInt("Selected7", selt7);
		PlayerPrefs.SetInt("Selected8", selt8);
		PlayerPrefs.SetInt("Selected9", selt9);
		PlayerPrefs.SetInt("Selected10", selt10);
		PlayerPrefs.SetInt("Selected11", selt11);
		PlayerPrefs.SetInt("Selected12", selt12);
		PlayerPrefs.SetInt("Selected13", selt13);
		PlayerPrefs.SetInt("Selected14", selt14);
		PlayerPrefs.SetInt("Selected15", selt15);
		PlayerPrefs.SetInt("Selected16", selt16);
		PlayerPrefs.SetInt("Selected17", selt17);
		PlayerPrefs.SetInt("Selected18", selt18);
		PlayerPrefs.SetInt("Selected19", selt19);
		PlayerPrefs.SetInt("Selected20", selt20);
		PlayerPrefs.SetInt("Selected21", selt21);
		coins = coins -  2200;
				PlayerPrefs.SetInt("Coins", coins);
			
			PlayerPrefs.SetInt("TextureKite", 15);
				PlayerPrefs.SetInt("Speed", 8);
			
		}}
		
		// Page 3 overlays, drawn after its buttons so they sit on top; only the slot whose flag is
		// 1 gets one.
		if (selt12 == 1){
			
			GUI.Button(new Rect(200, 480,res , res),kitesSold[11], myStyle );
			
		}
		
		
		if (selt13 == 1){
			
			GUI.Button(new Rect(400, 480,res , res),kitesSold[12], myStyle );
			
		}
		
		if (selt14 == 1){
			
			GUI.Button(new Rect(600, 480,res , res),kitesSold[13], myStyle );
			
		}
		
		
		if (selt15 == 1){
			
			GUI.Button(new Rect(800, 480,res , res),kitesSold[14], myStyle );
			
		}
		
		
		if (selt16 == 1){
			
			// Overlay for the fifth slot on page 3, using kitesSold[15] for flag selt16.
			GUI.Button(new Rect(1000, 480,res , res),kitesSold[15], myStyle );
			
		}
		
		
		
	
	}
	
	
	
	// Page 4: kites[16] to kites[20], costing 2400, 2500, 2600, 2700 and 2800 (steps of 100), each
	// storing Speed 9.
	if (menuint == 4){
		
		
		
		// First slot on page 4: kites[16], flag selt17, price 2400, stored texture index 16.
		if (GUI.Button(new Rect(200, 480,res , res),kites[16], myStyle )){  if (coins > 2400 && selt17 == 0){
				selt1 = 0;
		selt2 = 0;
		selt3 = 0;
		selt4 = 0;
		selt5 = 0;
		selt6 = 0;
		selt7 = 0;
		selt8 = 0;
		selt9 = 0;
		selt10 = 0;
		selt11 = 0;
		selt12 = 0;
		selt13 = 0;
		selt14 = 0;
		selt15 = 0;
		selt16 = 0;
		selt17 = 1;
		selt18 = 0;
		selt19 = 0;
		selt20 = 0;
		selt21 = 0;
		PlayerPrefs.SetInt("Selected1", selt1);
		PlayerPrefs.SetInt("Selected2", selt2);
		PlayerPrefs.SetInt("Selected3", selt3);
		PlayerPrefs.SetInt("Selected4", selt4);
		PlayerPrefs.SetInt("Selected5", selt5);
		PlayerPrefs.SetInt("Selected6", selt6);
		PlayerPrefs.SetInt("Selected7", selt7);
		PlayerPrefs.SetInt("Selected8", selt8);
		PlayerPrefs.SetInt("Selected9", selt9);
		PlayerPrefs.SetInt("Selected10", selt10);
		PlayerPrefs.SetInt("Selected11", selt11);
		PlayerPrefs.SetInt("Selected12", selt12);
		PlayerPrefs.SetInt("Selected13", selt13);
		PlayerPrefs.SetInt("Selected14", selt14);
		PlayerPrefs.SetInt("Selected15", selt15);
		PlayerPrefs.SetInt("Selected16", selt16);
		PlayerPrefs.SetInt("Selected17", selt17);
		PlayerPrefs.SetInt("Selected18", selt18);
		PlayerPrefs.SetInt("Selected19", selt19);
		PlayerPrefs.SetInt("Selected20", selt20);
		PlayerPrefs.SetInt("Selected21", selt21);
		coins = coins -2400;
				PlayerPrefs.SetInt("Coins", coins);
			
			PlayerPrefs.SetInt("TextureKite", 16);
				// Speed 9 here matches the label value of 4 + 5 shown on this page.
				PlayerPrefs.SetInt("Speed", 9);
		}}
		
		
		// Second slot on page 4: kites[17], flag selt18, price 2500.
		if (GUI.Button(new Rect(400, 480,res , res),kites[17], myStyle )){  if (coins > 2500 && selt18 == 0){
				selt1 = 0;
		selt2 = 0;
		selt3 = 0;
		selt4 = 0;
		selt5 = 0;
		selt6 = 0;
		selt7 = 0;
		selt8 = 0;
		selt9 = 0;
		selt10 = 0;
		selt11 = 0;
		selt12 = 0;
		selt13 = 0;
		selt14 = 0;
		selt15 = 0;
		selt16 = 0;
		selt17 = 0;
		selt18 = 1;
		selt19 = 0;
		selt20 = 0;
		selt21 = 0;
		PlayerPrefs.SetInt("Selected1", selt1);
		PlayerPrefs.SetInt("Selected2", selt2);
		PlayerPrefs.SetInt("Selected3", selt3);
		PlayerPrefs.SetInt("Selected4", selt4);
		PlayerPrefs.SetInt("Selected5", selt5);
		PlayerPrefs.SetInt("Selected6", selt6);
		PlayerPrefs.SetInt("Selected7", selt7);
		PlayerPrefs.SetInt("Selected8", selt8);
		PlayerPrefs.SetInt("Selected9", selt9);
		PlayerPrefs.SetInt("Selected10", selt10);
		PlayerPrefs.SetInt("Selected11", selt11);
		PlayerPrefs.SetInt("Selected12", selt12);
		PlayerPrefs.SetInt("Selected13", selt13);
		PlayerPrefs.SetInt("Selected14", selt14);
		PlayerPrefs.SetInt("Selected15", selt15);
		PlayerPrefs.SetInt("Selected16", selt16);
		PlayerPrefs.SetInt("Selected17", selt17);
		PlayerPrefs.SetInt("Selected18", selt18);
		PlayerPrefs.SetInt("Selected19", selt19);
		PlayerPrefs.SetInt("Selected20", selt20);
		PlayerPrefs.SetInt("Selected21", selt21);
		coins = coins -  2500;
				PlayerPrefs.SetInt("Coins", coins);
			
			PlayerPrefs.SetInt("TextureKite", 17);
				PlayerPrefs.SetInt("Speed", 9);
		}}
	
	
		
		// Third slot on page 4: kites[18], flag selt19, price 2600.
		if (GUI.Button(new Rect(600, 480,res , res),kites[18], myStyle )){  if (coins > 2600 && selt19 == 0){
				selt1 = 0;
		selt2 = 0;
		selt3 = 0;
		selt4 = 0;
		selt5 = 0;
		selt6 = 0;
		selt7 = 0;
		selt8 = 0;
		selt9 = 0;
		selt10 = 0;
		selt11 = 0;
		selt12 = 0;
		selt13 = 0;
		selt14 = 0;
		selt15 = 0;
		selt16 = 0;
		selt17 = 0;
		selt18 = 0;
		selt19 = 1;
		selt20 = 0;
		selt21 = 0;
		PlayerPrefs.SetInt("Selected1", selt1);
		PlayerPrefs.SetInt("Selected2", selt2);
		PlayerPrefs.SetInt("Selected3", selt3);
		PlayerPrefs.SetInt("Selected4", selt4);
		PlayerPrefs.SetInt("Selected5", selt5);
		PlayerPrefs.SetInt("Selected6", selt6);
		PlayerPrefs.SetInt("Selected7", selt7);
		PlayerPrefs.SetInt("Selected8", selt8);
		PlayerPrefs.SetInt("Selected9", selt9);
		PlayerPrefs.SetInt("Selected10", selt10);
		PlayerPrefs.SetInt("Selected11", selt11);
		PlayerPrefs.SetInt("Selected12", selt12);
		PlayerPrefs.SetInt("Selected13", selt13);
		PlayerPrefs.SetInt("Selected14", selt14);
		PlayerPrefs.SetInt("Selected15", selt15);
		PlayerPrefs.SetInt("Selected16", selt16);
		PlayerPrefs.SetInt("Selected17", selt17);
		PlayerPrefs.SetInt("Selected18", selt18);
		PlayerPrefs.SetInt("Selected19", selt19);
		PlayerPrefs.SetInt("Selected20", selt20);
		PlayerPrefs.SetInt("Selected21", selt21);
		coins = coins -  2600;
				PlayerPrefs.SetInt("Coins", coins);
			
			PlayerPrefs.SetInt("TextureKite", 18);
				PlayerPrefs.SetInt("Speed", 9);
		}}
	
		
		// Fourth slot on page 4: kites[19], flag selt20, price 2700.
		if (GUI.Button(new Rect(800, 480,res , res),kites[19], myStyle )){  if (coins > 2700 && selt20 == 0){
				selt1 = 0;
		selt2 = 0;
		selt3 = 0;
		selt4 = 0;
		selt5 = 0;
		selt6 = 0;
		selt7 = 0;
		selt8 = 0;
		selt9 = 0;
		selt10 = 0;
		selt11 = 0;
		selt12 = 0;
		selt13 = 0;
		selt14 = 0;
		selt15 = 0;
		selt16 = 0;
		selt17 = 0;
		selt18 = 0;
		selt19 = 0;
		selt20 = 1;
		selt21 = 0;
		PlayerPrefs.SetInt("Selected1", selt1);
		PlayerPrefs.SetInt("Selected2", selt2);
		PlayerPrefs.SetInt("Selected3", selt3);
		PlayerPrefs.SetInt("Selected4", selt4);
		PlayerPrefs.SetInt("Selected5", selt5);
		PlayerPrefs.SetInt("Selected6", selt6);
		PlayerPrefs.SetInt("Selected7", selt7);
		PlayerPrefs.SetInt("Selected8", selt8);
		PlayerPrefs.SetInt("Selected9", selt9);
		PlayerPrefs.SetInt("Selected10", selt10);
		PlayerPrefs.SetInt("Selected11", selt11);
		PlayerPrefs.SetInt("Selected12", selt12);
		PlayerPrefs.SetInt("Selected13", selt13);
		PlayerPrefs.SetInt("Selected14", selt14);
		PlayerPrefs.SetInt("Selected15", selt15);
		PlayerPrefs.SetInt("Selected16", selt16);
		PlayerPrefs.SetInt("Selected17", selt17);
		PlayerPrefs.SetInt("Selected18", selt18);
		PlayerPrefs.SetInt("Selected19", selt19);
		PlayerPrefs.SetInt("Selected20", selt20);
		PlayerPrefs.SetInt("Selected21", selt21);
		coins = coins -  2700;
				PlayerPrefs.SetInt("Coins", coins);
			
			PlayerPrefs.SetInt("TextureKite", 19);
				PlayerPrefs.SetInt("Speed", 9);
		}}
	
		
		
		// Fifth slot on page 4: kites[20], the highest index OnGUI reads, with flag selt21 and
		// price 2800.
		if (GUI.Button(new Rect(1000, 480,res , res),kites[20], myStyle )){  if (coins > 2800 && selt21 == 0){
				selt1 = 0;
		selt2 = 0;
		selt3 = 0;
		selt4 = 0;
		selt5 = 0;
		selt6 = 0;
		selt7 = 0;
		selt8 = 0;
		selt9 = 0;
		selt10 = 0;
		selt11 = 0;
		selt12 = 0;
		selt13 = 0;
		selt14 = 0;
		selt15 = 0;
		selt16 = 0;
		selt17 = 0;
		selt18 = 0;
		selt19 = 0;
		selt20 = 0;
		selt21 = 1;
		PlayerPrefs.SetInt("Selected1", selt1);
		PlayerPrefs.SetInt("Selected2", selt2);
		PlayerPrefs.SetInt("Selected3", selt3);
		PlayerPrefs.SetInt("Selected4", selt4);
		PlayerPrefs.SetInt("Selected5", selt5);
		PlayerPrefs.SetInt("Selected6", selt6);
		PlayerPrefs.SetInt("Selected7", selt7);
		PlayerPrefs.SetInt("Selected8", selt8);
		PlayerPrefs.SetInt("Selected9", selt9);
		PlayerPrefs.SetInt("Selected10", selt10);
		PlayerPrefs.SetInt("Selected11", selt11);
		PlayerPrefs.SetInt("Selected12", selt12);
		PlayerPrefs.SetInt("Selected13", selt13);
		PlayerPrefs.SetInt("Selected14", selt14);
		PlayerPrefs.SetInt("Selected15", selt15);
		PlayerPrefs.SetInt("Selected16", selt16);
		PlayerPrefs.SetInt("Selected17", selt17);
		PlayerPrefs.SetInt("Selected18", selt18);
		PlayerPrefs.SetInt("Selected19", selt19);
		PlayerPrefs.SetInt("Selected20", selt20);
		PlayerPrefs.SetInt("Selected21", selt21);
		coins = coins - 2800;
				PlayerPrefs.SetInt("Coins", coins);
			
			PlayerPrefs.SetInt("TextureKite", 20);
				PlayerPrefs.SetInt("Speed", 9);
		}}
		
		// Page 4 overlays, using kitesSold[16] to kitesSold[20] in the same slots as the buttons.
		if (selt17 == 1){
			
			GUI.Button(new Rect(200, 480,res , res),kitesSold[16], myStyle );
			
		}
		
		
		if (selt18 == 1){
			
			GUI.Button(new Rect(400, 480,res , res),kitesSold[17], myStyle );
			
		}
		
		
		if (selt19 == 1){
			
			GUI.Button(new Rect(600, 480,res , res),kitesSold[18], myStyle );
			
		}
		
		
		if (selt20 == 1){
			
			GUI.Button(new Rect(800, 480,res , res),kitesSold[19], myStyle );
			
		}
		
		
		if (selt21 == 1){
			
			// Overlay for the last paged slot, using kitesSold[20] for flag selt21.
			GUI.Button(new Rect(1000, 480,res , res),kitesSold[20], myStyle );
			
		}
	
	
	}
			
			// The large button sits outside every page block, so it is drawn and can be clicked on
			// all four pages. It uses kites[7] and flag selt8 in a fixed 200x200 rectangle at
			// (550, 200). Its price of 3000 means it needs at least 3001 coins, and it is the only
			// kite that stores Speed 10.
			if (GUI.Button(new Rect(550, 200,200 , 200), kites[7], myStyle )){  if (coins > 3000 && selt8 == 0){
				selt1 = 0;
		selt2 = 0;
		selt3 = 0;
		selt4 = 0;
		selt5 = 0;
		selt6 = 0;
		selt7 = 0;
		selt8 = 1;
		selt9 = 0;
		selt10 = 0;
		selt11 = 0;
		selt12 = 0;
		selt13 = 0;
		selt14 = 0;
		selt15 = 0;
		selt16 = 0;
		selt17 = 0;
		selt18 = 0;
		selt19 = 0;
		selt20 = 0;
		selt21 = 0;
		PlayerPrefs.SetInt("Selected1", selt1);
		PlayerPrefs.SetInt("Selected2", selt2);
		PlayerPrefs.SetInt("Selected3", selt3);
		PlayerPrefs.SetInt("Selected4", selt4);
		PlayerPrefs.SetInt("Selected5", selt5);
		PlayerPrefs.SetInt("Selected6", selt6);
		PlayerPrefs.SetInt("Selected7", selt7);
		PlayerPrefs.SetInt("Selected8", selt8);
		PlayerPrefs.SetInt("Selected9", selt9);
		PlayerPrefs.SetInt("Selected10", selt10);
		PlayerPrefs.SetInt("Selected11", selt11);
		PlayerPrefs.SetInt("Selected12", selt12);
		PlayerPrefs.SetInt("Selected13", selt13);
		PlayerPrefs.SetInt("Selected14", selt14);
		PlayerPrefs.SetInt("Selected15", selt15);
		PlayerPrefs.SetInt("Selected16", selt16);
		PlayerPrefs.SetInt("Selected17", selt17);
		PlayerPrefs.SetInt("Selected18", selt18);
		PlayerPrefs.SetInt("Selected19", selt19);
		PlayerPrefs.SetInt("Selected20", selt20);
		PlayerPrefs.SetInt("Selected21", selt21);
				// The 3000-coin price is taken only after the check above passes, so the balance
				// stays at 1 or more.
				coins = coins-3000;
				PlayerPrefs.SetInt("Coins", coins);
			
			// Texture index 7 is stored here, which is why index 7 appears on no page.
			PlayerPrefs.SetInt("TextureKite", 7);
				PlayerPrefs.SetInt("Speed", 10);
		}}
			
			// Drawn after the large button on every page, so the overlay shows whichever page is
			// open when selt8 is 1.
			if (selt8 == 1){
			
			GUI.Button(new Rect(550, 200,200 , 200),kitesSold[7], myStyle );
			
		}
			
			// Checked last in OnGUI, so any purchase made earlier in the same call has already
			// been written to PlayerPrefs before the scene changes.
			if (GUI.Button(new Rect(15, 650, 100, 100), back, myStyle)|| Input.GetKeyDown(KeyCode.Escape)) {
		
			// Loads the scene by name. The "modeSelection" scene has to be in the build's scene
			// list for this call to find it.
			Application.LoadLevel("modeSelection");
			
		}
	}
}
