// Stand-in for Unity Ads (UnityEngine.Advertisements): the video is kept in AdNetworks. Nothing reaches a network.
namespace UnityEngine.Advertisements {
	public static class Advertisement {
		const string Video = "Unity Ads video";

		public static bool isSupported = true;
		public static bool allowPrecache;

		public static void Initialize(string appId, bool testMode) {
			AdNetworks.Fetch(Video);
		}

		public static bool isReady() {
			return AdNetworks.IsReady(Video);
		}

		public static void Show() {
			AdNetworks.Show(Video);
		}
	}
}
