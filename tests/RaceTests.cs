/*
 * Drives the race scenes through the host by loading levels, stepping frames, clicking screen
 * points and moving coins onto kites. It then checks which scene is loaded, which labels are
 * drawn, the scores, and the PlayerPrefs values that were written. Prefs set with the pref command
 * before a load are what the scene reads when it starts. Engine.prefs.ContainsKey tells a key that
 * was never written apart from one written as 0, which Pref alone cannot do.
 */
using UnityEngine;
using Xunit;

/// <summary>Race selection, the kite race against the coin-finding enemy, betting and the bet race.</summary>
public class RaceTests : GameTest
{
	/// <summary>Puts the level's coins onto the kites in turn, so that each kite picks up its share in the next frame.</summary>
	static void DealCoins (params string[] kites)
	{
		// Coins are dealt round robin, so 20 coins between two kites give each kite 10, and one
		// kite alone gets all 20.
		GameObject[] coins = GameObject.FindGameObjectsWithTag ("Coin");
		for (int i = 0; i < coins.Length; i++)
			coins[i].transform.position = At (kites[i % kites.Length]);
	}

	/// <summary>
	/// GetInt returns 0 for a missing key.
	/// </summary>
	static int Pref (string key) { return PlayerPrefs.GetInt (key); }

	[Fact]
	public void RaceSelectionOpensOnlyUnlockedLevelsOnThreePagesAndLoadsTheChosenOne ()
	{
		Run ("pref TutComplete 1", "pref Unlocked2 1", "load modeSelection", "frames 25", "click 1000 300", "frames 2");
		Assert.Equal ("kiteRaceSelectionScreen", Level);
		// Levels 1 and 2 are unlocked and level 3 is shown as locked (krsh), so clicking it writes
		// no LevelSelected.
		Assert.True (Drew ("krs1") && Drew ("krs2") && Drew ("krsh3"));
		Run ("click 550 150");
		Assert.Equal ("kiteRaceSelectionScreen", Level);
		Assert.False (Engine.prefs.ContainsKey ("LevelSelected"));
		// Three clicks on next reach the later pages, and three clicks on back return to the first
		// page before level 2 is chosen.
		Run ("click 950 350", "click 950 350", "click 950 350");
		Assert.True (Drew ("krsh17") && Drew ("krsh24"));
		Run ("click 150 350", "click 150 350", "click 150 350", "click 350 150");
		Assert.Equal (2, Pref ("LevelSelected"));
		Assert.Equal ("2kr", Level);
	}

	[Fact]
	public void RaceSelectionOpensOnTheSavedPageAndBackSavesPageOne ()
	{
		Run ("pref MenuOn 2", "pref Unlocked9 1", "load kiteRaceSelectionScreen", "frames 1");
		// A MenuOn of 2 opens the page with level 9 unlocked and level 10 locked.
		Assert.True (Drew ("krs9") && Drew ("krsh10"));
		Run ("click 65 630");
		Assert.Equal (1, Pref ("MenuOn"));
		Assert.Equal ("modeSelection", Level);
	}

	[Fact]
	public void CountdownHoldsBothKitesUntilFrame160ThenTheEnemyTakesTheCoinsAndThePlayerLoses ()
	{
		Run ("pref LevelSelected 1", "pref Coins 50", "load 1kr", "frames 159");
		Assert.True (Drew ("Go!"));
		// Up to frame 159 both kites are held at their start, and they move from frame 160 on.
		Assert.Equal (new Vector3 (-3, -12, 0), At ("KitePlayer"));
		Assert.Equal (new Vector3 (3, -12, 0), At ("KiteEnemy"));
		Run ("frames 1");
		Assert.NotEqual (new Vector3 (-3, -12, 0), At ("KitePlayer"));
		Assert.NotEqual (new Vector3 (3, -12, 0), At ("KiteEnemy"));
		Run ("frames 2400");
		int enemy = Get<EnemyCoinFinder> ("KiteEnemy").enemy_score, player = Get<Control> ("KitePlayer").player_score;
		// The 20 coins are split between the two kites, and with the enemy ahead the player loses,
		// so no coins are banked and nothing is unlocked.
		Assert.Equal (20, enemy + player);
		Assert.True (enemy > player);
		Assert.Empty (GameObject.FindGameObjectsWithTag ("Coin"));
		Assert.True (Drew ("You lose!"));
		Assert.Equal (50, Pref ("Coins"));
		Assert.False (Engine.prefs.ContainsKey ("Unlocked2") || Engine.prefs.ContainsKey ("MenuOn"));
		Assert.DoesNotContain ("no receiver", errors.ToString ());
	}

