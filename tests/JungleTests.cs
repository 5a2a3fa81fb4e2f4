/*
 * Plays the jungle game, where the player picks an animal on the selection scene and each animal
 * has its own run of levels. The five tags match the ones Scenes uses, and zebra, Z, is third, so
 * two nextText clicks reach it from the goat. Shown lists the tags still present in the scene, and
 * TimeLeft reads the level master's countdown. Like the deer tests, they check the scene loaded,
 * the GUI drawn, printed lines and prefs.
 */
using System;
using System.Linq;
using RAIN.Core;
using UnityEngine;
using Xunit;

public class JungleTests : Play
{
	static readonly string[] animals = { "G", "P", "Z", "S", "SH" };

	// Chooses the zebra and opens its level n.
	static void ZebraLevel (int n)
	{
		Menu ("jungle");
		// From the goat, two nextText clicks reach the zebra, huntTex lists its levels, and ZLnTex
		// opens level n as scene n + 1.
		Do ("click playStyle", "click nextText", "click nextText", "click huntTex", "click ZL" + n + "Tex");
	}

	static string Shown ()
	{
		return string.Join (" ", animals.Where (tag => Count (tag) > 0));
	}

	static float TimeLeft ()
	{
		return Master<LevelCompeletedOrGameOver1> ().TotalTime;
	}

