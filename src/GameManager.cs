/// <summary>
/// The player's choices while making the candy, read and written by the selection and show scripts.
/// </summary>
public class GameManager {

	private static GameManager instance;
	public static GameManager Instance {
		get {
			if (instance == null) {
				instance = new GameManager();
			}
			return instance;
		}
	}

	public int sugarSelected = 0;
	public int stickSelected = 0;
	// -1 means nothing chosen yet.
	public int AddOnSelected = -1;
	public int BGSelected = -1;
	public int WrapperSelected = -1;
}
