// Stand-in for the Heyzap ad SDK (an ad service, not rebuilt here): a fetch makes one ad of its
// tag ready, and showing it prints that it was shown and uses it up.
using System.Collections.Generic;
using UnityEngine;

public static class HeyzapAds
{
	public const int FLAG_NO_OPTIONS = 0;

	public static void start(int flags)
	{
	}
}

public static class HZInterstitialAd
{
	private static readonly HashSet<string> ready = new HashSet<string>();

	public static void fetch(string tag)
	{
		ready.Add(tag);
	}

	public static bool isAvailable(string tag)
	{
		return ready.Contains(tag);
	}

	public static void show(string tag)
	{
		if (ready.Remove(tag))
			Debug.Log("ad shown: " + tag);
	}
}
