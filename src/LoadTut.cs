using UnityEngine;

public class LoadTut : MonoBehaviour
{
	public Texture bg;
	void OnGUI()
	{
		GUI.DrawTexture(new Rect(0,0,1280,800),bg);
	}
	public int purposeWait=0;
	// Update is called once per frame
	void Update () 
	{
		purposeWait++;
		// The scene load fires only on the tenth frame, so the background texture gets a few
		// frames on screen first.
		if (purposeWait == 10)
		Application.LoadLevel("Tutorial");
	}
}
