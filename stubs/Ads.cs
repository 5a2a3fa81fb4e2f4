// Stand-ins for the ad services, which are not rebuilt here: AdMob (GoogleMobileAds.Api), Heyzap, StartApp
// and Unity Ads (UnityEngine.Advertisements). A load makes one ad ready; a show prints "[ad] ..." and uses it up.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build ()
			{
				return new AdRequest ();
			}
		}
	}

	public class InterstitialAd
	{
		readonly string adUnitId;
		bool loaded;

		public InterstitialAd (string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd (AdRequest request)
		{
			loaded = true;
		}

		public bool IsLoaded ()
		{
			return loaded;
		}

		public void Show ()
		{
			if (loaded)
				Console.WriteLine ("[ad] AdMob interstitial " + adUnitId);
			loaded = false;
		}
	}
}

namespace Heyzap
{
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;

		public static void Start (string publisherId, int options)
		{
		}
	}

	public static class HZInterstitialAd
	{
		static bool ready;

		public static void Fetch ()
		{
			ready = true;
		}

		public static void Show ()
		{
			if (ready)
				Console.WriteLine ("[ad] Heyzap interstitial");
			ready = false;
		}
	}
}

namespace StartApp
{
	public static class StartAppWrapper
	{
		static bool ready;

		public static void init ()
		{
		}

		public static void loadAd ()
		{
			ready = true;
		}

		public static void showAd ()
		{
			if (ready)
				Console.WriteLine ("[ad] StartApp");
			ready = false;
		}

		// Shows a ready ad and says so; with none ready the back press is left to the game.
		public static bool onBackPressed (string gameObjectName)
		{
			bool shown = ready;
			showAd ();
			return shown;
		}
	}
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static bool ready;

		public static void Initialize (string appId, bool testMode)
		{
			ready = true;
		}

		public static bool IsReady ()
		{
			return ready;
		}

		public static void Show ()
		{
			if (ready)
				Console.WriteLine ("[ad] Unity Ads");
			ready = false;
		}
	}
}
