using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Plays a game through the example, as a player types it, and reads what it shows and prints.
public abstract class Play
{
	/// <summary>
	/// xUnit makes a new instance per test, so Printed counts only this test's output.
	/// </summary>
	readonly StringWriter printed = new StringWriter ();

	protected Play ()
	{
		Console.SetOut (printed);
	}

	protected int Printed (string line)
	{
		// Trim drops the '\r' of Windows line ends.
		return printed.ToString ().Split ('\n').Count (l => l.Trim () == line);
	}

	// Starts at the main menu, past its loading screen, with the prefs kept in prefsFile (none: in memory).
	protected static void Menu (string game, string prefsFile = null)
	{
		Program.Start (game, prefsFile);
		// 8.1 seconds is 405 frames, enough to pass the loading screen.
		Do ("wait 8.1");
	}

	protected static void Do (params string[] lines)
	{
		foreach (string line in lines)
			Program.Do (line);
	}

	protected static bool Shows (string what)
	{
		return GUI.drawn.Any (d => d.Key == what);
	}

	protected static int Count (string tag)
	{
		return GameObject.FindGameObjectsWithTag (tag).Length;
	}

	protected static T Master<T> ()
	{
		return GameObject.Find ("GameMaster").GetComponent<T> ();
	}
}
