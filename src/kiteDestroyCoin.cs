/*
 * On any physics collision, whatever was hit, sends "React" to the GameObject found under the name
 * "coins".
 */
using UnityEngine;

[System.Serializable]
public class kiteDestroyCoin : MonoBehaviour {
	public virtual void Start () {
	}
	
	public virtual void Update () {
	}
	
	public virtual void OnCollisionEnter ( Collision col  ) {
		GameObject.Find ( "coins" ).SendMessage( "React" ) ;
	}
	
	public virtual void Main() {
	}
	
}
