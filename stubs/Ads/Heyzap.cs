// Stand-in for the Heyzap SDK: ads are kept in AdNetworks by name and tag ("Heyzap video:default"). Nothing reaches a network.
using UnityEngine;

public static class HeyzapAds {
	public const int FLAG_NO_OPTIONS = 0;

	/// <summary>
	/// Only logs here; the real start initializes the SDK with the publisher id.
	/// </summary>
	public static void start(string publisherId, int options) {
		Debug.Log("Heyzap started");
	}
}

public static class HZInterstitialAd {
	public static void fetch(string tag) {
		AdNetworks.Fetch("Heyzap interstitial:" + tag);
	}

	public static bool isAvailable(string tag) {
		return AdNetworks.IsReady("Heyzap interstitial:" + tag);
	}

	public static void show(string tag) {
		AdNetworks.Show("Heyzap interstitial:" + tag);
	}
}

public static class HZVideoAd {
	public static void fetch(string tag) {
		AdNetworks.Fetch("Heyzap video:" + tag);
	}

	public static bool isAvailable(string tag) {
		return AdNetworks.IsReady("Heyzap video:" + tag);
	}

	public static void show(string tag) {
		AdNetworks.Show("Heyzap video:" + tag);
	}
}

public static class HZIncentivizedAd {
	public static void fetch(string tag) {
		AdNetworks.Fetch("Heyzap incentivized:" + tag);
	}

	public static bool isAvailable(string tag) {
		return AdNetworks.IsReady("Heyzap incentivized:" + tag);
	}

	public static void show(string tag) {
		AdNetworks.Show("Heyzap incentivized:" + tag);
	}
}
