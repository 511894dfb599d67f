/*
 * Share popup that offers a one-time 100-coin reward for each of three social links and shows the
 * coin total beside a coin icon. Per-link flags F, T and Y are kept in PlayerPrefs, so each reward
 * is granted once across sessions. The coin total is read in Start; when a reward is paid, the
 * in-memory value and PlayerPrefs are updated together.
 */
using UnityEngine;

public class ShareButtonScript : MonoBehaviour
{	
	public bool isPopupOpen = false;
	
	public GUIStyle myStyle;
	public GUIStyle myStyle2;
	
	public Texture ButtonShareScore;
	public Texture ButtonYoutube;
	public Texture ButtonTwitter;
	public Texture ButtonFacebook;
	public AudioClip buttonClick;

	/// <summary>
	/// For each flag, 0 means the reward for that link is still unclaimed and 1 means it has been
	/// paid.
	/// </summary>
	public int fbClick;
	public int twClick;
	public int yoClick;

	public Texture cText;

	public int gCoins;
	public int totalCoins;
	
	void Start()
	{
		fbClick = PlayerPrefs.GetInt("F", 0);
		twClick = PlayerPrefs.GetInt("T", 0);
		yoClick = PlayerPrefs.GetInt("Y", 0);

		gCoins = PlayerPrefs.GetInt ("Coins",0);
		// Writing the value back stores 0 under Coins when no key existed yet, so later reads find
		// it.
		PlayerPrefs.SetInt ("Coins", gCoins);
	}
	
	void OnGUI()
	{
		if(GUI.Button(new Rect(1115,15,100,100),ButtonShareScore,myStyle))
		{
			AudioSource.PlayClipAtPoint (buttonClick, Camera.main.transform.position);
			isPopupOpen = !isPopupOpen;
		}		


		GUI.DrawTexture (new Rect (900, 500, 50, 50), cText);
		GUI.Label (new Rect(970,500,50,50),":"+gCoins,myStyle2);
		if(isPopupOpen == true)
		{
			// The prompt for a link is shown only while its reward is unclaimed.
			if(fbClick == 0){
				GUI.Label (new Rect(800,100,100,100),"Like our fb page to get 100 coins",myStyle);}
			if(twClick == 0){
				GUI.Label (new Rect(800,125,100,100),"Follow our twitter profile to get 100 coins",myStyle);}
			if(yoClick == 0){
				GUI.Label (new Rect(800,150,100,100),"Subscribe to our YouTube channel and get 100 coins",myStyle);}

			if(GUI.Button(new Rect(1000,27,100,75),ButtonYoutube,myStyle))
			{	
				Application.OpenURL("http://www.youtube.com/user/ExampleStudioChannel");				
				if (yoClick == 0){
					// Adds to the cached gCoins rather than re-reading PlayerPrefs: 250 becomes
					// 350, written to both.
					totalCoins = 100+gCoins;
					PlayerPrefs.SetInt ("Coins", totalCoins);
					gCoins = totalCoins;}
				// The flag is written on every press, but coins are added only on the first.
				PlayerPrefs.SetInt ("Y", 1);
				yoClick = 1;
				
			}
			if(GUI.Button(new Rect(900,27,100,75),ButtonTwitter,myStyle))
			{
				Application.OpenURL("https://twitter.com/ExampleStudio");
				if (twClick == 0){
					totalCoins = 100+gCoins;
					PlayerPrefs.SetInt ("Coins", totalCoins);
					gCoins = totalCoins;}
				PlayerPrefs.SetInt ("T", 1);
				twClick = 1;
			}
			if(GUI.Button(new Rect(800,27,100,75),ButtonFacebook,myStyle))
			{
				Application.OpenURL("https://www.facebook.com/ExampleStudioGame");				
				if (fbClick == 0){
					totalCoins = 100+gCoins;
					PlayerPrefs.SetInt ("Coins", totalCoins);
					gCoins = totalCoins;}
				PlayerPrefs.SetInt ("F", 1);
				fbClick = 1;
			}
		}
	}
}
