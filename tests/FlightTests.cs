/*
 * Plays each flight mode as a user would. The campaign screen is clicked, the loading level is
 * waited out, and the kite's speed is set to 0 so it stays put. Coins and birds are then brought
 * to the kite, or the kite to them, by host move commands. The assertions read the kite script's
 * counters, the Coins pref, which objects are gone, active or drawn, and the level that the end
 * screen's buttons load. Coins are named by phase and x position, and birds by phase and index.
 */
using UnityEngine;
using Xunit;

/// <summary>The five flight modes, reached from the campaign screen through their loading levels.</summary>
public class FlightTests : GameTest
{
	/// <summary>Clicks the campaign button at (x, y) once the buttons have slid in, then waits out the loading screen.</summary>
	static void FromCampaign (int x, int y)
	{
		// The 25 frames let the campaign buttons finish sliding in, and the 11 frames cover the
		// loading level, which loads its target on the tenth frame.
		Run ("load Scene3", "frames 25", "click " + x + " " + y, "frames 11");
	}

	/// <summary>Moves each coin of the phase onto the kite, one at a time, for the engine's contact to count it.</summary>
	static void Coins (int phase)
	{
		// x takes the values -100, -80, up to 80, which is ten coins per phase. At two frames
		// each, a phase takes 20 frames.
		for (int x = -100; x <= 80; x += 20)
			Run ("move \"coin " + phase + " " + x + "\" \"kite player\"", "frames 2");
	}

	/// <summary>
	/// Moves the kite onto the bird rather than the bird onto the kite, then gives two frames for
	/// the hit to register.
	/// </summary>
	static void Hit (string bird) { Run ("move \"kite player\" \"" + bird + "\"", "frames 2"); }
	static T Kite<T> () where T : Component { return Get<T> ("kite player"); }
	static bool Active (string obj) { return Host.Named (obj).active; }
	/// <summary>
	/// Gone means the engine no longer holds an object of that name, as after a Destroy has run at
	/// frame end. Active is false if the object or any of its parents is inactive.
	/// </summary>
	static bool Gone (string obj) { return Engine.Named (obj) == null; }
	/// <summary>
	/// The z Euler angle lies in 0..360, so a small roll to the other side reads 355 or 345, not -5
	/// or -15.
	/// </summary>
	static float Roll { get { return Host.Named ("kite player").transform.rotation.eulerAngles.z; } }

	[Fact]
	public void TutorialGivesTenCoinsAndLeadsThroughThreePhasesToModeSelection ()
	{
		Run ("pref Coins 5");
		FromCampaign (550, 350);
		Assert.Equal ("Tutorial", Level);
		// Coins start at 5 and read 15 once the tutorial has loaded, which is its ten coins.
		Assert.Equal (15, PlayerPrefs.GetInt ("Coins"));
		Assert.Equal (1, PlayerPrefs.GetInt ("TutComplete"));
		Assert.True (Drew ("tutWelcome"));
		Assert.False (Drew ("pauseBG"));
		Run ("click 640 400", "click 640 400", "key escape");
		Assert.True (Drew ("pauseBG"));
		Run ("click 575 275", "set \"kite player\" speed 0");
		Coins (1);
		KiteTutorial kite = Kite<KiteTutorial> ();
		Assert.True (Drew ("tutDtb") && Gone ("coins") && Active ("coins2") && Active ("birds2"));
		Assert.Equal (250, kite.phRad);
		Assert.False (kite.notPaused);
		Run ("click 640 400");
		Hit ("bird 2 0");
		Assert.Equal (1, kite.sbkilled);
		Coins (2);
		Assert.True (Drew ("tutAtb") && Active ("coins3") && Active ("birds3"));
		Assert.False (Active ("birds2"));
		Assert.Equal (300, kite.phRad);
		Run ("click 640 400");
		Coins (3);
		Assert.True (Drew ("tutGE"));
		Run ("click 640 400");
		Assert.Equal ("modeSelection", Level);
		Assert.Equal (15, PlayerPrefs.GetInt ("Coins"));
	}

	[Fact]
	public void MovementWidensTheRadiusAtTenAndTwentyAndBanksThirtyCoins ()
	{
		FromCampaign (200, 250);
		// The pref is set to 5 after the level loads, so the thirty coins banked at the end make
		// 35.
		Run ("set \"kite player\" speed 0", "pref Coins 5");
		KiteMovementForCollision kite = Kite<KiteMovementForCollision> ();
		Coins (1);
		Assert.True (Gone ("coins") && Active ("coins2"));
		Assert.False (Active ("coins3"));
		Run ("frames 40");
		// After 40 frames, the kite's distance from the vertical axis sits at the widened radius
		// of 250, give or take 1.5.
		Assert.InRange (new Vector3 (At ("kite player").x, 0, At ("kite player").z).magnitude, 248.5f, 251.5f);
		Coins (2);
		Assert.True (Gone ("coins2") && Active ("coins3"));
		Assert.Equal (300, kite.phRad);
		Coins (3);
		Assert.True (kite.gameOver && Drew ("ge"));
		Assert.Equal (35, PlayerPrefs.GetInt ("Coins"));
		Run ("click 600 500");
		Assert.Equal ("MovementLoad", Level);
	}

