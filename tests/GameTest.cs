/*
 * Base of every test class. Its constructor sends console output and errors into string writers
 * and starts the host, and Dispose puts the console back. The helpers run host commands and read
 * objects, positions, drawn text and the loaded level. Tests run one at a time because they share
 * the static console and engine state.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Starts the game as the host does, runs host commands and keeps what the game printed.</summary>
public abstract class GameTest : IDisposable
{
	readonly TextWriter stdout = Console.Out, stderr = Console.Error;
	protected readonly StringWriter printed = new StringWriter (), errors = new StringWriter ();

	protected GameTest ()
	{
		Console.SetOut (printed);
		Console.SetError (errors);
		Host.Start ();
	}

	public void Dispose ()
	{
		Console.SetOut (stdout);
		Console.SetError (stderr);
	}

	protected static void Run (params string[] commands)
	{
		foreach (string c in commands)
			Host.Run (c);
	}

	protected static T Get<T> (string obj) where T : Component { return Host.Named (obj).GetComponent<T> (); }
	protected static Vector3 At (string obj) { return Host.Named (obj).transform.position; }
	protected static bool Drew (string text) { return Engine.drawn.Any (c => c.text == text); }
	protected static string Level { get { return Application.loadedLevelName; } }
}
