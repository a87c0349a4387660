/*
 * Starts Heyzap, stores the AdMob interstitial and banner unit IDs in PlayerPrefs and initialises
 * Unity Ads only on supported platforms. AdCallerScript's AdMob requests use whatever IDs are
 * stored when they run.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class InitializeSDK : MonoBehaviour {
	public string HeyzapID;
	
	public string AdmobInter;
	
	public string AdmobBanner;

	public string UnityID;
	
	// Use this for initialization
	void Start () 
	{
		HeyzapAds.start (HeyzapID, HeyzapAds.FLAG_NO_OPTIONS);
		PlayerPrefs.SetString ("AdmobInter", AdmobInter);
		PlayerPrefs.SetString ("AdmobBanner", AdmobBanner);
		
		if(UnityEngine.Advertisements.Advertisement.isSupported) 
		{ 
			UnityEngine.Advertisements.Advertisement.allowPrecache = true;          
			UnityEngine.Advertisements.Advertisement.Initialize (UnityID,false);     
		} 
		else 
		{           
			Debug.Log("Platform not supported for Unity ADs");      
		}  
	}
	
	void Update () 
	{
	}
}
