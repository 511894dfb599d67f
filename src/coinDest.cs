using UnityEngine;

public class coinDest : MonoBehaviour {

	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () 
	{
		// One N key press destroys every object carrying this script on that frame.
		if (Input.GetKeyDown("n"))
			
			Destroy(this.gameObject);
	}
	/// <summary>
	/// Removes the whole object this script is on.
	/// </summary>
	public void Destruct()
	{
		Destroy (gameObject);
	}
}
