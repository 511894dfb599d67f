/*
 * Loads "AndheriTimeCoins" as soon as it starts, and covers the screen with the LoadText texture
 * until the switch happens.
 */
using UnityEngine;

[System.Serializable]
public class LoadCoinChallenge : MonoBehaviour {
	
	public Texture LoadText ;
	public virtual void Start () {
		Application.LoadLevel ( "AndheriTimeCoins" ) ;
	}
	
	public virtual void OnGUI () {
		GUI.DrawTexture(new Rect(0 ,0 ,1280  , 800 ), LoadText);
	}
	
	public virtual void Main() {
	}
	
}
