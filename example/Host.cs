using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// Does Unity's part for the game: starts it at Scene1, runs frames, feeds a user's input and takes the editor's
/// commands (new, add, set, get, move) that the levels are built with too.
/// </summary>
public static class Host
{
	/// <summary>The loaded level's objects kept out of the scene; a level load empties it.</summary>
	static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject> ();

	public static void Start ()
	{
		Engine.Reset (name => {
			prefabs.Clear ();
			Levels.Build (name);
		});
		Engine.Load ("Scene1");
	}

	/// <summary>Runs one command line; false once the game should stop.</summary>
	public static bool Run (string line)
	{
		List<string> w = Regex.Matches (line, "\"([^\"]*)\"|(\\S+)").Select (m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToList ();
		if (w.Count == 0)
			return true;
		try {
			Do (w[0], w.Skip (1).ToList (), line.Trim ());
		} catch (Exception e) when (e is FormatException || e is ArgumentException || e is InvalidCastException) {
			Console.WriteLine ("error: " + e.Message);
		}
		return w[0] != "quit" && !Engine.quit;
	}

	static void Do (string command, List<string> a, string line)
	{
		switch (command) {
		case "quit":
			break;
		case "frames":
			Frames (a.Count > 0 ? Int (a[0]) : 1, null, null);
			break;
		case "click":
			Engine.SetInput (null, Point (a, 0));
			Engine.Frame ();
			break;
		case "press":
			Frames (Int (a[2]), null, Point (a, 0));
			break;
		case "key":
			Frames (a.Count > 1 ? Int (a[1]) : 1, a[0], null);
			break;
		case "tilt":
			Input.acceleration = new Vector3 (Number (a[0]), 0, 0);
			break;
		case "type":
			Engine.SetInput (null, typed: line.Substring (4).Trim ().Replace ("\\n", "\n").Replace ("\\b", "\b"));
			Engine.Frame ();
			break;
		case "load":
			if (!Levels.Known (a[0]))
				throw new ArgumentException ("unknown level " + a[0]);
			Console.WriteLine ("level: " + a[0]);
			Engine.Load (a[0]);
			break;
		case "new":
			Engine.Load ("");
			break;
		case "show":
			Engine.drawn.ForEach (c => Console.WriteLine (c));
			break;
		case "where":
			Transform t = Named (a[0]).transform;
			Console.WriteLine (a[0] + " at " + t.position + " rotation " + t.rotation.eulerAngles + (t.gameObject.active ? " active" : " inactive"));
			break;
		case "prefs":
			foreach (KeyValuePair<string, object> p in Engine.prefs)
				Console.WriteLine (p.Key + " = " + p.Value);
			break;
		case "pref":
			int whole;
			if (int.TryParse (a[1], out whole))
				PlayerPrefs.SetInt (a[0], whole);
			else
				PlayerPrefs.SetString (a[0], a[1]);
			break;
		case "add":
			Add (a[0], a[1]);
			break;
		case "set":
			Set (a[0], a[1], a[2]);
			break;
		case "get":
			Component owner = a[1] == "tag" ? null : Owner (Named (a[0]), a[1]);
			object value = owner == null ? Named (a[0]).tag : owner.GetType ().GetField (a[1]).GetValue (owner);
			Console.WriteLine (a[0] + "." + a[1] + " = " + Show (value));
			break;
		case "move":
			Named (a[0]).transform.position = a.Count == 2 ? Named (a[1]).transform.position : new Vector3 (Number (a[1]), Number (a[2]), Number (a[3]));
			break;
		default:
			throw new ArgumentException ("unknown command " + command);
		}
	}

	static void Frames (int n, string key, Vector2? hold)
	{
		for (int i = 0; i < n && !Engine.quit; i++) {
			Engine.SetInput (key == null ? null : new[] { key }, null, hold);
			Engine.Frame ();
		}
	}

	/// <summary>The object of that name in the scene, or a prefab the levels keep out of it.</summary>
	public static GameObject Named (string name)
	{
		GameObject g = Engine.Named (name);
		if (g == null && !prefabs.TryGetValue (name, out g))
			throw new ArgumentException ("no object " + name);
		return g;
	}

	/// <summary>A game object out of the scene, to be copied by Instantiate.</summary>
	public static GameObject Prefab (string name)
	{
		return prefabs[name] = Engine.Prefab (name);
	}

	/// <summary>Adds a script of src/ or an engine component, making the object if there is none; each null public
	/// Texture, AudioClip and Material field gets a blank one named after the field.</summary>
	public static Component Add (string obj, string typeName)
	{
		Type type = typeof (PlayButtonScript).Assembly.GetType (typeName) ?? typeof (GameObject).Assembly.GetType ("UnityEngine." + typeName);
		if (type == null || !typeof (Component).IsAssignableFrom (type))
			throw new ArgumentException ("unknown component " + typeName);
		GameObject g = Engine.Named (obj) ?? (prefabs.ContainsKey (obj) ? prefabs[obj] : new GameObject (obj));
		Component c = type == typeof (Transform) ? g.transform : g.AddComponent (type);
		foreach (FieldInfo f in type.GetFields (BindingFlags.Instance | BindingFlags.Public)) {
			object blank = f.FieldType == typeof (Texture) ? new Texture (f.Name)
				: f.FieldType == typeof (AudioClip) ? new AudioClip (f.Name)
				: f.FieldType == typeof (Material) ? (object)new Material (Shader.Find (f.Name)) : null;
			if (blank != null && f.GetValue (c) == null)
				f.SetValue (c, blank);
		}
		return c;
	}

	/// <summary>Sets the object's tag or active flag, or a public field of one of its components: a number,
	/// true/false, text, or another object's name for a Transform or GameObject field.</summary>
	public static void Set (string obj, string field, string text)
	{
		GameObject g = Named (obj);
		if (field == "tag")
			g.tag = text;
		else if (field == "active")
			g.active = bool.Parse (text);
		else {
			Component owner = Owner (g, field);
			FieldInfo f = owner.GetType ().GetField (field);
			Type t = f.FieldType;
			object value = t == typeof (Transform) ? Named (text).transform
				: t == typeof (GameObject) ? Named (text)
				: t == typeof (string) ? text
				: Convert.ChangeType (text, t, CultureInfo.InvariantCulture);
			f.SetValue (owner, value);
		}
	}

	static Component Owner (GameObject g, string field)
	{
		foreach (Component c in g.GetComponents (typeof (Component)))
			if (c.GetType ().GetField (field, BindingFlags.Instance | BindingFlags.Public) != null)
				return c;
		throw new ArgumentException ("no field " + field + " on " + g.name);
	}

	static string Show (object value)
	{
		System.Collections.IEnumerable list = value as System.Collections.IEnumerable;
		if (list != null && !(value is string))
			return string.Join (", ", list.Cast<object> ().Select (Show));
		return value is float ? ((float)value).ToString ("0.###", CultureInfo.InvariantCulture) : value == null ? "null" : value.ToString ();
	}

	static int Int (string s) { return int.Parse (s, CultureInfo.InvariantCulture); }
	static float Number (string s) { return float.Parse (s, CultureInfo.InvariantCulture); }
	static Vector2 Point (List<string> a, int i) { return new Vector2 (Number (a[i]), Number (a[i + 1])); }
}
