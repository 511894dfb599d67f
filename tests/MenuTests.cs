/*
 * Walks the menus and screens using host commands only: clicks at screen points, keys, typed text,
 * tilt and frame counts, with prefs set beforehand. Each test checks where a click leads by the
 * level it loads. It also checks what the click saved in PlayerPrefs, what was drawn that frame,
 * and what the game printed for sounds, quits and opened links. Small helpers keep each such check
 * to one line.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>The menus and screens, run through the host's levels as a user would.</summary>
public class MenuTests : GameTest
{
	static string After (params string[] commands) { Run (commands); return Level; }
	static void Clicks (int n, string point) { Run (Enumerable.Repeat ("click " + point, n).ToArray ()); }
	/// <summary>
	/// -1 stands for a key that was never saved.
	/// </summary>
	static int Pref (string key) { return PlayerPrefs.GetInt (key, -1); }
	/// <summary>
	/// Counts occurrences of the text in everything printed since the test began. Regex.Escape
	/// makes characters such as '.' match literally.
	/// </summary>
	int Count (string text) { return Regex.Matches (printed.ToString (), Regex.Escape (text)).Count; }

	[Fact]
	public void MainMenuPlayButtonSlidesInThenLoadsModeSelection ()
	{
		// A click before the button has slid in leaves the menu in Scene1. After 30 frames, the
		// same point loads modeSelection.
		Assert.Equal ("Scene1", After ("click 650 400"));
		Assert.Equal ("modeSelection", After ("frames 30", "click 650 400"));
	}

	[Fact]
	public void MainMenuLeaderboardLoadsHighscoreAndExitOrEscapeQuits ()
	{
		Assert.Equal ("Highscore", After ("click 50 50"));
		Run ("load Scene1", "click 50 650");
		// Starting the host again reopens the menu after the exit button, so Escape prints the
		// second quit.
		Host.Start ();
		Run ("key escape");
		Assert.Equal (2, Count ("quit"));
	}

	[Fact]
	public void SettingsPopupMutesUnmutesAndLoadsItsScreensWithOneClickSoundEach ()
	{
		Run ("click 1150 600");
		Assert.True (Drew ("ButtonCredits"));
		Run ("click 750 600");
		Assert.Equal (0, AudioListener.volume);
		Run ("click 750 600");
		Assert.Equal (1, AudioListener.volume);
		Run ("click 1150 600", "frames 1");
		Assert.False (Drew ("ButtonCredits"));
		Assert.Equal ("options", After ("click 1150 600", "click 900 600"));
		Assert.Equal ("creds", After ("load Scene1", "click 1150 600", "click 1050 600"));
		// There is one click sound per click, eight clicks in all. The one played while muted is
		// printed at volume 0.
		Assert.Equal (8, Count ("sound: buttonClick"));
		Assert.Equal (1, Count ("sound: buttonClick at volume 0"));
	}

	[Fact]
	public void SharePagesEachOpenAndGive100CoinsShownOnTheMenu ()
	{
		// 1150 50 opens the share popup. Each of the three share buttons adds 100, so 250 becomes
		// 550, and the menu shows the new total after a frame.
		Run ("pref Coins 250", "load Scene1", "click 1150 50", "click 1050 50", "click 950 50", "click 850 50", "frames 1");
		Assert.Equal (550, Pref ("Coins"));
		Assert.Equal (new[] { 1, 1, 1 }, new[] { Pref ("Y"), Pref ("T"), Pref ("F") });
		Assert.True (Drew (":550"));
		Assert.Contains ("open: http://www.youtube.com/", printed.ToString ());
		Assert.Contains ("open: https://twitter.com/", printed.ToString ());
		Assert.Contains ("open: https://www.facebook.com/", printed.ToString ());
	}

	[Fact]
	public void ShareRewardsAreGivenOnceEvenAfterTheMenuIsLoadedAgain ()
	{
		Run ("pref Coins 0", "load Scene1", "click 1150 50", "click 850 50", "click 850 50");
		// Clicking the share at 850 50 twice still pays once, so 0 becomes 100.
		Assert.Equal (100, Pref ("Coins"));
		Run ("load Scene1", "click 1150 50");
		Assert.False (Drew ("Like our fb page to get 100 coins"));
		Assert.True (Drew ("Follow our twitter profile to get 100 coins"));
		Run ("click 850 50");
		Assert.Equal (100, Pref ("Coins"));
		// The page opens on every click, three times in all, while the reward stays a single 100.
		Assert.Equal (3, Count ("open: https://www.facebook.com/"));
	}

	[Fact]
	public void MenuKiteFliesUpTurnsOnKeysAndTiltWrapsAndIsHeldInTheExtent ()
	{
		Run ("frames 60");
		// 60 frames lift the kite to y 15 and 15 frames of A roll it to 90. After 600 more frames
		// it is held at x -100. Tilt 0.5 at sensitivity 10 rolls it to 355, and a kite moved to y
		// 111 ends the frame at -99.
		Assert.Equal (15, At ("kite").y, 2);
		Run ("key a 15");
		Assert.Equal (90, Host.Named ("kite").transform.rotation.eulerAngles.z, 2);
		Run ("frames 600");
		Assert.Equal (-100, At ("kite").x, 2);
		Run ("pref Sensitivity 10", "load Scene1", "tilt 0.5", "frames 1");
		Assert.Equal (355, Host.Named ("kite").transform.rotation.eulerAngles.z, 2);
		Run ("tilt 0", "move kite 0 111 0", "frames 1");
		Assert.Equal (-99, At ("kite").y);
	}

	[Fact]
	public void ProfileShowsCoinsAndSavesTheTypedNameThenLeaves ()
	{
		Run ("pref Coins 70", "load Highscore", "click 900 250", "type \\b\\bAsha\\n", "frames 1");
		Assert.Equal ("PlayeAsha", PlayerPrefs.GetString ("Name"));
		Assert.True (Drew ("PlayeAsha") && Drew ("70"));
		Run ("click 100 280");
		Assert.Contains ("open: https://www.facebook.com/", printed.ToString ());
		Assert.Equal ("Scene1", After ("key escape"));
		Assert.Equal ("Scene1", After ("load Highscore", "click 50 600"));
	}

	[Fact]
	public void TypedNameGoesIntoTheTextBackspaceDeletesAndEnterPrintsIt ()
	{
		Run ("new", "add name GUIText", "add name keyboard", "type Rav\\bvi\\n");
		// The backspace removes the third typed letter, and the next two letters complete the
		// name. Five backspaces on four letters leave an empty text, so the fifth does nothing.
		Assert.Equal ("Ravi", Get<GUIText> ("name").text);
		Assert.Contains ("User entered his name: Ravi", printed.ToString ());
		Run ("type \\b\\b\\b\\b\\b");
		Assert.Equal ("", Get<GUIText> ("name").text);
	}

	[Fact]
	public void ModeSelectionButtonsLoadTheirScreensOnceTheTutorialIsDone ()
	{
		foreach (var (point, level) in new[] { ("300 300", "Scene3"), ("1000 300", "kiteRaceSelectionScreenLoad"), ("650 300", "SelectBet"),
			("590 630", "SelectKite"), ("790 630", "CoinStore"), ("50 600", "Scene1") })
			Assert.Equal (level, After ("pref TutComplete 1", "load modeSelection", "frames 20", "click " + point));
		Assert.Equal ("Scene1", After ("load modeSelection", "key escape"));
	}

	[Fact]
	public void RaceAndBettingOnlyShowTheTutorialHintUntilTheTutorialIsDone ()
	{
		Run ("load modeSelection", "frames 20");
		Assert.False (Drew ("Complete the Tutorial in Campaign Borivali to proceed"));
		Run ("click 1000 300", "click 650 300");
		Assert.Equal ("modeSelection", Level);
		// The hint is drawn only after a locked button is clicked, and the level stays
		// modeSelection.
		Assert.True (Drew ("Complete the Tutorial in Campaign Borivali to proceed"));
	}

	[Fact]
	public void CampaignButtonsSlideInAndLoadTheirLoadingLevels ()
	{
		// Before the 25 frames of slide-in, the click hits nothing.
		Assert.Equal ("Scene3", After ("load Scene3", "click 850 600"));
		foreach (var (point, level) in new[] { ("850 600", "LoadCoin"), ("550 300", "TutorialLoad"), ("850 200", "SaveTheBirdLoad"),
			("300 600", "ScareTheBirdLoad"), ("50 600", "modeSelection") })
			Assert.Equal (level, After ("load Scene3", "frames 25", "click " + point));
		Assert.Equal ("modeSelection", After ("load Scene3", "key escape"));
	}

	[Fact]
	public void LocationMenusShowCoinsAndLoadTheirLevels ()
	{
		Run ("pref Coins 40", "load Scene2", "frames 20");
		Assert.True (Drew ("Coins: 40"));
		Assert.Equal ("Scene3", After ("click 300 300"));
		Assert.Equal ("AndheriMenu", After ("load Scene2", "frames 20", "click 800 300"));
		Assert.Equal ("LoadCoin", After ("frames 22", "click 650 300"));
		Assert.Equal ("Scene2", After ("load AndheriMenu", "click 50 600"));
		Assert.Equal ("modeSelection", After ("click 50 600"));
	}

	[Fact]
	public void LoadingScreensLoadTheirLevels ()
	{
		foreach (var (screen, level) in new[] { ("MovementLoad", "Movement"), ("SaveTheBirdLoad", "SaveTheBird"), ("ScareTheBirdLoad", "ScareTheBird") }) {
			Assert.Equal (screen, After ("load " + screen, "frames 9"));
			Assert.Equal (level, After ("frames 1"));
		}
		// LoadCoin and the race loading level load after one frame. The others wait nine frames
		// and load on the tenth.
		Assert.Equal ("AndheriTimeCoins", After ("load LoadCoin", "frames 1"));
		Assert.Equal ("kiteRaceSelectionScreen", After ("load kiteRaceSelectionScreenLoad", "frames 1"));
		Assert.Contains (Engine.drawn, c => c.text == "Loading.... Please wait" && c.rect.x == 1);
	}

	[Fact]
	public void OptionsSetTheVolumeAndSaveTheSensitivityOnBack ()
	{
		Run ("load options", "click 500 200", "click 500 200", "click 600 350", "click 600 350", "frames 1");
		// Row 200 is sensitivity and row 350 is volume; 500 raises and 600 lowers. Two raises show
		// 70, and two lowerings take the volume from 1 to 0.8, which is shown as 8.
		Assert.True (Drew ("70") && Drew ("8"));
		Assert.Equal (0.8f, AudioListener.volume, 3);
		// Sensitivity is saved only on leaving: -1 before Escape, 70 after.
		Assert.Equal (-1, Pref ("Sensitivity"));
		Assert.Equal ("Scene1", After ("key escape"));
		Assert.Equal (70, Pref ("Sensitivity"));
		Assert.Equal ("Scene1", After ("load options", "click 50 600"));
	}

	[Fact]
	public void SensitivityAndVolumeStayWithinTheirBounds ()
	{
		Run ("pref Sensitivity 90", "load options");
		Clicks (2, "500 200");
		Run ("click 500 350", "click 50 600");
		// From 90, two raises stop at 100, and a volume raise stops at 1. From 20, two lowerings
		// stop at 10, and ten volume lowerings stop at 0.1, which is shown as 1.
		Assert.Equal (100, Pref ("Sensitivity"));
		Assert.Equal (1, AudioListener.volume);
		Run ("pref Sensitivity 20", "load options");
		Clicks (2, "600 200");
		Clicks (10, "600 350");
		Run ("frames 1");
		Assert.True (Drew ("10") && Drew ("1"));
		Assert.Equal (0.1f, AudioListener.volume, 3);
		Run ("click 50 600");
		Assert.Equal (10, Pref ("Sensitivity"));
	}

	[Fact]
	public void CreditPanelsOpenWithTheirNamesCloseAndLinkOut ()
	{
		Run ("load creds");
		foreach (var (point, title, name) in new[] { ("150 150", "Art Team:", "Jerry Thomas"), ("450 150", "Project Managers:", "Neil Kapoor"),
			("750 150", "Programming Team:", "Tushar Bhatt"), ("1050 150", "Web Presence:", "Vincent Pereira"),
			("150 450", "User Interface:", "Sameer Bose"), ("450 450", "Game Play Design:", "Sunil Chopra"),
			("750 450", "Research and Development:", "Vivek Iyer"), ("1050 450", "Special Thanks:", "Tanvi Mathur") }) {
			Run ("click " + point, "frames 1");
			// While a panel is open the art button text is hidden, and the close click at 350 650
			// brings it back.
			Assert.True (Drew (title) && !Drew ("art"));
			Assert.Contains (Engine.drawn, c => c.text.Contains (name));
			Run ("click 350 650", "frames 1");
			Assert.True (Drew ("art") && !Drew (title));
		}
		Run ("click 1050 450", "click 300 400", "click 900 400");
		Assert.Contains ("open: https://www.facebook.com/ExamplePhotoStudio", printed.ToString ());
		Assert.Contains ("open: http://partner.example/", printed.ToString ());
		Assert.Equal ("Scene1", After ("click 50 650"));
	}

	[Fact]
	public void CoinStoreButtonsOpenTheirPagesAndSaveCoinsPlus100 ()
	{
		Run ("pref Coins 5", "load CoinStore", "click 500 130", "click 500 230", "click 500 330");
		// Each of the three store buttons adds 100, so 5 becomes 305, and each one opens the same
		// link.
		Assert.Equal (305, Pref ("Coins"));
		Assert.Equal (3, Count ("open: http://goo.gl/example"));
		Assert.Equal ("modeSelection", After ("click 50 700"));
	}

	[Fact]
	public void KiteShopSellsAKiteAndSavesItsTextureAndSpeed ()
	{
		Run ("pref Coins 5000", "load SelectKite", "click 300 550");
		// Buying kite 1 costs 100 (5000 to 4900) and saves texture 0 and speed 6. The kite shown
		// after 1200 500 costs 900 and moves the selection from Selected1 to Selected9, with
		// texture 8 and speed 7.
		Assert.Equal (new[] { 4900, 1, 0, 6 }, new[] { Pref ("Coins"), Pref ("Selected1"), Pref ("TextureKite"), Pref ("Speed") });
		Run ("click 1200 500", "click 675 555", "frames 1");
		Assert.Equal (new[] { 4000, 0, 1, 8, 7 }, new[] { Pref ("Coins"), Pref ("Selected1"), Pref ("Selected9"), Pref ("TextureKite"), Pref ("Speed") });
		Assert.True (Drew ("kiteSold8"));
		Clicks (4, "1200 500");
		Run ("frames 1");
		// Four more steps right show speed 9X, and five steps left show 6X.
		Assert.True (Drew ("Speed:9X in Kite Race"));
		Clicks (5, "100 500");
		Run ("frames 1");
		Assert.True (Drew ("Speed:6X in Kite Race"));
		Assert.Equal ("modeSelection", After ("click 50 700"));
	}

	[Fact]
	public void KiteIsSoldOnlyAboveItsPriceAndNotAgainWhenItIsTheCurrentOne ()
	{
		Run ("pref Coins 100", "load SelectKite", "click 300 550");
		// With exactly 100 coins, the 100-coin kite is not sold, so nothing is saved.
		Assert.Equal (new[] { 100, -1, -1 }, new[] { Pref ("Coins"), Pref ("Selected1"), Pref ("TextureKite") });
		Run ("pref Coins 6101", "load SelectKite", "click 650 300", "click 650 300");
		// The second click on the kite that is already current buys nothing: 6101 less 3000 is
		// 3101.
		Assert.Equal (new[] { 3101, 1, 7, 10 }, new[] { Pref ("Coins"), Pref ("Selected8"), Pref ("TextureKite"), Pref ("Speed") });
		Run ("click 300 550", "frames 1");
		Assert.Equal (new[] { 3001, 1, 0 }, new[] { Pref ("Coins"), Pref ("Selected1"), Pref ("Selected8") });
		Assert.True (Drew ("kiteSold0") && !Drew ("kiteSold7"));
	}

	[Fact]
	public void RaceKiteWearsTheSavedTexture ()
	{
		Run ("pref TextureKite 15", "load 1kr", "frames 1");
		Assert.Equal ("kite15", Get<Renderer> ("KitePlayer").material.name);
	}
}
