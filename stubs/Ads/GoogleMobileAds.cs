// Stand-in for the Google Mobile Ads (Admob) SDK: ads are kept in AdNetworks. Nothing reaches a network.
using UnityEngine;

namespace GoogleMobileAds.Api {
	public enum AdPosition {Top, Bottom}

	public class AdSize {
		public static readonly AdSize Banner = new AdSize();
	}

	public class AdRequest {
		public class Builder {
			public AdRequest Build() {
				return new AdRequest();
			}
		}
	}

	public class InterstitialAd {
		/// <summary>
		/// The unit id is ignored: every instance shares one ready ad, unlike the SDK.
		/// </summary>
		public InterstitialAd(string adUnitId) {
		}

		public void LoadAd(AdRequest request) {
			AdNetworks.Fetch("Admob interstitial");
		}

		public bool IsLoaded() {
			return AdNetworks.IsReady("Admob interstitial");
		}

		public void Show() {
			AdNetworks.Show("Admob interstitial");
		}
	}

	public class BannerView {
		public BannerView(string adUnitId, AdSize adSize, AdPosition position) {
		}

		public void LoadAd(AdRequest request) {
			AdNetworks.Fetch("Admob banner");
			AdNetworks.Show("Admob banner");
		}

		public void Destroy() {
			Debug.Log("Admob banner destroyed");
		}
	}
}
