/*
 * Shows a background for ten Update frames, then loads Movement; the equality test fires only
 * once.
 */
using UnityEngine;

public class LoadMove : MonoBehaviour
{
	public Texture bg;
	void OnGUI()
	{
		GUI.DrawTexture(new Rect(0,0,1280,800),bg);
	}
	public int purposeWait=0;
	void Update () 
	{
		purposeWait++;
		if (purposeWait == 10)
		Application.LoadLevel("Movement");
	}
}