	[Fact]
	public void ChoiceShowsTheGoatPlaysItsSoundAndTurnsTheCameraToIt ()
	{
		Menu ("jungle");
		Do ("click playStyle");
		Transform camera = GameObject.Find ("Main Camera").transform;
		Vector3 goat = GameObject.FindGameObjectWithTag ("G").transform.position;
		float distance = Vector3.Distance (camera.position, goat);
		Do ("wait 2");
		Assert.Equal ("G", Shown ());
		// The choice is stored as 1 for the goat, the first animal in order.
		Assert.Equal (1, PlayerPrefs.GetInt ("Enemy"));
		Assert.Equal ("GoatSound", camera.audio.lastPlayed.name);
		// Clearing lastPlayed and waiting one more second shows that the sound played once, not
		// every frame.
		camera.audio.lastPlayed = null;
		Do ("wait 1");
		Assert.Null (camera.audio.lastPlayed);
		Assert.True (Vector3.Distance (camera.position, goat) < distance);
		// forward is the unit z axis turned by the camera's rotation, and toGoat is the normalised
		// direction to the goat; close vectors mean the camera faces the animal.
		Vector3 forward = Matrix4x4.TRS (new Vector3 (0, 0, 0), camera.rotation, new Vector3 (1, 1, 1)).MultiplyPoint3x4 (new Vector3 (0, 0, 1));
		Vector3 toGoat = (goat - camera.position) * (1 / Vector3.Distance (camera.position, goat));
		Assert.True (Vector3.Distance (forward, toGoat) < 0.1f);
		Do ("click menuTex");
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void NextAndPrevStepThroughTheAnimalsAndStopAtTheEnds ()
	{
		Menu ("jungle");
		Do ("click playStyle");
		Assert.False (Shows ("Button prevText"));
		// Four clicks go from goat to sheep, the fifth animal, so Enemy becomes 5 and the next
		// button is gone.
		Do ("click nextText", "click nextText", "click nextText", "click nextText");
		Assert.Equal ("SH", Shown ());
		Assert.Equal (5, PlayerPrefs.GetInt ("Enemy"));
		Assert.Equal ("SheepSound", GameObject.Find ("Main Camera").audio.lastPlayed.name);
		Assert.False (Shows ("Button nextText"));
		Do ("click prevText");
		Assert.Equal ("S", Shown ());
		Assert.Equal (4, PlayerPrefs.GetInt ("Enemy"));
	}

	[Fact]
	public void NoAnimalSoundWhileSoundIsOff ()
	{
		Menu ("jungle");
		// soundOnStyle turns sound off on the menu, so the choice plays no animal sound.
		Do ("click soundOnStyle", "click playStyle");
		Assert.Null (GameObject.Find ("Main Camera").audio.lastPlayed);
	}

	[Fact]
	public void HuntListsTheChosenAnimalsLevels ()
	{
		Menu ("jungle");
		Do ("click playStyle", "click nextText", "click nextText", "click huntTex");
		Assert.True (Shows ("Button ZL1Tex"));
		// All five lock textures with these names are expected on the zebra's hunt screen.
		Assert.Equal (5, new[] { 32, 33, 34, 35, 36 }.Count (i => Shows ("Texture lockTex" + i)));
		Do ("click BackTex");
		Assert.True (Shows ("Button huntTex"));
		Do ("click huntTex", "click ZL1Tex");
		Assert.Equal (2, Application.loadedLevel);
	}

	[Fact]
	public void AnUnlockedLevelOpensOnlyForItsAnimal ()
	{
		Menu ("jungle");
		// The zebra's level 2 unlocks, but the goat's hunt screen still shows lockTex2; only
		// ZL2Tex opens it.
		PlayerPrefs.SetInt ("ZL2", 1);
		Do ("click playStyle", "click huntTex");
		Assert.True (Shows ("Texture lockTex2"));
		Do ("click BackTex", "click nextText", "click nextText", "click huntTex", "click ZL2Tex");
		Assert.Equal (3, Application.loadedLevel);
	}

	[Fact]
	public void EscapeOnTheChoiceAsksToQuit ()
	{
		Menu ("jungle");
		Do ("click playStyle", "key Escape");
		// Time stops while the quit question is shown.
		Assert.Equal (0, Time.timeScale);
		Do ("click noTex");
		Assert.Equal (1, Application.loadedLevel);
		Assert.True (Shows ("Button huntTex"));
		Do ("key Escape", "click yesTex");
		Assert.True (Application.quit);
	}

	[Fact]
	public void LevelSpawnsItsDinosAndCountsTheChosenAnimal ()
	{
		ZebraLevel (1);
		// Level1 spawns three of the five Dino prefabs. The two zebras are the two Z objects that
		// Scenes adds.
		Assert.Equal (3, GameObject.scene.Count (o => o.name.StartsWith ("Dino") && o.name.EndsWith ("(Clone)")));
		Assert.True (Shows ("Label timeStyle: Time Left: 90"));
		Assert.True (Shows ("Label animalNo: Zebras Left: 2"));
	}

	[Fact]
	public void PauseHidesThePlayerStopsTimeAndMutes ()
	{
		ZebraLevel (1);
		GameObject player = GameObject.Find ("Player");
		Do ("click pauseStyle");
		float left = TimeLeft ();
		Do ("wait 2");
		Assert.Equal (left, TimeLeft ());
		// Pause hides the player and silences the truck and the game master. Resume is checked to
		// bring back the player and the truck sound.
		Assert.False (player.activeSelf);
		Assert.False (GameObject.FindGameObjectWithTag ("Truck").audio.enabled);
		Assert.False (GameObject.Find ("GameMaster").audio.enabled);
		Do ("click ResumeStyle", "wait 1");
		Assert.True (player.activeSelf);
		Assert.True (GameObject.FindGameObjectWithTag ("Truck").audio.enabled);
		Assert.True (TimeLeft () < left);
		Do ("click pauseStyle", "click RestartStyel");
		Assert.True (Shows ("Label timeStyle: Time Left: 90"));
		Do ("click pauseStyle", "click MainMenuStyel");
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void EscapeInALevelAsksToQuitAndNoResumesIt ()
	{
		ZebraLevel (1);
		// 90 minus 5 seconds leaves 85, and one more second after No leaves 84. The killed zebra
		// stays gone.
		Do ("wait 5", "kill Z", "key Escape");
		Assert.True (Shows ("Button YesStyel"));
		Do ("click noStyle", "wait 1");
		Assert.True (Shows ("Label timeStyle: Time Left: 84"));
		Assert.Equal (1, Count ("Z"));
		Assert.True (GameObject.Find ("Player").activeSelf);
		Do ("key Escape", "click YesStyel");
		Assert.True (Application.quit);
	}

	[Fact]
	public void TimeOutIsGameOverWithMapAndControlsOff ()
	{
		ZebraLevel (1);
		Do ("wait 90");
		Assert.True (Shows ("Texture gameOverText"));
		// At game over, the map camera and the player's input are both switched off.
		Assert.False (GameObject.Find ("MapCamera").GetComponent<Camera> ().enabled);
		Assert.False (GameObject.Find ("Player").GetComponent<FPSInputController> ().enabled);
		Do ("click restartStyle");
		Assert.True (Shows ("Label timeStyle: Time Left: 90"));
		Do ("wait 90", "click mainMenuStyle");
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void FewerThanFiveRabbitsIsGameOver ()
	{
		ZebraLevel (1);
		// Six rabbits start. One kill leaves five, which is still playable; a second leaves four,
		// which is game over.
		Do ("kill Rabbit", "wait 0.1");
		Assert.False (Shows ("Texture gameOverText"));
		Do ("kill Rabbit", "wait 0.1");
		Assert.True (Shows ("Texture gameOverText"));
	}

	[Fact]
	public void EveryChosenAnimalGoneUnlocksItsNextLevel ()
	{
		ZebraLevel (1);
		Do ("kill Z", "kill Z", "wait 0.1");
		Assert.True (Shows ("Texture levelcompletedText"));
		Assert.Equal (1, PlayerPrefs.GetInt ("ZL2"));
		// Only the chosen animal's next level unlocks; the goat's stays locked.
		Assert.Equal (0, PlayerPrefs.GetInt ("GL2"));
		Do ("click nextLevelStyle");
		Assert.Equal (3, Application.loadedLevel);
	}

	[Fact]
	public void TheLastLevelDoneReturnsToTheChoice ()
	{
		Menu ("jungle");
		PlayerPrefs.SetInt ("ZL6", 1);
		Do ("click playStyle", "click nextText", "click nextText", "click huntTex", "click ZL6Tex");
		Assert.Equal (7, Application.loadedLevel);
		Do ("kill Z", "kill Z", "wait 0.1");
		// After its last level, the zebra's run returns to the selection scene instead of a next
		// level.
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void TheFirstShotAlertsEveryHuntedAnimal ()
	{
		ZebraLevel (1);
		Do ("wait 0.1");
		// No rig has firstShoot in working memory until the player fires.
		Assert.DoesNotContain (GameObject.scene, o => o.GetComponent<AIRig> () != null && o.GetComponent<AIRig> ().AI.WorkingMemory.items.ContainsKey ("firstShoot"));
		Do ("fire");
		// One shot sets firstShoot on all ten rigs: five animals with two each.
		Assert.Equal (10, GameObject.scene.Count (o => o.GetComponent<AIRig> () != null && Equals (o.GetComponent<AIRig> ().AI.WorkingMemory.items["firstShoot"], true)));
		Do ("click pauseStyle", "click RestartStyel");
		// Restart clears the static flag, so the next level's first shot alerts the animals again.
		Assert.False (Gun.firstShoot);
	}

	[Fact]
	public void SpawnPointsShowAsYellowSpheres ()
	{
		ZebraLevel (1);
		for (int i = 1; i <= 22; i++)
			Assert.True (Shows ("Sphere " + Color.yellow + " at " + GameObject.Find ("SpawnPoint_" + i).transform.position + " radius 1"));
	}
}