	[Fact]
	public void SaveTheBirdCountsEachBirdHitAndEndsOnTheThird ()
	{
		FromCampaign (850, 250);
		Run ("set \"kite player\" speed 0", "pref Coins 7");
		KiteSaveBird kite = Kite<KiteSaveBird> ();
		Hit ("bird 1 0");
		Assert.True (Gone ("bird 1 0") && Drew (": 1/3"));
		Coins (1);
		Assert.False (Active ("birds1"));
		Assert.True (Active ("birds2"));
		Hit ("bird 2 0");
		Assert.False (kite.gameOver);
		Hit ("bird 2 1");
		Assert.Equal (3, kite.sbkilled);
		Assert.True (kite.gameOver && Drew ("ge"));
		// The bank goes from 7 to 17 after the third bird. The next test plays all three coin
		// phases and reaches 7 plus thirty, which is 37.
		Assert.Equal (17, PlayerPrefs.GetInt ("Coins"));
		Run ("click 600 500");
		Assert.Equal ("SaveTheBirdLoad", Level);
	}

	[Fact]
	public void SaveTheBirdBanksThirtyCoinsOnceAndTheKiteStopsUnderTheEndScreen ()
	{
		FromCampaign (850, 250);
		Run ("set \"kite player\" speed 0", "pref Coins 7");
		KiteSaveBird kite = Kite<KiteSaveBird> ();
		Hit ("bird 1 0");
		Coins (1);
		Hit ("bird 2 0");
		Coins (2);
		Coins (3);
		Assert.True (kite.gameOver && Drew ("ge"));
		Assert.Equal (37, PlayerPrefs.GetInt ("Coins"));
		// A third-set bird at the kite's height orbits into it while the end screen is up.
		Run ("set \"kite player\" speed 100", "move \"kite player\" 0 110 300", "move \"bird 3 0\" 0 110 0", "frames 900");
		// Even at speed 100 and after 900 frames, the kite stays where it was moved, and neither a
		// fourth hit nor extra coins are counted.
		Assert.Equal (new Vector3 (0, 110, 300), At ("kite player"));
		Assert.Equal (3, kite.sbkilled);
		Assert.Equal (37, PlayerPrefs.GetInt ("Coins"));
		Run ("click 600 650");
		Assert.Equal ("Scene3", Level);
	}

	[Fact]
	public void ScareTheBirdChangesPhaseAtThreeAndSevenRaisesTheMultiplierAndEndsAtTen ()
	{
		FromCampaign (250, 550);
		Run ("set \"kite player\" speed 0", "pref Coins 7");
		KiteScareBird kite = Kite<KiteScareBird> ();
		foreach (string bird in new[] { "1 0", "1 1", "1 2" })
			Hit ("bird " + bird);
		Assert.Equal (2, kite.multiplier);
		Assert.Equal (250, kite.phRad);
		Assert.True (Gone ("coins") && Active ("birds2") && Drew (": 3/7"));
		Run ("move \"coin 2 0\" \"kite player\"", "frames 2");
		// One coin taken at multiplier 2 adds 2 to coincollect.
		Assert.Equal (2, kite.coincollect);
		foreach (string bird in new[] { "2 0", "2 1", "2 2", "2 3" })
			Hit ("bird " + bird);
		Assert.Equal (3, kite.multiplier);
		Assert.True (Active ("birds3") && Drew (": 7/10"));
		foreach (string bird in new[] { "3 0", "3 1", "3 2" })
			Hit ("bird " + bird);
		Assert.Equal (10, kite.scbkilled);
		Assert.True (kite.gameOver);
		Assert.Equal (9, PlayerPrefs.GetInt ("Coins"));
	}

	[Fact]
	public void CoinRushEndsFiveWholeSecondsAfterTheLastCoinAndBanksIt ()
	{
		FromCampaign (850, 550);
		Assert.Equal ("AndheriTimeCoins", Level);
		Run ("set \"kite player\" speed 0", "pref Coins 7", "move \"coin 1 0\" \"kite player\"", "frames 240");
		KiteTimeCoins kite = Kite<KiteTimeCoins> ();
		// With the coin taken, 240 frames leave the counter at 4 and nothing banked. 60 more
		// frames bank the one coin, taking 7 to 8, and the end screen is up 120 frames after that.
		Assert.Equal (4, kite.counter);
		Assert.Equal (7, PlayerPrefs.GetInt ("Coins"));
		Run ("frames 60");
		Assert.Equal (8, PlayerPrefs.GetInt ("Coins"));
		Assert.False (kite.timeUpFlag);
		Run ("frames 120");
		Assert.True (kite.gameOver && Drew ("ge"));
		Run ("click 600 500");
		Assert.Equal ("LoadCoin", Level);
	}

