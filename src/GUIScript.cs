/*
 * Draws a small test box with two buttons, each printing its own message to the console when
 * clicked.
 */
using System;
using UnityEngine;

[Serializable]
public class GUIScript : MonoBehaviour
{
	public virtual void OnGUI()
	{
		GUI.Box(new Rect(10f, 10f, 100f, 90f), "Button Test");
		if (GUI.Button(new Rect(20f, 40f, 80f, 20f), "Button1"))
		{
			print("This works");
		}
		if (GUI.Button(new Rect(20f, 70f, 80f, 20f), "Button2"))
		{
			print("Even this works! :O ");
		}
	}

	public virtual void Main()
	{
	}
}
