using UnityEngine;

/// <summary>
/// Receives both kites' scores in a race and stores the result under "WOL", which Control reads once the coins
/// are gone.
/// </summary>
[System.Serializable]
public class RaceResult : MonoBehaviour {
	public int player_score ;
	
	public virtual void DisplayPlayerScore ( int score ) {
		player_score = score ;
	}
	
	public virtual void DisplayEnemyScore ( int enemy_score ) {
		// The player wins only with more coins than the enemy; a tie is a loss.
		if ( player_score > enemy_score )
		PlayerPrefs.SetString ( "WOL" , "You win!" ) ;
		else
		PlayerPrefs.SetString ( "WOL" , "You lose!" ) ;
	}
}
