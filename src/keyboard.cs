/*
 * Builds a name in the attached GUIText from typed keys: backspace deletes, Enter or Return logs
 * the name, and any other character is appended.
 */
using UnityEngine;
	
public class keyboard : MonoBehaviour {
	void Update(){
		foreach(var c in Input.inputString){
			if (c == "\b"[0]){
				// Guards backspace on empty text, where Substring would get a length of -1.
				if (guiText.text.Length != 0){
					guiText.text = guiText.text.Substring(0, guiText.text.Length - 1);
				}
			}
			else if (c == "\n"[0] || c == "\r"[0])print("User entered his name: " + guiText.text);
			
			else{
				guiText.text += c;
			}
		}	
	}	
}
