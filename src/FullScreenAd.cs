/*
 * Initializes the shared ChartBoostCustom in Awake, refreshes its cache in both Awake and Start,
 * and shows its interstitial on request.
 */
using UnityEngine;

public class FullScreenAd : MonoBehaviour {
	
	private ChartBoostCustom instance;

	public static FullScreenAd fullScreenAdInstance;
	void Awake(){
		fullScreenAdInstance = this;
		instance = ChartBoostCustom.Instance;
		instance.Init ();
		instance.CacheUpdate ();
	}
	void Start () {
		instance.CacheUpdate ();
	}

	public void ShowFullScreenAd(){
		instance.ShowInterstitial();	
	}
}
