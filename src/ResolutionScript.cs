using UnityEngine;

public class ResolutionScript : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
        // The fixed 1280x800 full screen matches the sizes used by the hard-coded GUI rects.
        Screen.SetResolution (1280, 800, true);     
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
