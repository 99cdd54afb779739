// Stand-in for the AdMob and Heyzap ad plug-ins: no ad service here, so each call prints one line
// of what it would show. A fetch makes that tag's interstitial available; showing it uses it up.
using System;
using System.Collections.Generic;

public enum AdMobAndroidAd { phone320x50 }

public enum AdMobAdPlacement { TopCenter }

public static class AdMobAndroid
{
	public static void init(string publisherId) { Console.WriteLine("AdMob: init"); }

	public static void createBanner(string unitId, AdMobAndroidAd type, AdMobAdPlacement placement)
	{
		Console.WriteLine("AdMob: banner " + type + " at " + placement);
	}
}

public static class HeyzapAds
{
	public const int FLAG_DISABLE_AUTOMATIC_FETCHING = 1;

	public static void start(string publisherId, int flags) { Console.WriteLine("Heyzap: start"); }
}

public static class HZInterstitialAd
{
	static readonly HashSet<string> fetched = new HashSet<string>();

	public static void fetch(string tag)
	{
		fetched.Add(tag);
		Console.WriteLine("Heyzap: interstitial fetched (" + tag + ")");
	}

	public static bool isAvailable(string tag) { return fetched.Contains(tag); }

	public static void show(string tag)
	{
		fetched.Remove(tag);
		Console.WriteLine("Heyzap: interstitial shown (" + tag + ")");
	}
}
