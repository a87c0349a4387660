// Stand-in for the Chartboost SDK: ads are kept in AdNetworks. Nothing reaches a network.
namespace ChartboostSDK {
	public class CBLocation {
		public static readonly CBLocation Default = new CBLocation();
	}

	public static class Chartboost {
		const string Interstitial = "Chartboost interstitial";
		const string RewardedVideo = "Chartboost rewarded video";

		/// <summary>
		/// Location is ignored: one cached ad for all, unlike the SDK's per-location cache.
		/// </summary>
		public static void cacheInterstitial(CBLocation location) {
			AdNetworks.Fetch(Interstitial);
		}

		public static bool hasInterstitial(CBLocation location) {
			return AdNetworks.IsReady(Interstitial);
		}

		public static void showInterstitial(CBLocation location) {
			AdNetworks.Show(Interstitial);
		}

		public static void cacheRewardedVideo(CBLocation location) {
			AdNetworks.Fetch(RewardedVideo);
		}

		public static bool hasRewardedVideo(CBLocation location) {
			return AdNetworks.IsReady(RewardedVideo);
		}

		public static void showRewardedVideo(CBLocation location) {
			AdNetworks.Show(RewardedVideo);
		}
	}
}
