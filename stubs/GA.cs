// Stand-in for the game's analytics wrapper (GA): the analytics service is not rebuilt; it keeps and prints each event.
public class GA {

	public static readonly GA Instance = new GA ();

	public readonly Asked events = new Asked ("GA");

	public void GAEventStore (string item) {
		events.Log ("GAEventStore(" + item + ")");
	}

	public void GAEventDialogAdServed () {
		events.Log ("GAEventDialogAdServed()");
	}

	public void GAEventMoreGames () {
		events.Log ("GAEventMoreGames()");
	}
}