	[Fact]
	public void CoinRushBanksARunOnceWhetherItEndsInADiveOrAtThirtyCoins ()
	{
		FromCampaign (850, 550);
		Run ("set \"kite player\" speed 0", "pref Coins 7");
		Coins (1);
		Run ("move \"coin 2 0\" \"kite player\"", "frames 2", "move \"kite player\" 0 0 200", "frames 1");
		Assert.True (Kite<KiteTimeCoins> ().gameOver && Drew ("ge"));
		// A dive to height 0 after eleven coins (the ten of phase 1 plus coin 2 0) ends the run
		// and banks them: 7 plus 11 is 18.
		Assert.Equal (18, PlayerPrefs.GetInt ("Coins"));
		Run ("frames 600");
		Assert.Equal (18, PlayerPrefs.GetInt ("Coins"));
		Run ("click 600 500", "frames 11", "set \"kite player\" speed 0");
		Coins (1);
		Coins (2);
		Coins (3);
		Assert.True (Kite<KiteTimeCoins> ().gameOver && Drew ("ge"));
		// The second run's thirty coins take 18 to 48, and 900 more frames do not bank them a
		// second time.
		Assert.Equal (48, PlayerPrefs.GetInt ("Coins"));
		Run ("frames 900");
		Assert.Equal (48, PlayerPrefs.GetInt ("Coins"));
		Assert.DoesNotContain ("sound: tup", printed.ToString ());
		Run ("click 600 650");
		Assert.Equal ("Scene3", Level);
	}

	[Fact]
	public void PauseStopsTheKiteAndTheTimerAndASecondPressChangesNothing ()
	{
		Run ("load AndheriTimeCoins", "frames 1", "move \"coin 1 0\" \"kite player\"", "frames 2", "click 100 50");
		Vector3 held = At ("kite player");
		// 100 50 is the pause button. A second press after 600 paused frames leaves the kite where
		// it was held and the time scale at 0.
		Run ("frames 600", "click 100 50", "frames 1");
		KiteTimeCoins kite = Kite<KiteTimeCoins> ();
		Assert.Equal (held, At ("kite player"));
		Assert.Equal (0, Time.timeScale);
		Assert.True (kite.timeUpFlag && !kite.notPaused && Drew ("pauseBG"));
		Run ("click 575 275", "frames 300");
		Assert.False (kite.timeUpFlag);
		Assert.Equal (1, PlayerPrefs.GetInt ("Coins"));
	}

	[Fact]
	public void KeysSideButtonsAndTiltChosenInThePauseMenuRollTheKite ()
	{
		Run ("load Movement", "pref Sensitivity 20", "frames 1", "key a 10");
		// Ten frames of A roll the kite 5 degrees. Then twenty frames of a press at 1200 400 roll
		// it back through 0 to 355.
		Assert.Equal (5, Roll, 2);
		Run ("press 1200 400 20");
		Assert.Equal (355, Roll, 2);
		Run ("key escape", "click 450 500", "tilt 0.25", "frames 2");
		Assert.Equal (345, Roll, 2);
		Run ("tilt 0", "press 200 400 10");
		// Once tilt is chosen in the pause menu, a press at 200 400 no longer rolls the kite.
		Assert.Equal (345, Roll, 2);
	}

	[Fact]
	public void HeightBandHoldsTheKiteAndTheGroundEndsAGameButNotTheTutorial ()
	{
		Run ("load Movement", "set \"kite player\" speed 0", "frames 1", "move \"kite player\" 0 300 200", "frames 1");
		// A kite moved to 300 is brought down to 145 in Movement and to 149.01 in the tutorial.
		// Moved to 0, it is lifted to 10.1 in both, but only Movement ends the game.
		Assert.Equal (145, At ("kite player").y, 3);
		Assert.False (Kite<KiteMovementForCollision> ().gameOver);
		Run ("move \"kite player\" 0 0 200", "frames 1");
		Assert.Equal (10.1, At ("kite player").y, 3);
		Assert.True (Kite<KiteMovementForCollision> ().gameOver);
		Run ("load Tutorial", "frames 1", "click 640 400", "click 640 400", "set \"kite player\" speed 0");
		Run ("move \"kite player\" 0 300 200", "frames 1");
		Assert.Equal (149.01, At ("kite player").y, 3);
		Run ("move \"kite player\" 0 0 200", "frames 1");
		Assert.Equal (10.1, At ("kite player").y, 3);
		Assert.False (Kite<KiteTutorial> ().gameOver);
	}
}
