/*
 * Shows full-screen, video and rewarded ads from AdMob, Chartboost, Heyzap and Unity Ads when
 * other code raises integer flags in PlayerPrefs. Start requests the AdMob ads and caches the
 * other networks' ads. Update polls the five flags each frame and passes the set one to showAds.
 * showAds reads the stored network code for that game moment, tries that network and falls back
 * through others until one has an ad ready, then clears every flag. The AdMob unit IDs and the
 * per-moment codes are read from PlayerPrefs, where InitializeSDK and DB write them.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using ChartboostSDK;

public class AdCallerScript : MonoBehaviour
{
	public bool launchAd;
	public bool displayBanner;
	/// <summary>
	/// launchAdValue keeps its default of 0. These values pick the key in showAds: 0 to 4 map to
	/// onLoad through onRewardVideo.
	/// </summary>
	private int launchAdValue;
	private int pauseAdValue = 1;
	private int gameOverAdValue = 2;
	private int levelClearAdValue = 3;
	private int rewardVideoAdValue = 4;
	private int numberOfAds = 4;		//Change this valus with number of Ad plugins in the game

	public AdPosition intendedAdPosition; 

	/// <summary>
	/// These are static, so every instance shares one interstitial and one banner, and each new
	/// request replaces the stored object.
	/// </summary>
	private static InterstitialAd interstitial;
	private static BannerView bannerView;

	// Use this for initialization
	void Start () 
	{
		initAds ();
	}
	//For Admob
	public void RequestBanner()
	{
		// The ad unit ID comes from the AdmobBanner key that InitializeSDK writes.
		bannerView = new BannerView (PlayerPrefs.GetString("AdmobBanner"), AdSize.Banner, intendedAdPosition);
	
		AdRequest newrequest = new AdRequest.Builder().Build();
		
		bannerView.LoadAd (newrequest);	
	}

	public void RequestInterstitial()
	{
		interstitial = new InterstitialAd (PlayerPrefs.GetString("AdmobInter"));
		
		AdRequest newrequest = new AdRequest.Builder().Build();
		
		interstitial.LoadAd (newrequest);
	}

	public void destroyBanner()
	{
		bannerView.Destroy ();
	}

	//Initializing the Ad plugins
	private void initAds()
	{
		Debug.Log ("Initializing ADs");
		
		if(displayBanner)
		{
			RequestBanner ();
		}
		RequestInterstitial ();
		Chartboost.cacheInterstitial (CBLocation.Default);
		HZInterstitialAd.fetch ("default");
		HZVideoAd.fetch ("default");
		Chartboost.cacheRewardedVideo (CBLocation.Default);
		HZIncentivizedAd.fetch ("default");

		// The launch ad is queued only when the MenuAdOnce key is 1 and launchAd is ticked;
		// displayLaunchAd then raises the Load flag 2 s later.
		if(PlayerPrefs.GetInt("MenuAdOnce") == 1 && launchAd)
		{
			Debug.Log ("MenuAd");
			Invoke ("displayLaunchAd", 2f);
		}
	}
	
	/// <summary>
	/// Clearing all five flags after any show stops Update from showing the same ad again on the
	/// next frame.
	/// </summary>
	private void resetPrefs()
	{
		PlayerPrefs.SetInt ("Load", 0);
		PlayerPrefs.SetInt ("Pause", 0);
		PlayerPrefs.SetInt ("GameOver", 0);
		PlayerPrefs.SetInt ("LevelClear", 0);
		PlayerPrefs.SetInt ("RewardVideo", 0);
	}
	
	//Check if reward video is loaded
	public bool isRewardVideo()
	{
		if(Chartboost.hasRewardedVideo (CBLocation.Default) || HZIncentivizedAd.isAvailable ("default"))
		{
			return true;
		}
		
		return false;
	}

	/// <summary>
	/// Each show helper returns true only when its network had an ad ready and showed it, then
	/// fetches the next one so a later call finds one loaded.
	/// </summary>
	private bool showChartboost()
	{
		if(Chartboost.hasInterstitial (CBLocation.Default))
		{
			Chartboost.showInterstitial (CBLocation.Default);
			Chartboost.cacheInterstitial (CBLocation.Default);
			return true;
		}
		
		return false;
	}
	
	private bool showHeyzapInterAd()
	{
		if(HZInterstitialAd.isAvailable ("default"))
		{
			HZInterstitialAd.show ("default");
			HZInterstitialAd.fetch ("default");
			return true;
		}
		return false;
	}
	
	private bool showHeyzapVideo()
	{
		if(HZVideoAd.isAvailable ("default"))
		{
			HZVideoAd.show ("default");
			HZVideoAd.fetch ("default");
			return true;
		}
		return false;
	}

	private bool showAdmob()
	{
		if (interstitial.IsLoaded())
		{
			interstitial.Show();
			RequestInterstitial();
			return true;
		}
		return false;
	}

	private bool showUnity()
	{
		if (UnityEngine.Advertisements.Advertisement.isReady()) 
		{
			UnityEngine.Advertisements.Advertisement.Show();
			return true;
		}
		return false;
	}
	
	void Update () 
	{		
		// Because showAds clears every flag, the checks after a shown ad read 0: if Load and
		// GameOver are both 1 in one frame, only the Load slot's ad runs.
		if(PlayerPrefs.GetInt ("Load") == 1)
		{
			showAds (launchAdValue);
		} 
		
		if(PlayerPrefs.GetInt ("Pause") == 1)
		{
			showAds (pauseAdValue);
		}
		
		if(PlayerPrefs.GetInt ("GameOver") == 1)
		{
			showAds (gameOverAdValue);
		}
		
		if(PlayerPrefs.GetInt ("LevelClear") == 1)
		{
			showAds (levelClearAdValue);
		}
		
		if(PlayerPrefs.GetInt ("RewardVideo") == 1)
		{
			showAds (rewardVideoAdValue);
		}
	}
	
	private void showAds(int adPosition)
	{
		Debug.Log ("In show ads");
		string ad = null;
		
		switch(adPosition)
		{
		case 0:
			ad = "onLoad";
			break;
			
		case 1:
			ad = "onPause";
			break;
			
		case 2:
			ad = "onGameOver";
			break;
			
		case 3:
			ad = "onLevelClear";
			break;
			
		case 4:
			ad = "onRewardVideo";
			break;
			
		default:
			Debug.Log ("Invalid value from server");
			break;
		}
		
		switch(int.Parse (PlayerPrefs.GetString (ad)))
		{
		case 0:						// no ad
			Debug.Log ("No ad here");
			break;
			
		case 1:						//Interstitial admob
			Debug.Log ("Show Admob interstitial");
			// The && chain stops at the first helper that returns true, so code 1 tries AdMob,
			// then Chartboost, then the Heyzap interstitial, then Heyzap video.
			if(!showAdmob () && !showChartboost () && !showHeyzapInterAd () && !showHeyzapVideo())
			{
			}
			break;
			
		case 2:						//Interstitial heyzap
			Debug.Log ("Show Heyzap interstitial");
			if(!showHeyzapInterAd () && !showChartboost () && !showHeyzapVideo())
			{
			}
			break;
			
		case 3:						//Interstitial Chartboost
			Debug.Log ("Show Chartboost interstitial");
			if(!showChartboost () && !showHeyzapInterAd () && !showHeyzapVideo())
			{
			}
			break;
			
		case 4:						//Video ad from Heyzap
			Debug.Log ("Show Heyzap video ad");
			
			if(!showHeyzapVideo () && !showUnity () && !showChartboost () && !showHeyzapInterAd())
			{
			}
			break;
			
		case 5:						//Video ad from Unity Ads
			Debug.Log ("Show Unity Video AD");
			
			if(!showUnity() && !showHeyzapVideo () && !showChartboost ())
			{
			}
			
			break;
			
		// Rewarded codes 6 and 7 try only the two rewarded networks, in opposite order.
		case 6:						//Reward video from Chartboost
			Debug.Log ("Show chartboost reward video");
			
			if(Chartboost.hasRewardedVideo (CBLocation.Default))
			{
				Chartboost.showRewardedVideo (CBLocation.Default);
			}
			else if(HZIncentivizedAd.isAvailable ("default"))
			{
				HZIncentivizedAd.show ("default");
			}
			break;
			
		case 7:						//Reward video from Heyzap
			Debug.Log ("Show Heyzap reward video");
			
			if(HZIncentivizedAd.isAvailable ("default"))
			{
				HZIncentivizedAd.show ("default");
			}
            else if (Chartboost.hasRewardedVideo(CBLocation.Default))
            {
                Chartboost.showRewardedVideo(CBLocation.Default);
            }
			break;
			
		// Any other code, such as 8, tries Chartboost, then the Heyzap interstitial, then AdMob.
		default:
			Debug.Log ("Invalid value from server, so show Admob");
			if(!showChartboost () && !showHeyzapInterAd () && !showAdmob())
			{
			}
			
			break;
		}
		resetPrefs ();
	}
	
	/// <summary>
	/// This is public so Invoke can call it by name. It only raises the Load flag, and Update shows
	/// the ad on its next pass.
	/// </summary>
	public void displayLaunchAd()
	{
		if(launchAd)
		{
			PlayerPrefs.SetInt ("Load", 1);
			Debug.Log ("Calling the launch ad");
		}
	}
	
	void OnGUI()
	{
		
	}
}
