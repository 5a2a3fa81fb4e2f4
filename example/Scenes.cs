/*
 * Builds the objects of each scene for the two games, and Application calls Deer or Jungle with
 * the level number. Scene 0 is the menu, scene 1 the selection, and scenes 2 to 7 the levels named
 * Level1 to Level6; any higher number quits. Every component goes through Add, which gives each
 * Rect field its own screen cell from the shared counter and names blank art after its field.
 * Prefab takes an object back out of the scene and stores it in Resources for later spawning.
 */
using System;
using System.Linq;
using System.Reflection;
using RAIN.Core;
using UnityEngine;

// The scene files' part: builds each scene of the two games with the objects and inspector settings it holds.
public static class Scenes
{
	/// <summary>
	/// This is the next free layout cell. It is reset at the start of every scene, so each scene
	/// lays out its Rects from the top left.
	/// </summary>
	static int cell;

	public static string Deer (int level)
	{
		cell = 0;
		if (level == 0) {
			Add<StartAppBackPlugin> (Menu ());
			return "Manu";
		}
		if (level == 1) {
			Add<LevelSelection_D> (new GameObject ("LevelSelection")).gameObject.AddComponent<AudioSource> ();
			return "LevelSelection";
		}
		if (level > 7)
			return Missing (level);
		GameObject master = new GameObject ("GameMaster");
		Add<GameMaster> (master);
		Add<LevelCompeletedOrGameOver> (master);
		master.AddComponent<AudioSource> ();
		Player ();
		for (int i = 1; i <= 5; i++) {
			// Deer levels get five spawnpoint_ and five spawnpointD_ objects, followed by three
			// spawnpointA_ objects.
			Tagged ("spawnpoint_" + i, "Untagged", i * 10, 30);
			Tagged ("spawnpointD_" + i, "Untagged", i * 10, 50);
		}
		for (int i = 1; i <= 3; i++)
			Tagged ("spawnpointA_" + i, "Untagged", i * 10, 70);
		Prefab ("STAG_Walk", "Stag");
		Prefab ("STAG_Idle1", "Stag");
		Prefab ("STAG_attack", "Stag");
		// Level 2 returns "Level1", so the level names run one behind the scene numbers.
		return "Level" + (level - 1);
	}

	public static string Jungle (int level)
	{
		cell = 0;
		if (level == 0) {
			Menu ();
			return "Manu";
		}
		string[] animals = { "G", "P", "Z", "S", "SH" };
		if (level == 1) {
			Add<level_Selection> (new GameObject ("Main Camera")).gameObject.AddComponent<AudioSource> ();
			for (int i = 0; i < animals.Length; i++)
				Tagged (animals[i], animals[i], i * 15 - 30, 20 + i * 5);
			return "level_Selection";
		}
		if (level > 7)
			return Missing (level);
		GameObject master = new GameObject ("GameMaster");
		Add<DinoMaster> (master).player = Player ();
		Add<LevelCompeletedOrGameOver1> (master);
		master.AddComponent<AudioSource> ();
		// Gun goes on the player object that Player created just above, found by name.
		Add<Gun> (GameObject.Find ("Player"));
		new GameObject ("MapCamera").AddComponent<Camera> ();
		Tagged ("Truck", "Truck", 0, -10).AddComponent<AudioSource> ();
		for (int i = 1; i <= 22; i++)
			Add<DrawGizmozz> (Tagged ("SpawnPoint_" + i, "Untagged", i * 5, 40));
		for (int i = 1; i <= 6; i++)
			Tagged ("Rabbit_" + i, "Rabbit", i * 3, 10);
		foreach (string animal in animals)
			for (int i = 1; i <= 2; i++) {
				// Every animal code gets two hunted objects, each with hit and an AIRig, which
				// gives ten rigs in all.
				GameObject hunted = Tagged (animal + "_" + i, animal, i * 20, 60);
				Add<hit> (hunted);
				hunted.AddComponent<AIRig> ();
			}
		for (int i = 1; i <= 5; i++)
			Prefab ("Dino" + i, "Untagged");
		return "Level" + (level - 1);
	}

	static GameObject Menu ()
	{
		GameObject manu = new GameObject ("Manu");
		Add<MainManu> (manu);
		manu.AddComponent<AudioSource> ();
		return manu;
	}

	static GameObject Player ()
	{
		GameObject player = Tagged ("Player", "Player", 0, 0);
		player.AddComponent<FPSInputController> ();
		return player;
	}

	static GameObject Tagged (string name, string tag, float x, float z)
	{
		GameObject o = new GameObject (name);
		o.tag = tag;
		o.transform.position = new Vector3 (x, 0, z);
		return o;
	}

	// A prefab lies in the Resources folder, not in the scene.
	static void Prefab (string name, string tag)
	{
		GameObject prefab = Tagged (name, tag, 0, 0);
		// Tagged puts the new object in the scene, so it is removed here and kept only as a
		// Resources asset.
		GameObject.scene.Remove (prefab);
		Resources.assets[name] = prefab;
	}

	static string Missing (int level)
	{
		Console.WriteLine ("scene " + level + " is not in this example");
		// The game quits and the scene name is null.
		Application.Quit ();
		return null;
	}

	// Adds a component as the inspector sets it: each Rect its own place on the screen, and blank art named
	// after its field for each style, texture, clip and skin.
	static T Add<T> (GameObject o) where T : Component, new()
	{
		T component = o.AddComponent<T> ();
		foreach (FieldInfo field in typeof (T).GetFields ()) {
			if (field.FieldType == typeof (Rect)) {
				// The grid has 32 cells a row, each 40 by 25. Cell 33 gives Rect(40, 25, 40, 25),
				// so every button has a distinct centre for clicks.
				field.SetValue (component, new Rect (cell % 32 * 40, cell / 32 * 25, 40, 25));
				cell++;
			} else if (field.FieldType == typeof (GUIStyle)) {
				// A button is found by "Button " plus its style's name, and that name is the field
				// name set here.
				field.SetValue (component, new GUIStyle { name = field.Name });
			} else if (new[] { typeof (Texture), typeof (Texture2D), typeof (AudioClip), typeof (GUISkin) }.Contains (field.FieldType)) {
				UnityEngine.Object art = (UnityEngine.Object)Activator.CreateInstance (field.FieldType);
				art.name = field.Name;
				field.SetValue (component, art);
			}
		}
		return component;
	}
}
