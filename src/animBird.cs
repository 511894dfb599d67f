using UnityEngine;

[System.Serializable]
public class animBird : MonoBehaviour
{
		public virtual void  Start ()
	{
	}
	
	// Update is called once per frame
	public virtual void  Update ()
	{
		// Called every frame so the "flyNow" clip is kept playing.
		animation.Play("flyNow");
	}
	public virtual void  Main ()
	{
	}
}
