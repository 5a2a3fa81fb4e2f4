/*
 * Plays the deer game through typed commands and checks which scene is loaded, what the GUI draws,
 * what is printed, and which prefs are set. Each test starts with Menu, which restarts the game
 * and passes the loading screen. Prefs set after that call hold only for the run that follows.
 * Level clicks through the selection, and level n is scene n + 1.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class DeerTests : Play
{
	// Opens level n from the level selection.
	static void Level (int n)
	{
		Menu ("deer");
		// playStyle opens the selection as scene 1, and GLnTex is the button for level n.
		Do ("click playStyle", "click GL" + n + "Tex");
	}

	static bool Controlled ()
	{
		return GameObject.Find ("Player").GetComponent<FPSInputController> ().enabled;
	}

	static float TimeLeft ()
	{
		return Master<LevelCompeletedOrGameOver> ().TotalTime;
	}

	[Fact]
	public void SelectionGoesToTheMenuOrTheFirstLevel ()
	{
		Menu ("deer");
		Do ("click playStyle", "click menuTex");
		Assert.Equal (0, Application.loadedLevel);
		// The menu comes back behind its loading screen, so 8.1 seconds pass before playStyle can
		// be clicked.
		Do ("wait 8.1", "click playStyle", "click nextText");
		Assert.Equal (2, Application.loadedLevel);
		Level (1);
		Assert.Equal (2, Application.loadedLevel);
	}

	[Fact]
	public void LockedLevelsAreNoButtonsAndStaySelectableOnceAllAreDone ()
	{
		Menu ("deer");
		// With L3 set, levels up to 3 are open. Locked GL2Tex is drawn only as lockTex2, so
		// clicking it leaves scene 1.
		PlayerPrefs.SetInt ("L3", 1);
		Do ("click playStyle", "click GL2Tex");
		Assert.Equal (1, Application.loadedLevel);
		Assert.True (Shows ("Texture lockTex2"));
		Assert.True (Shows ("Texture lockTex6"));
		Assert.False (Shows ("Texture lockTex3"));
		Do ("click GL3Tex");
		Assert.Equal (4, Application.loadedLevel);
		Menu ("deer");
		// Menu reopened the prefs, so L6 is set again. With every level done, level 1 is still
		// selectable.
		PlayerPrefs.SetInt ("L6", 1);
		Do ("click playStyle", "click GL1Tex");
		Assert.Equal (2, Application.loadedLevel);
		Menu ("deer");
		PlayerPrefs.SetInt ("L6", 1);
		Do ("click playStyle", "click GL6Tex");
		Assert.Equal (7, Application.loadedLevel);
		Assert.Equal ("Level6", Application.loadedLevelName);
	}

	[Fact]
	public void LevelSpawnsItsStagsAndCountsDown ()
	{
		Level (1);
		// Level1 spawns three stags, two walking and one idle, which matches "Deer Left: 3".
		Assert.Equal (2, GameObject.scene.Count (o => o.name == "STAG_Walk(Clone)"));
		Assert.Equal (1, GameObject.scene.Count (o => o.name == "STAG_Idle1(Clone)"));
		Assert.True (Shows ("Label timeStyle: Time Left: 60"));
		Assert.True (Shows ("Label animalNo: Deer Left: 3"));
		Do ("wait 10");
		// Ten seconds, or 500 frames, take 60 down to 50.
		Assert.True (Shows ("Label timeStyle: Time Left: 50"));
	}

	[Fact]
	public void PauseShowsOneAdStopsTimeAndOffersResumeRestartAndMenu ()
	{
		Level (1);
		Do ("click pauseStyle");
		float left = TimeLeft ();
		Do ("wait 5");
		// TotalTime does not move while paused.
		Assert.Equal (left, TimeLeft ());
		Assert.False (Controlled ());
		Do ("click ResumeStyle", "wait 1");
		Assert.True (Controlled ());
		Assert.True (TimeLeft () < left);
		Do ("click pauseStyle");
		// This is the second pause, but Printed counts everything printed so far, so only one ad
		// was shown over both pauses.
		Assert.Equal (1, Printed ("[ad] Heyzap interstitial"));
		Do ("click RestartStyel");
		Assert.Equal (2, Application.loadedLevel);
		Assert.True (Shows ("Label timeStyle: Time Left: 60"));
		Do ("click pauseStyle", "click MainMenuStyel");
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void EscapeStopsTimeNoResumesYesQuits ()
	{
		Level (1);
		Do ("key Escape");
		float left = TimeLeft ();
		Do ("wait 2");
		// As with pause, escape stops the countdown until No is clicked.
		Assert.Equal (left, TimeLeft ());
		Assert.True (Shows ("Button YesStyel"));
		Do ("click noStyle", "wait 1");
		Assert.True (Controlled ());
		Assert.True (TimeLeft () < left);
		Do ("key Escape", "click YesStyel");
		Assert.True (Application.quit);
	}

	[Fact]
	public void TimeOutWithDeerLeftIsGameOverWithAnAd ()
	{
		Level (1);
		Do ("wait 60");
		Assert.True (Shows ("Texture gameOverText"));
		Assert.Equal (1, Printed ("[ad] Unity Ads"));
		Do ("click restartStyle");
		Assert.True (Shows ("Label timeStyle: Time Left: 60"));
		// After the second time-out, the main menu shows its loading screen again, so 8.1 seconds
		// pass before its buttons appear.
		Do ("wait 60", "click mainMenuStyle", "wait 8.1");
		Assert.Equal (0, Application.loadedLevel);
		Assert.True (Shows ("Button playStyle"));
	}

	[Fact]
	public void GameOverWithoutAUnityAdShowsStartApps ()
	{
		Level (1);
		// This call uses up the ready Unity ad, so game over falls back to StartApp; the one Unity
		// Ads line is the one printed here.
		Advertisement.Show ();
		Do ("wait 60");
		Assert.Equal (1, Printed ("[ad] Unity Ads"));
		Assert.Equal (1, Printed ("[ad] StartApp"));
	}

	[Fact]
	public void AllDeerGoneCompletesTheLevelAndUnlocksTheNext ()
	{
		Level (1);
		// The 0.1 second wait gives five frames for the level to notice that no stag is left.
		Do ("kill Stag", "kill Stag", "kill Stag", "wait 0.1");
		Assert.True (Shows ("Texture levelcompletedText"));
		Assert.Equal (1, PlayerPrefs.GetInt ("L2"));
		Do ("click nextLevelStyle");
		Assert.Equal (3, Application.loadedLevel);
		// Level2 holds four stags, one more than Level1.
		Assert.Equal (4, Count ("Stag"));
	}

	[Fact]
	public void TheLastLevelCompletesTheGame ()
	{
		Menu ("deer");
		// L5 opens GL5Tex, which is scene 6 and has eight stags.
		PlayerPrefs.SetInt ("L5", 1);
		Do ("click playStyle", "click GL5Tex");
		Assert.Equal (8, Count ("Stag"));
		for (int i = 0; i < 8; i++)
			Do ("kill Stag");
		Do ("wait 0.1");
		Assert.True (Shows ("Texture GamecompletedText"));
		Assert.False (Shows ("Button nextLevelStyle"));
		Assert.Equal (1, PlayerPrefs.GetInt ("L6"));
	}
}
