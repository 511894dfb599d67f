/*
 * Runs the betting screen. Start loads win counts, coins, bets won and total bets from
 * PlayerPrefs, and OnGUI draws them and adjusts Bet. Picking kite A or B saves the new bet count,
 * the chosen kite code and the stake to PlayerPrefs, then loads EnemyAIscene. Back or Escape loads
 * modeSelection.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class selectToBet : MonoBehaviour
{
	public Texture bg;

	public GUIStyle myStyle;

	public GUIStyle myStyle2;

	public GUIStyle myStyle3;

	public Texture back;

	public Texture kiteA;

	public Texture kiteB;

	public int AWins;

	public int BWins;

	public int Bet;

	public Texture incBet;

	public Texture decBet;

	public Texture incFBet;

	public Texture decFBet;

	public int coins;

	public int kABet;

	public int kBBet;

	public int bWon;

	public Texture cTexture;

	public int totalBets;

	public Texture allin;

	public AudioClip betClick;

	public Transform mycam;

    // INPUT TOTAL WINS
	public virtual void Start()
	{
		AWins = PlayerPrefs.GetInt("Awins", 0);
		BWins = PlayerPrefs.GetInt("Bwins", 0);
		Bet = 10;
		coins = PlayerPrefs.GetInt("Coins", 0);
		bWon = PlayerPrefs.GetInt("BetsWon", 0);
		// These codes are what BetOn stores: 1 for kite A, 2 for kite B.
		kABet = 1;
		kBBet = 2;
        // SETS COLOUR OF CERTAIN TEXT
		myStyle.normal.textColor = Color.white;
		myStyle3.normal.textColor = Color.white;
		totalBets = PlayerPrefs.GetInt("TotalBets", 0);
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
        // SHOWS BACKGROUND
		GUI.DrawTexture(new Rect(0f, 0f, 1280f, 800f), bg);

        // PLACE BET TEXT
		GUI.Label(new Rect(580f, 240f, 100f, 100f), string.Empty + Bet, myStyle2);

        // SHOW COINS
        GUI.DrawTexture(new Rect(450f, 100f, 75f, 75f), cTexture);

		GUI.Label(new Rect(530f, 110f, 200f, 50f), ": " + coins, myStyle3);

        // BETS WON OUT OF TOTAL BETS
		GUI.Label(new Rect(650f, 20f, 200f, 50f), string.Empty + bWon + "/" + totalBets, myStyle);

        // KITE A AND KITE B WINS
		GUI.Label(new Rect(120f, 540f, 250f, 50f), string.Empty + AWins, myStyle);

		GUI.Label(new Rect(1075f, 500f, 250f, 50f), string.Empty + BWins, myStyle);

        // WHEN BUTTON ALLIN IS PRESSED
		if (GUI.Button(new Rect(650f, 400f, 100f, 100f), allin, myStyle2))
		{
			AudioSource.PlayClipAtPoint(betClick, mycam.position);
            // All-in only applies with more than 10 coins; otherwise Bet is left unchanged.
            if (coins > 10)
                Bet = coins;
		}
        // WHEN BUTTON (+) IS PRESSED ONCE
		if (GUI.Button(new Rect(650f, 300f, 75f, 75f), incBet, myStyle2))
		{
			Bet++;
			AudioSource.PlayClipAtPoint(betClick, mycam.position);
            // The cap at coins comes first, then the reset to 10 when coins is zero or less. With
            // 5 coins and Bet 10, + gives 11 then 5, so Bet can fall under 10.
            if (Bet > coins)
                Bet = coins;
            if (coins <= 0)
                Bet = 10;
        }
        // WHEN BUTTON (-) IS PRESSED ONCE
		if (GUI.Button(new Rect(750f, 300f, 75f, 75f), decBet, myStyle2))
		{
			AudioSource.PlayClipAtPoint(betClick, mycam.position);
            Bet -= 1;
            // Decreases stop at 10, and the coins check then handles an empty purse.
            if (Bet < 10)
                Bet = 10;
            if (coins <= 0)
                Bet = 10;
        }
        // WHEN BUTTON (+) IS PRESSED REPETITIVELY
		if (GUI.RepeatButton(new Rect(400f, 300f, 100f, 100f), incFBet, myStyle2))
		{
			// This fires on every GUI pass while held, playing the click and changing Bet by one
			// each pass.
			AudioSource.PlayClipAtPoint(betClick, mycam.position);
			Bet++;
            if (Bet > coins)
                Bet = coins;
            if (coins <= 0)
                Bet = 10;
        }
        // WHEN BUTTON (-) IS PRESSED REPETITIVELY
		if (GUI.RepeatButton(new Rect(500f, 300f, 100f, 100f), decFBet, myStyle2))
		{
			AudioSource.PlayClipAtPoint(betClick, mycam.position);
            Bet -= 1;
            if (Bet < 10)
                Bet = 10;
            if (coins <= 0)
                Bet = 10;
        }
        // WHEN KITE A IS PRESSED
		if (GUI.Button(new Rect(100f, 200f, 200f, 200f), kiteA, myStyle2) && coins > 10)
		{
			// GUI.Button runs before the coin test, so the button is drawn even at 10 coins or
			// fewer but does nothing then. TotalBets is written as the count loaded in Start plus
			// one.
			PlayerPrefs.SetInt("TotalBets", totalBets + 1);
			PlayerPrefs.SetInt("BetOn", kABet);
			PlayerPrefs.SetInt("MyBet", Bet);
			Application.LoadLevel("EnemyAIscene");
		}
        // WHEN KITE B IS PRESSED
		if (GUI.Button(new Rect(1000f, 200f, 200f, 200f), kiteB, myStyle2) && coins > 10)
		{
			PlayerPrefs.SetInt("TotalBets", totalBets + 1);
			PlayerPrefs.SetInt("BetOn", kBBet);
			PlayerPrefs.SetInt("MyBet", Bet);
			Application.LoadLevel("EnemyAIscene");
		}
        // WHEN BACK IS PRESSED
		if (GUI.Button(new Rect(15f, 580f, 100f, 100f), back, myStyle2) || Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("modeSelection");
		}
	}

	public virtual void Main()
	{
	}
}
