/*
 * Sets the AppLovin SDK key, initializes the SDK, preloads an interstitial, then shows it when
 * applovinShowInterstitial is called.
 */
using UnityEngine;

public class ApplovinAd : MonoBehaviour
{
	public static ApplovinAd instance;

	void Awake ()
	{
		// The key is set in Awake so it is in place before InitializeSdk runs in Start.
		AppLovin.SetSdkKey (GameIDs.APPLOVIN_APP_ID_ANDROID);	
	}

	void Start ()
	{
		instance = this;
		AppLovin.InitializeSdk ();
		AppLovin.PreloadInterstitial ();
	
	}
	

	/* 
	 * @Method : applovinShowInterstitial
	 * @Purpose : Shows Applovin Interstitial Ad
	 */

	public void applovinShowInterstitial(){
		Debug.Log("Applovin Interstitial Script");
		AppLovin.ShowInterstitial();
	}
}