	[Fact]
	public void WonRaceShowsYouWinBanksTheCoinsUnlocksTheNextLevelAndOpensItsPage ()
	{
		Run ("pref LevelSelected 8", "pref Coins 50", "load 8kr", "frames 1");
		DealCoins ("KitePlayer");
		Run ("frames 1");
		// All 20 coins go to the player in one frame.
		Assert.Equal (20, Get<RaceResult> ("KitePlayer").player_score);
		Run ("frames 256");
		// The coins are banked one frame after these 256, which takes 50 + 20 to 70. The same step
		// writes Unlocked9 and MenuOn 2, the page of the next level.
		Assert.Equal (50, Pref ("Coins"));
		Run ("frames 1");
		Assert.True (Drew ("You win!"));
		Assert.Equal (70, Pref ("Coins"));
		Assert.Equal (1, Pref ("Unlocked9"));
		Assert.Equal (2, Pref ("MenuOn"));
		Assert.DoesNotContain ("no receiver", errors.ToString ());
		Run ("frames 30");
		// 30 frames later the total is still 70, so the coins are banked only once.
		Assert.Equal (70, Pref ("Coins"));
		Run ("click 700 600", "frames 1");
		Assert.Equal ("kiteRaceSelectionScreen", Level);
		Assert.True (Drew ("krs9"));
	}

	[Fact]
	public void TiedRaceIsALossThatWritesNothing ()
	{
		Run ("pref LevelSelected 3", "pref Coins 50", "load 3kr", "frames 1");
		DealCoins ("KitePlayer", "KiteEnemy");
		Run ("frames 300");
		// A tie of 10 against 10 counts as a loss and writes no coins, unlock or page.
		Assert.Equal (10, Get<EnemyCoinFinder> ("KiteEnemy").enemy_score);
		Assert.True (Drew ("You lose!"));
		Assert.Equal (50, Pref ("Coins"));
		Assert.False (Engine.prefs.ContainsKey ("Unlocked4") || Engine.prefs.ContainsKey ("MenuOn"));
	}

	[Fact]
	public void PausingTheRaceHoldsBothKitesAndResumingFreesThem ()
	{
		// The click at 100,50 pauses the race and the click at 575,275 resumes it.
		Run ("load 1kr", "frames 170", "click 100 50");
		Vector3 enemy = At ("KiteEnemy"), player = At ("KitePlayer");
		Run ("frames 30");
		Assert.Equal (enemy, At ("KiteEnemy"));
		Assert.Equal (player, At ("KitePlayer"));
		Run ("click 575 275", "frames 5");
		Assert.NotEqual (enemy, At ("KiteEnemy"));
		Assert.NotEqual (player, At ("KitePlayer"));
	}

	[Fact]
	public void BetStaysWithin10AndCoinsGoesAllInAndChoosingAKiteSavesIt ()
	{
		Run ("pref TutComplete 1", "pref Coins 50", "load modeSelection", "frames 25", "click 650 300", "frames 1");
		Assert.Equal ("SelectBet", Level);
		// A bet cannot fall below 10. The click at 680,330 adds one, a long hold stops at the 50
		// coins, and the click at 700,450 (all in) also gives 50.
		Run ("click 780 330", "press 550 350 3");
		Assert.Equal (10, Get<selectToBet> ("selectToBet").Bet);
		Run ("click 680 330");
		Assert.Equal (11, Get<selectToBet> ("selectToBet").Bet);
		Run ("press 450 350 60");
		Assert.Equal (50, Get<selectToBet> ("selectToBet").Bet);
		Run ("press 550 350 25", "click 700 450");
		Assert.Equal (50, Get<selectToBet> ("selectToBet").Bet);
		// Choosing kite 2 at 1100,300 saves the bet and loads the race.
		Run ("click 1100 300");
		Assert.Equal ("EnemyAIscene", Level);
		Assert.Equal (1, Pref ("TotalBets"));
		Assert.Equal (2, Pref ("BetOn"));
		Assert.Equal (50, Pref ("MyBet"));
	}

