/*
 * Tests game parts that no level places by building each scene from host editor commands, stepping
 * frames, and asserting on positions, rotations, component fields, drawn labels and printed
 * output. Most tests begin with "new"; the coin-remover test loads a race level first. The helpers
 * Near, Turn, Copies and Layout read transforms or repeat common setup. The printed and errors
 * text, Level, Host and Engine are shared through GameTest, so a check on printed text covers
 * everything the earlier commands in that test wrote.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Parts that no level wires, set up in a new level with the host's editor commands.</summary>
public class PartsTests : GameTest
{
	/// <summary>
	/// The quotes keep the space in the camera's name inside one command argument; "\"t(Clone)\""
	/// is quoted the same way later on.
	/// </summary>
	const string Cam = "\"Main Camera\"";

	static void Near (float x, float y, float z, Vector3 got)
	{
		// Each axis is compared to 2 decimal places, so small float error from trigonometry or the
		// Euler conversion still passes.
		Assert.Equal (x, got.x, 2);
		Assert.Equal (y, got.y, 2);
		Assert.Equal (z, got.z, 2);
	}

	/// <summary>
	/// Euler angles come back in the range 0 to 360, so a yaw of -45 reads as 315 and a roll of -10
	/// reads as 350.
	/// </summary>
	static Vector3 Turn (string obj) { return Host.Named (obj).transform.rotation.eulerAngles; }

	/// <summary>Where each active copy of that name and tag is, rounded: "x,y,z x,y,z ...".</summary>
	static string Copies (string name, string tag)
	{
		// FindGameObjectsWithTag returns only active objects, and the expected strings depend on
		// the order it returns them in. Adding 0 turns a rounded -0 into +0, so a tiny negative
		// such as -0.001 prints as "0" and not "-0".
		return string.Join (" ", GameObject.FindGameObjectsWithTag (tag).Where (g => g.name == name).Select (g => {
			Vector3 p = g.transform.position;
			return string.Join (",", new[] { p.x, p.y, p.z }.Select (v => Math.Round (v, 2) + 0));
		}));
	}

	/// <summary>A layout on obj copying a prefab out of the scene, as Levels.Coins makes one.</summary>
	static void Layout (string obj, string type, string prefab, int count)
	{
		Host.Prefab (prefab);
		Run ("add " + prefab + " SphereCollider", "add " + obj + " " + type, "set " + obj + " prefab " + prefab,
			"set " + obj + " coinarray " + obj, "set " + obj + " numberOfObjects " + count);
	}

	[Fact]
	public void LayoutsPlaceTaggedCopiesOnCirclesAndAWaveUnderTheirObject ()
	{
		Run ("new");
		Layout ("circle", "CircleLayout", "c", 4);
		Layout ("wave", "SineWaveLayout", "s", 5);
		Layout ("rings", "ThreeCircleLayout", "r", 2);
		Layout ("two", "TwoCircleLayout", "t", 1);
		Run ("set circle offset 2", "set wave lroffset 3", "set wave offset 2", "set two radius 9", "frames 1");
		// A circle of four copies with radius 5 around x 10, listed in the order in which they are
		// found.
		Assert.Equal ("15,0,0 10,5,0 5,0,0 10,-5,0", Copies ("c(Clone)", "Coin"));
		// An odd count loses one: 5 gives i = -2 .. 1.
		Assert.Equal ("1,1.41,0 2,1.05,0 3,2,0 4,2.95,0", Copies ("s(Clone)", "Coin"));
		// ThreeCircleLayout with 2 copies per ring gives rings of radius 5, 3 and 7, each copy
		// tagged Player and not Coin.
		Assert.Equal ("5,0,0 -5,0,0 3,0,0 -3,0,0 7,0,0 -7,0,0", Copies ("r(Clone)", "Player"));
		// The "radius 9" setting moves one of the two copies to x 9; the other copy stays at x 3.
		Assert.Equal ("9,0,0 3,0,0", Copies ("t(Clone)", "Player"));
		Run ("get \"t(Clone)\" tag");
		// The get command appends one "name.tag = value" line to printed, so only the ending is
		// checked.
		Assert.EndsWith ("t(Clone).tag = Player" + Environment.NewLine, printed.ToString ());
		Assert.All (GameObject.FindGameObjectsWithTag ("Coin"), g => Assert.Equal (g.name == "c(Clone)" ? "circle" : "wave", g.transform.parent.name));
	}

	[Fact]
	public void SpawnersMoveByWholeRandomOffsetsAndRetryLoadsTheFirstRace ()
	{
		Run ("new", "add spot CoinLayout", "move spot 7 7 7", "add enemy EnemySpawn", "move enemy 10 10 10", "frames 1");
		CoinLayout c = Get<CoinLayout> ("spot");
		EnemySpawn e = Get<EnemySpawn> ("enemy");
		// CoinLayout replaces x and y with its random values but keeps z, while EnemySpawn adds
		// its offsets to the position it starts at.
		Assert.Equal (new Vector3 (c.randx, c.randy, 7), At ("spot"));
		Assert.Equal (new Vector3 (10 + e.horizontal, 10 + e.vertical, 10), At ("enemy"));
		Assert.True (Drew ("Retry"));
		// The click at 50,50 falls on the Retry button.
		Run ("click 50 50");
		Assert.Equal ("KiteRace", Level);
	}

	[Fact]
	public void SplitCameraHandsOverToTheSharedOneWhenTheKitesAreCloserThanTen ()
	{
		Run ("new", "add k1 Transform", "add k2 Transform", "add far Transform", "set far active false",
			"add shared maincam", "set shared target k1", "set shared other_kite k2", "set shared cam1 far", "set shared cam2 far",
			"set shared active false", "add split camera_follow", "set split target k1", "set split other_kite k2",
			"set split main_cam shared", "move k1 6 8 0", "frames 1");
		// At a distance of 10 it stays: Start set limit from 20 to 10.
		Assert.Equal (new Vector3 (6, 8, 0), At ("split"));
		// k1 at (6,8,0) is exactly 10 from k2 at the origin, which is not closer than the limit,
		// so the split camera stays on and follows k1.
		Assert.True (Host.Named ("split").active);
		// At (6,7.9,0) the distance is the square root of 98.41, about 9.92, which is below 10.
		// The split camera then hands over to the shared one, and the shared one follows k1 to
		// (2,3,0).
		Run ("move k1 6 7.9 0", "frames 1", "move k1 2 3 0", "frames 1");
		Assert.False (Host.Named ("split").active);
		Assert.Equal (new Vector3 (2, 3, 0), At ("shared"));
		// The printed distances start with 10 and then 9.92, one line per frame.
		Assert.StartsWith ("10" + Environment.NewLine + "9.92", printed.ToString ());
	}

	[Fact]
	public void SharedCameraSplitsOnlyWhenTheWholeGapExceedsLimit ()
	{
		Run ("new", "add k1 Transform", "add k2 Transform", "add far Transform", "set far active false", "add shared maincam",
			"set shared target k1", "set shared other_kite k2", "set shared cam1 far", "set shared cam2 far", "move k1 10.9 0 0", "frames 1");
		// A gap of 10.9 gives an xdiff of 10, so the gap is cut to a whole number, and that whole
		// number does not exceed the limit.
		Assert.Equal (10, Get<maincam> ("shared").xdiff);
		Assert.True (Host.Named ("shared").active);
		// A gap of 11 does exceed the limit, so the shared camera turns off and the camera set as
		// cam1 and cam2 ("far") turns on.
		Run ("move k1 -11 0 0", "frames 1");
		Assert.False (Host.Named ("shared").active);
		Assert.True (Host.Named ("far").active);
	}

	[Fact]
	public void FollowersTrackTheirTargetEachInItsOwnWay ()
	{
		Run ("new", "add t Transform", "move t 10 10 10", "add yaw KiteFollow", "set yaw target t",
			"add box PlayerKiteFollow", "set box target t", "move box 0 0 -5", "add copy PlayerKiteFollow1", "set copy target t",
			"move copy 0 0 -5", "add ai AIKite", "set ai target t", "move ai 0 0 7",
			"add look Camera", "add look camRotate", "set look target t", "frames 1");
		// KiteFollow turns toward t at (10,10,10) from the origin, and atan2(10,10) gives a yaw of
		// 45.
		Near (0, 45, 0, Turn ("yaw"));
		// After one frame PlayerKiteFollow has not moved yet, while PlayerKiteFollow1 has already
		// taken the target's x and y and kept its own z.
		Assert.Equal (new Vector3 (0, 0, -5), At ("box"));
		Assert.Equal (new Vector3 (10, 10, -5), At ("copy"));
		Run ("move t 3 -4 0", "frames 120");
		// After 120 frames the box has reached the target's x and y and still keeps its z of -5.
		Assert.Equal (new Vector3 (3, -4, -5), At ("box"));
		// AIKite trails the target by its offsets, 1 on x and on y.
		Near (4, -3, 7, At ("ai"));
		// The camera at the origin looks at t at (3,-4,0), and that direction divided by the
		// length 5 is (0.6,-0.8,0).
		Near (0.6f, -0.8f, 0, Host.Named ("look").transform.forward);
	}

	[Fact]
	public void OrbitersHoldTheirRadiusAroundTheCamera ()
	{
		Run ("new", "move " + Cam + " 0 50 0", "add fly birdFly", "set fly angle 90", "set fly phaseRadius 200",
			"add pos Positioning", "set pos phaseRadius 100", "add pa Rigidbody", "add pa PhaseAlignment", "set pa target " + Cam,
			"move pa 30 0 40", "add cyl Rigidbody", "add cyl CylinderP3", "set cyl other " + Cam, "move cyl 0 0 100",
			"add bird Rigidbody", "add bird BirdScriptp3", "set bird other " + Cam, "move bird 0 0 400",
			"add bob SineWaveP2", "set bob target " + Cam, "add bob1 SineWaveP3", "set bob1 target " + Cam, "frames 1");
		// birdFly at an angle of 90 with a phaseRadius of 200 sits 200 along z, at the camera's
		// height.
		Near (0, 50, 200, At ("fly"));
		int height = Get<Positioning> ("pos").height;
		// The height is random, so the test only accepts values from -20 to 79 and then uses that
		// same value in the position check.
		Assert.InRange (height, -20, 79);
		Near (100, 50 + height, 0, At ("pos"));
		// pa starts at (30,0,40), so its horizontal direction from the camera is (0.6,0.8). At a
		// radius of 100 that becomes (60,80), at the camera's y of 50.
		Near (60, 50, 80, At ("pa"));
		// CylinderP3 moves from z 100 out to 250, and BirdScriptp3 moves from z 400 in to 300,
		// both along their line from the camera.
		Near (0, 50, 250, At ("cyl"));
		Near (0, 50, 300, At ("bird"));
		// Both bobbers use sin(5t): SineWaveP2 scales it by its amp, and SineWaveP3 adds it
		// unscaled to the camera's y of 50.
		float wave = Mathf.Sin (Time.time * 5);
		Assert.Equal (50 + wave * Get<SineWaveP2> ("bob").amp, At ("bob").y, 3);
		Assert.Equal (50 + wave, At ("bob1").y, 3);
	}

	[Fact]
	public void BoundsClampToTheCameraBoxOrToFixedLimits ()
	{
		Run ("new", "move " + Cam + " 10 20 -30", "add li PlaneLi", "set li extent 5", "move li 100 100 0",
			"add kr PlaneLiForKR", "set kr extent 5", "set kr certht 8", "move kr -100 -100 0", "add lim PlaneLimit",
			"set lim leftlimit -3", "set lim rightlimit 3", "set lim toplimit 4", "set lim bottomlimit -4", "move lim 9 -9 1", "frames 1");
		// PlaneLi: the camera's y plus or minus (int)(20 tan 30°) / 2 = 5.
		Assert.Equal (new Vector3 (15, 25, 0), At ("li"));
		// PlaneLiForKR keeps x within the camera's x plus or minus extent (10 ± 5) and y within
		// plus or minus certht (±8), not around the camera's y.
		Assert.Equal (new Vector3 (5, -8, 0), At ("kr"));
		// PlaneLimit clamps to its four fixed limits and keeps z, so (9,-9,1) becomes (3,-4,1).
		Assert.Equal (new Vector3 (3, -4, 1), At ("lim"));
		Run ("move li -100 -100 0", "move kr 100 100 0", "move lim -9 9 1", "frames 1");
		Assert.Equal (new Vector3 (5, 15, 0), At ("li"));
		Assert.Equal (new Vector3 (15, 8, 0), At ("kr"));
		Assert.Equal (new Vector3 (-3, 4, 1), At ("lim"));
	}

	[Fact]
	public void KeyKitesMoveOnTheAxesSinkAndLoseHealthOnContact ()
	{
		Run ("new", "add kc KiteControl", "key w 2", "key n");
		// w: 5 along x a frame; n: wind -5; gravity -1 each frame.
		Assert.Equal (new Vector3 (10, -8, 0), At ("kc"));
		Run ("frames 1", "key d 9");
		// One frame after the n key the wind is back to 0. Holding d for 9 frames then leaves a
		// yaw of 315, which is -45.
		Assert.Equal (0, Get<KiteControl> ("kc").wind);
		Near (0, 315, 0, Turn ("kc"));
		Run ("add kr KiteRotate", "add kr Rigidbody", "add kr SphereCollider", "move kr 0 100 50", "key d 30");
		// 30 frames of d take KiteRotate down from y 100 to 70 and leave a roll of 50.
		Assert.Equal (70, At ("kr").y);
		Near (0, 0, 50, Turn ("kr"));
		// The rock's collider of radius 5 is placed on the kite, and after two frames this contact
		// has taken Health to 90.
		Run ("add rock SphereCollider", "set rock radius 5", "move rock kr", "frames 2");
		Assert.Equal (90, Get<KiteRotate> ("kr").Health);
	}

	[Fact]
	public void KiteMovementHoldsItsRadiusAndBandAndStandsStillWhilePaused ()
	{
		Run ("new", "move " + Cam + " 0 50 0", "add k Rigidbody", "add k KiteMovement", "set k target " + Cam, "move k 0 0 300", "frames 40");
		// Clamped to 50 + 95, then lifted 4.5; 1.5-unit steps toward phRad 250.
		Assert.Equal (149.5, At ("k").y, 3);
		// From z 300 to phRad 250 takes 50 / 1.5, about 33 steps, so after 40 frames z sits within
		// one step of 250.
		Assert.InRange (At ("k").z, 249, 250.5);
		// Holding 100,400 for 10 frames gives a roll of 5. The click at 450,25 then pauses the
		// game, so a further hold does not move the kite.
		Run ("press 100 400 10");
		Near (0, 0, 5, Turn ("k"));
		Run ("click 450 25");
		Vector3 paused = At ("k");
		Run ("press 100 400 5");
		Assert.Equal (paused, At ("k"));
		Assert.True (Drew ("Test Pause Menu Button"));
		// The click at 850,25 resumes the game, and the click at 650,25 loads Scene3.
		Run ("click 850 25", "frames 1");
		Assert.NotEqual (paused, At ("k"));
		Run ("click 650 25");
		Assert.Equal ("Scene3", Level);
	}

	[Fact]
	public void KiteMovementPerfectClimbsOnUpAndWidensTheViewAsItNears ()
	{
		Run ("new", "move " + Cam + " 0 50 0", "add k Rigidbody", "add k KiteMovementPerfect", "set k target " + Cam, "move k 0 0 100", "frames 1");
		// At a distance of 100 from the camera the field of view is 90.
		Assert.Equal (90, Camera.main.fieldOfView, 3);
		// One frame of the constant climb is 1.5 * 150 / 60 = 3.75 above the camera's 50.
		Assert.Equal (53.75, At ("k").y, 3);
		// Up adds 5 * 150 / 60 to the constant 1.5 * 150 / 60 a frame.
		Run ("press 550 500 2");
		// Each Up frame adds 12.5 + 3.75 = 16.25, so two frames take 53.75 to 86.25.
		Assert.Equal (86.25, At ("k").y, 3);
		Run ("press 350 500 10", "move k 0 50 50", "frames 1");
		Near (0, 0, 5, Turn ("k"));
		// At a distance of 50 the expected field of view is 2 atan(2) in degrees, about 126.87.
		Assert.Equal (2 * Math.Atan (2) * 180 / Math.PI, Camera.main.fieldOfView, 2);
	}

	/// <summary>KiteMovementOld in a new level, facing the camera 300 away; no gust starts by chance.</summary>
	static void OldKite ()
	{
		Run ("new", "move " + Cam + " 0 50 0", "add k Rigidbody", "add k KiteMovementOld", "set k target " + Cam,
			"set k other " + Cam, "set k wind_absense 1", "move k 0 100 300");
	}

	[Fact]
	public void OldKitePullsOnlyInAGustLetsOutStringAndStopsWhilePaused ()
	{
		OldKite ();
		Run ("key w 2");
		// Without a gust, W only lifts the kite, by 5/6 a frame, and the Swipe Up hint is not
		// drawn.
		Near (0, 100 + 2 * 5 / 6f, 300, At ("k"));
		Assert.False (Drew ("Swipe Up"));
		// A gust of 3 frames: W pulls 2 * 2 * (200 - 150) / 60 along forward in the first two.
		Run ("set k wind_flowing true", "set k keep_calculating false", "set k wind_time 3", "key w 3");
		// The y rises by 3 * 5/6 on top of the earlier 10/6, which gives 25/6. The z gains 10/3 in
		// each of the first two frames, which gives 20/3.
		Near (0, 100 + 25 / 6f, 300 + 20 / 3f, At ("k"));
		// The gust ends after wind_time frames.
		Assert.False (Get<KiteMovementOld> ("k").wind_flowing);
		Run ("key s");
		// One S frame moves z back by 10/3 and lifts y by 5/3.
		Near (0, 100 + 35 / 6f, 300 + 10 / 3f, At ("k"));
		// The press at 490,25 pauses the game and the press at 790,25 resumes it. While the game
		// is paused, S leaves the kite where it is.
		Run ("press 490 25 1");
		Vector3 paused = At ("k");
		Run ("key s 5");
		Assert.Equal (paused, At ("k"));
		Run ("press 790 25 1", "key x", "key a 5");
		// Above upper_limit the kite banks itself (roll < 0) and A is not heard.
		Assert.False (Get<KiteMovementOld> ("k").user_control);
		Assert.InRange (Turn ("k").z, 340, 355);
	}

	[Fact]
	public void OldKiteGivesControlBackOnlyBetweenItsLimits ()
	{
		OldKite ();
		// At y 20 the kite is below the lower limit, so control is taken away and the rotation
		// stays at identity even while A is held.
		Run ("set k speed 0", "key a 10", "move k 0 20 300", "frames 1");
		KiteMovementOld kite = Get<KiteMovementOld> ("k");
		Assert.False (kite.user_control);
		Assert.Equal (Quaternion.identity, Host.Named ("k").transform.rotation);
		// At y 20.5 control comes back, so the lower limit lies between 20 and 20.5.
		Run ("move k 0 20.5 300", "frames 1");
		Assert.True (kite.user_control);
		Run ("move k 0 300 300", "frames 2");
		Assert.False (kite.user_control);
		// Above the upper limit turn_counter counts the frames, 2 here. Back at 299.5 the counter
		// is reset to 0 and control returns.
		Assert.Equal (2, kite.turn_counter);
		Run ("move k 0 299.5 300", "frames 1");
		Assert.True (kite.user_control);
		Assert.Equal (0, kite.turn_counter);
	}

	[Fact]
	public void MenuKiteWrapsOnlyPastItsHeightLimitsAndKeepsToTheCameraExtent ()
	{
		Run ("new", "add k planeLimMenu", "set k extent 100", "move k 150 110 0", "frames 1");
		// An x of 150 is clamped to the extent of 100, while a y of 110 is not yet past the height
		// limit.
		Assert.Equal (new Vector3 (100, 110, 0), At ("k"));
		Run ("move k -150 110.5 0", "frames 1");
		// At 110.5 the height wraps to -99, and an x of -150 is clamped to -100.
		Assert.Equal (new Vector3 (-100, -99, 0), At ("k"));
		Run ("move k 0 -110 0", "frames 1");
		Assert.Equal (-110, At ("k").y);
		Run ("move k 0 -110.5 0", "frames 1");
		// Below -110 the kite wraps to the top at 99, while -110 itself stays.
		Assert.Equal (99, At ("k").y);
	}

	[Fact]
	public void LooksFollowTheEndsTurnTheSkyFlapAndPlayTheAmbienceOnce ()
	{
		Run ("new", "add a Transform", "add b Transform", "move a 1 2 3", "move b 4 5 6", "add line LineRenderer",
			"add line StringRender", "set line origin a", "set line destination b", "add sky rotateSky",
			"add bird Animation", "add bird animBird", "add amb playAmbience", "frames 59", "move b 7 8 9", "frames 1");
		LineRenderer line = Get<LineRenderer> ("line");
		// StringRender reads both ends every frame, so moving b is seen after one more frame.
		Assert.Equal (new[] { new Vector3 (1, 2, 3), new Vector3 (7, 8, 9) }, line.positions);
		Assert.Equal ("Particles/Additive", line.material.name);
		// After 60 frames the sky has turned by 30, which is 0.5 a frame.
		Near (0, 30, 0, Turn ("sky"));
		Assert.Equal ("flyNow", Get<Animation> ("bird").playing);
		// The ambience is played only once in 60 frames.
		Assert.Equal ("sound: ambience at volume 1" + Environment.NewLine, printed.ToString ());
		Material made = line.material;
		Run ("frames 1");
		// The material made the first time is kept and not made again in later frames.
		Assert.Same (made, line.material);
	}

	[Fact]
	public void CoinRemoversDestroyTheirObjectsAndAKiteHitTellsCoinsToReactOnce ()
	{
		// A race level's coin prefab goes with it: "coin" is made anew.
		Run ("load 1kr", "new", "add group destroyAll", "add child SphereCollider", "move child 50 0 0", "add coin coinDest",
			"add n2 coinDest", "add one coinDest", "add kite kiteDestroyCoin", "add kite Rigidbody", "add kite SphereCollider", "add coins collisionDetect",
			"add coins SphereCollider", "move coins 0 5 0", "frames 1");
		// The child is put under the group after the first frame, so destroying the group removes
		// it too.
		Host.Named ("child").transform.parent = Host.Named ("group").transform;
		// The messages that the flight scripts send; no host command sends one.
		Host.Named ("group").SendMessage ("destroyCoins");
		Host.Named ("one").SendMessage ("Destruct");
		Run ("frames 1");
		Assert.All (new[] { "group", "child", "one" }, o => Assert.Null (Engine.Named (o)));
		// The coinDest objects stay until the n key; pressing it removes both "coin" and "n2".
		Assert.NotNull (Engine.Named ("coin"));
		Run ("key n");
		Assert.Null (Engine.Named ("coin") ?? Engine.Named ("n2"));
		Run ("move coins kite", "frames 2");
		// Loading the level, destroying the coins and the one kite hit are each printed once, even
		// though the two objects stay in contact for 2 frames.
		Assert.Equal (new[] { "level: 1kr", "Coins destroyed", "Called " }, printed.ToString ().Split (Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
	}

	[Fact]
	public void TestPanelsDrawTheirControlsAndOnlyGUIScriptButtonsAct ()
	{
		Run ("new", "add panel GUIScript", "add modes modeSelection", "frames 1");
		Assert.All (new[] { "Button Test", "Button1", "Button2", "Kite", "String", "Trail", "Back" }, t => Assert.True (Drew (t), t));
		// The first two clicks hit GUIScript's buttons and print their lines. The click at 150,450
		// on the mode panel prints nothing and loads no level.
		Run ("click 50 50", "click 50 80", "click 150 450");
		Assert.Equal ("This works" + Environment.NewLine + "Even this works! :O " + Environment.NewLine, printed.ToString ());
		Assert.Equal ("", Level);
	}
}
