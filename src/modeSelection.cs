/*
 * Draws three fixed text areas labelled Kite, String and Trail plus a Back button. The returned
 * text is discarded, so any edits are redrawn as the fixed labels.
 */
using System;
using UnityEngine;

[Serializable]
public class modeSelection : MonoBehaviour
{
	public virtual void OnGUI()
	{
		GUI.TextArea(new Rect(100f, 100f, 100f, 100f), "Kite");
		
		GUI.TextArea(new Rect(300f, 100f, 100f, 100f), "String");
		
        GUI.TextArea(new Rect(500f, 100f, 100f, 100f), "Trail");

        GUI.Button(new Rect(100f, 400f, 100f, 100f), "Back");
	}

	public virtual void Main()
	{
	}
}
