// Stand-in shared by the ad SDK stand-ins: which ads are ready and which were shown. Nothing reaches a network.
using System.Collections.Generic;
using UnityEngine;

public static class AdNetworks {
	public static readonly List<string> Shown = new List<string>();
	static readonly HashSet<string> ready = new HashSet<string>();

	public static void Reset() {
		ready.Clear();
		Shown.Clear();
	}

	public static void Fetch(string ad) {
		ready.Add(ad);
	}

	public static bool IsReady(string ad) {
		return ready.Contains(ad);
	}

	public static bool Show(string ad) {
		if (!ready.Remove(ad))
			return false;
		Shown.Add(ad);
		Debug.Log("Ad shown: " + ad);
		return true;
	}
}
