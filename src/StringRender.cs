using UnityEngine;

/// <summary>
/// Redraws a two-point line from origin to destination every frame, so it follows both as they
/// move.
/// </summary>
public class StringRender : MonoBehaviour 
{
	LineRenderer linerender;
	public Transform origin;
	public Transform destination;
	public Color c1 = Color.white;
	public Color c2 = Color.white;
	
	public void Start () 
	{
		// The line's material is made once; a new one each frame would pile up.
		linerender = (LineRenderer)gameObject.GetComponent(typeof(LineRenderer));
		linerender.material = new Material (Shader.Find ("Particles/Additive"));
	}
	
	public void Update()
	{
		// Requires a LineRenderer on this object; index 1 is the destination end.
		linerender = (LineRenderer)gameObject.GetComponent(typeof(LineRenderer));	
		linerender.SetPosition (0, origin.position);		
		linerender.SetPosition (1, destination.position);	
	
		linerender.SetColors (c1,c2);
	}
}
