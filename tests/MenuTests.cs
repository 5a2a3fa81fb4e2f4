/*
 * Checks the main menu of both games: the loading screen and its ad, the buttons and what they
 * switch, saving settings to a prefs file, and what escape or back does. Most tests start past the
 * loading screen through Menu; the first calls Start itself to watch that screen.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void LoadingScreenShowsTheInterstitialOnceThenTheMenu ()
	{
		Program.Start ("jungle", null);
		// "soon" fails to parse, so it prints the usage line and runs no frames; only the one
		// second counts.
		Do ("wait soon", "wait 1");
		Assert.Equal (1, Printed ("wait needs a number of seconds"));
		Assert.True (Shows ("Texture loadingTex"));
		Assert.False (Shows ("Button playStyle"));
		// One second plus 7.1 more is the 8.1 that Menu waits, after which the menu draws in this
		// order.
		Do ("wait 7.1");
		Assert.Equal (new[] { "Texture BackGroundTex", "Texture titleText", "Button playStyle", "Button soundOnStyle", "Button musicOnStyle", "Button moreStyle" },
			GUI.drawn.ConvertAll (d => d.Key));
		Assert.Equal (1, Printed ("[ad] AdMob interstitial YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID"));
	}

	[Fact]
	public void PlayOpensSceneOne ()
	{
		Menu ("jungle");
		Do ("click playStyle");
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void SoundButtonFlipsSoundOnAndItsFace ()
	{
		Menu ("deer");
		Do ("click soundOnStyle");
		// SoundOn is stored as the text "True" or "False", and the button's style swaps to match.
		Assert.Equal ("False", PlayerPrefs.GetString ("SoundOn"));
		Assert.True (Shows ("Button soundOffStyle"));
		Do ("click soundOffStyle");
		Assert.Equal ("True", PlayerPrefs.GetString ("SoundOn"));
		Assert.True (Shows ("Button soundOnStyle"));
	}

	[Fact]
	public void MusicButtonSwitchesTheMusicAndASecondStartRemembersIt ()
	{
		string prefs = Path.GetTempFileName ();
		Menu ("jungle", prefs);
		Do ("click musicOnStyle");
		Assert.False (GameObject.Find ("Manu").audio.enabled);
		// The second start reads the same file, so the music stays off and its button shows
		// musicOffStyle.
		Menu ("jungle", prefs);
		File.Delete (prefs);
		Assert.True (Shows ("Button musicOffStyle"));
		Assert.False (GameObject.Find ("Manu").audio.enabled);
		Do ("click musicOffStyle");
		Assert.True (GameObject.Find ("Manu").audio.enabled);
	}

	[Fact]
	public void MoreOpensTheStore ()
	{
		Menu ("jungle");
		Do ("click moreStyle");
		// More is expected to print the store page address once.
		Assert.Equal (1, Printed ("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en"));
	}

	[Fact]
	public void EscapeAsksToQuitNoReloadsYesQuits ()
	{
		Menu ("jungle");
		Do ("key Escape");
		Assert.True (Shows ("Button YesStyel"));
		Assert.Equal (0, Time.timeScale);
		Assert.False (GameObject.Find ("Manu").audio.enabled);
		Do ("click noStyle");
		// No reloads the menu from its loading screen and lets time run again.
		Assert.True (Shows ("Texture loadingTex"));
		Assert.Equal (1, Time.timeScale);
		Do ("wait 8.1", "key Escape", "click YesStyel");
		Assert.True (Application.quit);
	}

	[Fact]
	public void BackShowsAReadyStartAppAdElseQuits ()
	{
		Menu ("deer");
		Do ("key Escape");
		// The first back press shows the ready StartApp ad and the game stays open. The second
		// finds no ad ready and quits.
		Assert.Equal (1, Printed ("[ad] StartApp"));
		Assert.False (Application.quit);
		Do ("key Escape");
		Assert.True (Application.quit);
	}
}
