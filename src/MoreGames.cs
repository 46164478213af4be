using UnityEngine;

public class MoreGames : MonoBehaviour {
	
	private ChartBoostCustom instance;

	public static MoreGames moreGamesInstance;

	void Awake(){
		moreGamesInstance = this;
		// Kept across scene loads, so the static instance stays valid after a scene change.
		DontDestroyOnLoad (this);
		instance = ChartBoostCustom.Instance;
		instance.Init ();
		instance.CacheMoreApps ();
	}
	void Start () {
	}

	/*
	 * More Games Button
	 * Will redirect the user to Chartboost's More Apps
	 */
	public void ShowMoreGames(){
		Debug.Log ("More Games Button Clicked");
		GA.Instance.GAEventMoreGames ();
		instance.ShowMoreApps ();
	}
}
