using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's levels, built in plain C# as its scenes would have held them: every name that the scripts pass to
/// Application.LoadLevel. Each has a Main Camera; speeds and radii the scripts leave to the inspector are set here.
/// </summary>
public static class Levels
{
	/// <summary>The screens that are one script on one object, with the fields that point at the camera.</summary>
	static readonly Dictionary<string, string[]> screens = new Dictionary<string, string[]> {
		{ "Highscore", new[] { "bg" } },
		{ "modeSelection", new[] { "CampaignFrenzyBet" } },
		{ "Scene2", new[] { "Scene2Script" } },
		{ "Scene3", new[] { "GameModesButtons" } },
		{ "AndheriMenu", new[] { "AndheriMenu" } },
		{ "SelectKite", new[] { "SelectKite" } },
		{ "CoinStore", new[] { "cStore" } },
		{ "creds", new[] { "credSelect" } },
		{ "options", new[] { "optionSettings", "mycam" } },
		{ "SelectBet", new[] { "selectToBet", "mycam" } },
		{ "kiteRaceSelectionScreen", new[] { "KiteRaceSelection" } },
		{ "TutorialLoad", new[] { "LoadTut" } },
		{ "MovementLoad", new[] { "LoadMove" } },
		{ "SaveTheBirdLoad", new[] { "LoadSave" } },
		{ "ScareTheBirdLoad", new[] { "LoadScare" } },
		{ "LoadCoin", new[] { "LoadCoinChallenge" } },
		{ "kiteRaceSelectionScreenLoad", new[] { "krs" } },
	};

	static readonly Dictionary<string, string> flights = new Dictionary<string, string> {
		{ "Tutorial", "KiteTutorial" },
		{ "Movement", "KiteMovementForCollision" },
		{ "SaveTheBird", "KiteSaveBird" },
		{ "ScareTheBird", "KiteScareBird" },
		{ "AndheriTimeCoins", "KiteTimeCoins" },
	};

	public static bool Known (string name)
	{
		return name == "Scene1" || name == "EnemyAIscene" || name == "KiteRace" || screens.ContainsKey (name) || flights.ContainsKey (name) || Race (name) > 0;
	}

	/// <summary>Race level N is named "Nkr", N from 1 to 24; 0 for any other name.</summary>
	static int Race (string name)
	{
		int n;
		return name.EndsWith ("kr") && int.TryParse (name.Substring (0, name.Length - 2), out n) && n >= 1 && n <= 24 ? n : 0;
	}

	/// <summary>Builds level name into the empty scene; "" is a new level with only the camera.</summary>
	public static void Build (string name)
	{
		Host.Add ("Main Camera", "Camera");
		Host.Set ("Main Camera", "tag", "MainCamera");
		if (name == "Scene1") {
			foreach (string script in new[] { "PlayButtonScript", "SettingsButtonScript", "ShareButtonScript", "ResolutionScript" })
				Host.Add ("Menu", script);
			Host.Set ("Menu", "mycam", "Main Camera");
			foreach (string part in new[] { "Rigidbody", "controlMenu", "planeLimMenu" })
				Host.Add ("kite", part);
			Host.Set ("kite", "extent", "100");
		} else if (screens.ContainsKey (name)) {
			string[] s = screens[name];
			Host.Add (s[0], s[0]);
			if (s.Length > 1)
				Host.Set (s[0], s[1], "Main Camera");
			if (name == "SelectKite") {
				SelectKite shop = Host.Named (s[0]).GetComponent<SelectKite> ();
				shop.kites = Blanks ("kite", i => new Texture (i));
				shop.kitesSold = Blanks ("kiteSold", i => new Texture (i));
			}
		} else if (flights.ContainsKey (name))
			Flight (name, flights[name]);
		else if (Race (name) > 0)
			KiteRace (Race (name));
		else if (name == "EnemyAIscene")
			BetRace ();
		else if (name == "KiteRace")
			FirstRace ();
		else if (name != "")
			Console.WriteLine ("error: unknown level " + name);
	}

	static T[] Blanks<T> (string prefix, Func<string, T> make)
	{
		T[] all = new T[21];
		for (int i = 0; i < all.Length; i++)
			all[i] = make (prefix + i);
		return all;
	}

