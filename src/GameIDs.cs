/// <summary>
/// The game's ids, and the packs the player has unlocked; only a purchase unlocks them.
/// </summary>
public class GameIDs {

	public const string APPLOVIN_APP_ID_ANDROID = "YOUR_APPLOVIN_ANDROID_SDK_KEY";
	public const string ANDROID_INAPP_PURCHASE_KEY = "YOUR_ANDROID_INAPP_PURCHASE_KEY";

	private static GameIDs instance;
	public static GameIDs Instance {
		get {
			if (instance == null) {
				instance = new GameIDs();
			}
			return instance;
		}
	}

	public bool All;
	public bool Sticks;
	public bool Wrappers;
	public bool Addons;
	public bool Backgrounds;
}
