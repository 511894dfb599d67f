/*
 * Settings popup in the corner that starts the theme clip at the camera and toggles a row of
 * credits, options and volume buttons, each with a click sound. Muting sets the global
 * AudioListener volume to 0 and unmuting sets it back to 1. The mute state is not saved, so muted
 * starts false on every load.
 */
using UnityEngine;

public class SettingsButtonScript : MonoBehaviour
{	
	public bool isPopupOpen = false;
	public bool muted;

	public GUIStyle myStyle;


	public Texture ButtonSettings;
	public Texture ButtonCredits;
	public Texture ButtonCinematics;
	public Texture ButtonVolume;
	public Texture ButtonVolumeOff;

	public AudioClip kiteTheme;
	public AudioClip buttonClick;
	/// <summary>
	/// Lets at most one click sound play per OnGUI call; it is cleared at the end of every call.
	/// </summary>
	public bool hasPlayed;
	public Transform mycam;
	
	void Start()
	{
		muted=false;
		AudioSource.PlayClipAtPoint (kiteTheme, mycam.position);
		hasPlayed=false;
	}
	
	void OnGUI()
	{
		if(GUI.Button(new Rect(1115,580,150,150),ButtonSettings,myStyle))
		{
			if(!hasPlayed){
				AudioSource.PlayClipAtPoint (buttonClick, mycam.position);
				hasPlayed=true;
			}
			// Each press flips the popup, so a second press hides the row again.
			isPopupOpen = !isPopupOpen;
		}
		if(isPopupOpen == true)
		{
			if(GUI.Button(new Rect(1000,593,150,112),ButtonCredits,myStyle))
			{
				Application.LoadLevel("creds");
				if(!hasPlayed){
					AudioSource.PlayClipAtPoint (buttonClick, mycam.position);
					hasPlayed=true;
				}

			}
			if(GUI.Button(new Rect(850,593,150,112),ButtonCinematics,myStyle))
			{
				Application.LoadLevel("options");
				if(!hasPlayed){
					AudioSource.PlayClipAtPoint (buttonClick, mycam.position);
					hasPlayed=true;
				}
				
			}
			// Mute and unmute share one rectangle, and muted decides which texture is drawn there.
			// Flipping muted in the first branch makes the second branch draw the other texture in
			// the same call.
			if(muted == false)
			{
				if(GUI.Button(new Rect(700,593,150,112),ButtonVolume,myStyle))
				{
					if(!hasPlayed){
						AudioSource.PlayClipAtPoint (buttonClick, mycam.position);
						hasPlayed=true;
					}
					AudioListener.volume = 0;
					muted = true;
				}
			}
			if(muted == true)
			{
				if(GUI.Button(new Rect(700,593,150,112),ButtonVolumeOff,myStyle))
				{
					if(!hasPlayed){
						AudioSource.PlayClipAtPoint (buttonClick, mycam.position);
						hasPlayed=true;
					}
					AudioListener.volume = 1;
					muted = false;
				}
			}

		}
		// Cleared here so the next OnGUI call can play the click again.
		hasPlayed=false;
	}
}