	/// <summary>
	/// The camera at (0, 50, 0) facing +z is the kite's target; the kite starts at (0, 50, 200). Three coin groups,
	/// one a phase, each a row of 10 at height 110 on the phase's radius; where the script has bird sets, three
	/// birds a set orbit the camera at that radius (four in ScareTheBird's second set: its goals are 3, 7 and 10 birds).
	/// </summary>
	static void Flight (string level, string script)
	{
		Host.Named ("Main Camera").transform.position = new Vector3 (0, 50, 0);
		foreach (string part in new[] { "Rigidbody", "SphereCollider", script })
			Host.Add ("kite player", part);
		Host.Named ("kite player").transform.position = new Vector3 (0, 50, 200);
		Host.Set ("kite player", "radius", "5");
		Host.Set ("kite player", "target", "Main Camera");
		string[] groups = { "coins", "coins2", "coins3" };
		for (int phase = 1; phase <= 3; phase++) {
			int radius = 150 + 50 * phase;
			Host.Add (groups[phase - 1], "destroyAll");
			Host.Set ("kite player", "coinSet" + phase, groups[phase - 1]);
			for (int x = -100; x <= 80; x += 20) {
				string coin = "coin " + phase + " " + x;
				Host.Add (coin, "SphereCollider");
				Host.Set (coin, "tag", "Coin");
				Host.Set (coin, "radius", "5");
				Host.Set (coin, "isTrigger", "true");
				Host.Named (coin).transform.position = new Vector3 (x, 110, (float)Math.Sqrt (radius * radius - x * x));
				Host.Named (coin).transform.parent = Host.Named (groups[phase - 1]).transform;
			}
			if (typeof (PlayButtonScript).Assembly.GetType (script).GetField ("birdSetp" + phase) == null)
				continue;
			string birds = "birds" + phase;
			string bird = level == "SaveTheBird" || (level == "Tutorial" && phase == 2) ? "Birdp2" : "Birdp3";
			new GameObject (birds);
			Host.Set ("kite player", "birdSetp" + phase, birds);
			int count = level == "ScareTheBird" && phase == 2 ? 4 : 3;
			for (int i = 0; i < count; i++) {
				string one = "bird " + phase + " " + i;
				Host.Add (one, "SphereCollider");
				Host.Add (one, bird);
				Host.Set (one, "radius", "5");
				Host.Set (one, "other", "Main Camera");
				Host.Set (one, "kite", "kite player");
				Host.Set (one, "phaseRadius", "" + radius);
				Host.Set (one, "angle", "" + (360 / count * i + 60));
				Host.Named (one).transform.parent = Host.Named (birds).transform;
			}
		}
	}

	/// <summary>A coin kept out of the scene for the layouts to copy, and the layout on "coinarray".</summary>
	static void Coins (string layout, int radius)
	{
		Host.Prefab ("coin");
		Host.Add ("coin", "SphereCollider");
		Host.Set ("coin", "isTrigger", "true");
		Host.Add ("coinarray", layout);
		Host.Set ("coinarray", "prefab", "coin");
		Host.Set ("coinarray", "coinarray", "coinarray");
		Host.Set ("coinarray", "radius", "" + radius);
	}

	/// <summary>Race N: the player's kite against the coin-finding enemy; a circle of coins on odd levels, a sine wave on even ones.</summary>
	static void KiteRace (int n)
	{
		Host.Named ("Main Camera").transform.position = new Vector3 (0, 0, -30);
		foreach (string part in new[] { "Control", "Rigidbody", "SphereCollider", "Renderer", "AssignMaterial", "RaceResult" })
			Host.Add ("KitePlayer", part);
		Host.Named ("KitePlayer").GetComponent<AssignMaterial> ().customTextures = Blanks ("kite", i => new Material (Shader.Find (i)));
		Host.Named ("KitePlayer").transform.position = new Vector3 (-3, -12, 0);
		foreach (string part in new[] { "EnemyCoinFinder", "Rigidbody", "SphereCollider" })
			Host.Add ("KiteEnemy", part);
		Host.Named ("KiteEnemy").transform.position = new Vector3 (3, -12, 0);
		Host.Set ("KiteEnemy", "speed", "0.1");
		Coins (n % 2 == 1 ? "CircleLayout" : "SineWaveLayout", 8);
	}

	/// <summary>The bet race: kite B is added before kite A, so that B's score is stored before A settles the bet.</summary>
	static void BetRace ()
	{
		Host.Named ("Main Camera").transform.position = new Vector3 (0, 0, -30);
		foreach (string kite in new[] { "KiteB", "KiteA" }) {
			foreach (string part in new[] { kite == "KiteA" ? "EnemyAI" : "EnemyAI2Script", "Rigidbody", "SphereCollider" })
				Host.Add (kite, part);
			Host.Named (kite).transform.position = new Vector3 (0, -10, 0);
			Host.Set (kite, "speed", "5");
			Host.Set (kite, "mycam", "Main Camera");
			Host.Set (kite, "c1", "Main Camera");
		}
		Coins ("CircleLayout", 5);
	}

	/// <summary>The first race, which EnemySpawn's Retry loads: a kite on keys, an enemy trailing it, and a coin.</summary>
	static void FirstRace ()
	{
		foreach (string part in new[] { "KiteControl", "kiteDestroyCoin", "Rigidbody", "SphereCollider" })
			Host.Add ("kite", part);
		foreach (string part in new[] { "EnemySpawn", "AIKite" })
			Host.Add ("enemy", part);
		Host.Set ("enemy", "target", "kite");
		foreach (string part in new[] { "collisionDetect", "coinDest", "SphereCollider" })
			Host.Add ("coins", part);
		Host.Named ("coins").transform.position = new Vector3 (0, 20, 0);
	}
}
