/*
 * Runs one of the two games from the command line. Main checks the game name, calls Start to load
 * its first scene, then hands each input line to Do until the game quits or input ends, and saves
 * the prefs last. The tests call Start and Do directly; Start must come first, because Do acts
 * only on the scene and GUI state that Start and later frames leave behind.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

// Plays Unity's part for the two games: starts one at its main menu and turns typed commands into frames,
// clicks and key presses.
public static class Program
{
	public static void Main (string[] args)
	{
		string game = args.Length > 0 ? args[0] : "";
		if (game != "deer" && game != "jungle") {
			Console.WriteLine ("usage: deer | jungle");
			return;
		}
		// Each game keeps its own prefs file in a HuntingGames folder under local application
		// data, for example deer.prefs.
		Start (game, Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData), "HuntingGames", game + ".prefs"));
		string line;
		// quit is checked before each read, so a command that quits the game ends the loop without
		// waiting for more input.
		while (!Application.quit && (line = Console.ReadLine ()) != null)
			Do (line);
		PlayerPrefs.Save ();
	}

	// Loads the game's scene 0 with the prefs kept in prefsFile (none: in memory only).
	public static void Start (string game, string prefsFile)
	{
		// Prefs are opened before the level loads, so scene 0 already sees stored settings such as
		// sound and music.
		PlayerPrefs.Open (prefsFile);
		Application.scenes = game == "jungle" ? Scenes.Jungle : Scenes.Deer;
		// Start can run again in one process after a quit or a pause, so these are reset and the
		// previous scene's objects are cleared.
		Application.quit = false;
		Time.timeScale = 1;
		GameObject.scene.Clear ();
		Application.LoadLevel (0);
		Application.Frame ();
	}

	// One typed command; a click is followed by one more frame, which shows what it did.
	public static void Do (string line)
	{
		string[] words = line.Split (new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		string command = words.Length > 0 ? words[0] : "";
		string argument = words.Length > 1 ? words[1] : "";
		if (command == "wait") {
			double seconds;
			if (!double.TryParse (argument, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
				Console.WriteLine ("wait needs a number of seconds");
			// If parsing fails, seconds stays 0 and no frames run. At 50 frames a second, wait 8.1
			// runs 405 frames, and the loop stops early if a frame quits the game.
			for (int frames = (int)Math.Round (seconds * 50); frames > 0 && !Application.quit; frames--)
				Application.Frame ();
		} else if (command == "click") {
			// FirstOrDefault returns a zero-sized Rect when no button with that style is drawn, so
			// a zero width means not found.
			Rect button = GUI.drawn.FirstOrDefault (d => d.Key == "Button " + argument).Value;
			if (button.width == 0) {
				Console.WriteLine ("no button " + argument + " on the screen");
				return;
			}
			GUI.click = new Vector3 (button.x + button.width / 2, button.y + button.height / 2, 0);
			Application.Frame ();
			Application.Frame ();
		} else if (command == "key" || command == "fire") {
			// fire stands for the Fire1 input; key passes its argument on as the key name.
			Input.down = command == "fire" ? "Fire1" : argument;
			Application.Frame ();
		} else if (command == "kill") {
			// Each kill removes one object with that tag, so clearing three deer takes three
			// commands.
			GameObject target = GameObject.FindGameObjectWithTag (argument);
			if (target == null)
				Console.WriteLine ("no " + argument + " left");
			else
				UnityEngine.Object.Destroy (target);
		} else if (command == "screen") {
			Console.WriteLine ("Scene " + Application.loadedLevel + " " + Application.loadedLevelName);
			foreach (var drawn in GUI.drawn)
				Console.WriteLine (drawn.Key + " " + drawn.Value);
			foreach (GameObject o in GameObject.scene.Where (o => o.audio != null))
				Console.WriteLine ("Audio " + o.name + (o.audio.enabled ? " on" : " off") + ", last played " + (o.audio.lastPlayed == null ? "nothing" : o.audio.lastPlayed.name));
		} else {
			Console.WriteLine ("commands: wait SECONDS, click STYLE, key KEY, fire, kill TAG, screen");
		}
	}
}
