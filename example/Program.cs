using System;

/// <summary>Starts the game at Scene1 and runs the commands read from standard input, one a line.</summary>
public static class Program
{
	public static void Main ()
	{
		Host.Start ();
		for (string line; (line = Console.ReadLine ()) != null && Host.Run (line);)
			;
	}
}
