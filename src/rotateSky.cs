/*
 * Spins the object about the world up axis by controlDir degrees each frame, not scaled by frame
 * time.
 */
using UnityEngine;

[System.Serializable]
public class rotateSky : MonoBehaviour
{
	
	public float controlDir = 0.5f;
	public virtual void  Start ()
	{
	}
	
	public virtual void  Update ()
	{
		transform.Rotate(Vector3.up * controlDir, Space.World);
	}
	public virtual void  Main ()
	{
	}
}