	[Fact]
	public void With10CoinsAllInAndChoosingAKiteDoNothing ()
	{
		// With only 10 coins, adding, all in and both kite choices leave the bet at 10 and save
		// nothing.
		Run ("pref Coins 10", "load SelectBet", "frames 1", "click 680 330", "click 700 450", "click 200 300", "click 1100 300");
		Assert.Equal (10, Get<selectToBet> ("selectToBet").Bet);
		Assert.Equal ("SelectBet", Level);
		Assert.False (Engine.prefs.ContainsKey ("TotalBets") || Engine.prefs.ContainsKey ("BetOn"));
	}

	[Fact]
	public void BetRaceCountsTheWinnerAndSettlesAWonThenALostBet ()
	{
		Run ("pref Coins 50", "load SelectBet", "frames 1", "click 200 300", "frames 400");
		Assert.True (Get<EnemyAI> ("KiteA").gameOver);
		Assert.True (Pref ("A") > Pref ("B"));
		Assert.Equal (1, Pref ("Awins"));
		// The won bet of 10 takes Coins from 50 to 60. The click at 575,625 and the next frame
		// show 1 bet won out of 1.
		Assert.Equal (60, Pref ("Coins"));
		Assert.Equal (1, Pref ("BetsWon"));
		Assert.True (Drew (" You win:  10 coins"));
		Run ("click 575 625", "frames 1");
		Assert.True (Drew ("1/1"));
		// A second race, after clicking 1100,300 for kite B, is won by A again, so the bet of 10
		// is lost and Coins falls back to 50.
		Run ("click 1100 300", "frames 400");
		Assert.True (Pref ("A") > Pref ("B"));
		Assert.Equal (2, Pref ("Awins"));
		Assert.Equal (0, Pref ("Bwins"));
		Assert.Equal (50, Pref ("Coins"));
		Assert.Equal (1, Pref ("BetsWon"));
		Assert.True (Drew (" You lost:  10 coins"));
		// Kite A made before kite B, with B's score of the last race still stored: A's one coin beats none and loses to two.
		foreach (int b in new[] { 0, 2 }) {
			Run ("new");
			foreach (string kite in new[] { "KiteA", "KiteB" }) {
				foreach (string part in new[] { kite == "KiteA" ? "EnemyAI" : "EnemyAI2Script", "Rigidbody", "SphereCollider" })
					Run ("add " + kite + " " + part);
				Run ("set " + kite + " mycam \"Main Camera\"", "set " + kite + " c1 \"Main Camera\"");
			}
			// There are b + 1 coins: the first b go to KiteB and the last one to KiteA, so b = 0
			// scores 1 to 0 and b = 2 scores 1 to 2.
			for (int i = 0; i <= b; i++)
				Run ("add coin" + i + " SphereCollider", "set coin" + i + " tag Coin", "set coin" + i + " isTrigger true");
			Run ("frames 1");
			for (int i = 0; i <= b; i++)
				Run ("move coin" + i + (i < b ? " KiteB" : " KiteA"));
			Run ("frames 2");
		}
		// The two built races add one A win and one B win and leave Coins at 50.
		Assert.Equal (new[] { 3, 1, 50 }, new[] { Pref ("Awins"), Pref ("Bwins"), Pref ("Coins") });
	}

	[Fact]
	public void TiedBetRaceChangesNoCoinsWinsOrBets ()
	{
		Run ("pref Coins 50", "pref BetOn 1", "pref MyBet 10", "load EnemyAIscene", "frames 1");
		DealCoins ("KiteA", "KiteB");
		Run ("frames 2");
		Assert.True (Get<EnemyAI> ("KiteA").gameOver);
		// 20 coins dealt between A and B give 10 each, and the tied race writes no wins, coins or
		// bets won.
		Assert.Equal (10, Pref ("A"));
		Assert.Equal (10, Pref ("B"));
		Assert.Equal (50, Pref ("Coins"));
		Assert.False (Engine.prefs.ContainsKey ("Awins") || Engine.prefs.ContainsKey ("Bwins") || Engine.prefs.ContainsKey ("BetsWon"));
	}
}
