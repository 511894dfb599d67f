/*
 * Shows a loading backdrop with a label that slides right by one pixel per OnGUI call, up to x
 * 900, while Start requests the kiteRaceSelectionScreen scene.
 */
using UnityEngine;

[System.Serializable]
public class krs : MonoBehaviour
{
	public Texture ae;
	public GUIStyle h;
	public int pos;
	
	public virtual void  Start ()
	{
		pos=0;
		Application.LoadLevel("kiteRaceSelectionScreen");
	}
	
	public virtual void  OnGUI ()
	{
		if(pos<900)
		pos = pos+1;
		
		GUI.DrawTexture(new Rect(0, 0, 1280, 800), ae);
		
		GUI.Label(new Rect(pos,200,100,100),"Loading.... Please wait",h);
	}
	public virtual void  Main ()
	{
	}
}
