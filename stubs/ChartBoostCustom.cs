// Stand-in for the game's Chartboost wrapper (ChartBoostCustom): ads are not rebuilt; it keeps and prints what it was asked.
public class ChartBoostCustom {

	public static readonly ChartBoostCustom Instance = new ChartBoostCustom ();

	public readonly Asked asked = new Asked ("ChartBoostCustom");

	public void Init () {
		asked.Log ("Init()");
	}

	public void CacheUpdate () {
		asked.Log ("CacheUpdate()");
	}

	public void ShowInterstitial () {
		asked.Log ("ShowInterstitial()");
	}

	public void CacheMoreApps () {
		asked.Log ("CacheMoreApps()");
	}

	public void ShowMoreApps () {
		asked.Log ("ShowMoreApps()");
	}
}
