/*
 * Seeds PlayerPrefs with a default ad network code for each of the five game moments, which
 * AdCallerScript.showAds reads later. A key is written only when it is absent, so a value already
 * stored survives. WaitForRequest waits for its WWW to finish, applies the same defaults, then
 * logs the error and the network name chosen for each moment.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using System.Collections;

public class DB : MonoBehaviour
{
	private int onLoadPlace;
	public int DefaultLoad;
	public int DefaultPause;
	public int DefaultGameOver;
	public int DefaultLevelClear;
	public int DefaultReward;
	private int onPausePlace = 1;
	private int onGameOverPlace = 2;
	private int onLevelClearPlace = 3;
	private int onRewardVideoPlace = 4;
	
	/// <summary>
	/// The index is the stored code: 0 is no ad and 1 to 8 name networks, so each stored value must
	/// parse to 0 to 8 for the lookups below.
	/// </summary>
	private string[] AdNetworks = {string.Empty, "Admob", "Heyzap Interstitial", "Chartboost Interstitial", "Heyzap Video", "Unity Ads", "Chartboost Reward", "Heyzap Reward", "Leadbolt"};
	
	// Use this for initialization
	void Start () 
	{ 
		// The defaults come from the Inspector; for example, DefaultLoad 3 stores "3", a
		// Chartboost interstitial.
		if(keyExists ("onLoad") == false)
		{					
			PlayerPrefs.SetString ("onLoad", DefaultLoad.ToString ());
		}
		
		if(keyExists ("onPause") == false)
		{
			PlayerPrefs.SetString ("onPause", DefaultPause.ToString ());
		}
		
		if(keyExists ("onGameOver") == false)
		{
			PlayerPrefs.SetString ("onGameOver", DefaultGameOver.ToString ());
		}
		
		if(keyExists ("onLevelClear") == false)
		{
			PlayerPrefs.SetString ("onLevelClear", DefaultLevelClear.ToString ());
		}
		
		if(keyExists ("onRewardVideo") == false)
		{
			PlayerPrefs.SetString ("onRewardVideo", DefaultReward.ToString ());
		}
	}
	
	void Update () 
	{
	}
	
	IEnumerator WaitForRequest(WWW www)
	{
		// Wait for download to complete
		yield return www;
		
		if(keyExists ("onLoad") == false)
		{					
			PlayerPrefs.SetString ("onLoad", DefaultLoad.ToString ());
		}
		
		if(keyExists ("onPause") == false)
		{
			PlayerPrefs.SetString ("onPause", DefaultPause.ToString ());
		}
		
		if(keyExists ("onGameOver") == false)
		{
			PlayerPrefs.SetString ("onGameOver", DefaultGameOver.ToString ());
		}
		
		if(keyExists ("onLevelClear") == false)
		{
			PlayerPrefs.SetString ("onLevelClear", DefaultLevelClear.ToString ());
		}
		
		if(keyExists ("onRewardVideo") == false)
		{
			PlayerPrefs.SetString ("onRewardVideo", DefaultReward.ToString ());
		}
		
		// error
		Debug.Log("Connection Failed!");
        Debug.Log("WWW Error: " + www.error);
		Debug.Log ("On Launch = " + AdNetworks[int.Parse (PlayerPrefs.GetString ("onLoad"))]);
		Debug.Log ("On Pause = " + AdNetworks[int.Parse (PlayerPrefs.GetString ("onPause"))]);
		Debug.Log ("On Game Over = " + AdNetworks[int.Parse (PlayerPrefs.GetString ("onGameOver"))]);
		Debug.Log ("On Level Clear = " + AdNetworks[int.Parse (PlayerPrefs.GetString ("onLevelClear"))]);
		Debug.Log ("Reward Video = " + AdNetworks[int.Parse (PlayerPrefs.GetString ("onRewardVideo"))]);
	}
	
	//Key exists
	bool keyExists(string keyID)
	{
		return PlayerPrefs.HasKey (keyID);
	}
}
