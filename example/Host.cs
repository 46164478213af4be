// The start: a console host that does the engine's part and no more. It builds the scene (the objects, the
// scripts on them and their inspector fields), then reads commands from standard input:
//   send <object path> <message> [times]   delivers a message to an active object, as a tap, a button or physics would
//   wait <seconds>                          runs frames
// and prints a short state line after each.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public class Host {

	const float Frame = 1 / 32f;

	static readonly string[] screens = {
		"Platform0", "Platform0/BtnMusic/MusicOff", "Platform1", "Platform2", "Platform2/Next", "Platform3", "Platform4", "Platform4/AddOnPicker",
		"Platform4/BGPicker", "Platform4/WrapperPicker", "Final", "Final/FinalButtons", "StoreScreen", "PrivacyPolicy"
	};

	public readonly Dictionary<string, GameObject> objects = new Dictionary<string, GameObject> ();
	readonly List<GameObject> roots = new List<GameObject> ();

	static void Main () {
		Host host = new Host ();
		string line;
		while ((line = Console.ReadLine ()) != null)
			Console.WriteLine (host.Run (line));
	}

	public GameObject this [string path] {
		get { return objects [path]; }
	}

	public Host () {
		// The making flow: platforms 0 (home) to 4, then the final screen
		GameObject[] platforms = Enumerable.Range (0, 5).Select (i => Add ("Platform" + i, i == 0)).ToArray ();
		foreach (GameObject platform in platforms)
			platform.AddComponent<Animation> ();
		platforms [2].AddComponent<AudioSource> ();
		platforms [4].AddComponent<AudioSource> ();
		GameObject final = Add ("Final", false);
		Add<Panel0Home> ("Platform0/Next", "currentPlatform", platforms [0], "nextPlatform", platforms [1]);
		Add<Panel1Sugar> ("Platform1/Next", "currentPlatform", platforms [1], "nextPlatform", platforms [2]);
		GameObject machineNext = Add ("Platform2/Next", false);
		Add<Panel2Machine> ("Platform2/Next", "currentPlatform", platforms [2], "nextPlatform", platforms [3]);
		Add<Panel4TopView> ("Platform4/Next", "currentPlatform", platforms [4], "nextPlatform", final);

		// Home screens
		GameObject storeScreen = Add ("StoreScreen", false);
		GameObject privacyPolicy = Add ("PrivacyPolicy", false);
		Add<BtnStore> ("Platform0/BtnStore", "homeScreen", platforms [0], "storeScreen", storeScreen);
		Add<BtnPrivacyPolicy> ("Platform0/BtnPrivacyPolicy", "privacyPolicy", privacyPolicy, "homeScreen", platforms [0]);
		Add<BtnOK> ("PrivacyPolicy/BtnOK", "privacyPolicy", privacyPolicy, "homeScreen", platforms [0]);
		Add<BtnMusic> ("Platform0/BtnMusic", "musicOff", Add ("Platform0/BtnMusic/MusicOff"));

		// Sugar, and the machine: the chosen sugar with its candy, the cone and the trigger
		foreach (GameObject sugar in AddRange ("Platform1/Sugars", 6, true))
			sugar.AddComponent<SelectSugar> ();
		GameObject[] shownSugars = AddRange ("Platform2/Sugars", 6, false);
		Add<SugarToShow> ("Platform2/Sugars", "time", 0.5f, "sugar", shownSugars);
		GameObject cone = Add ("Platform2/Cone");
		cone.AddComponent<Collider> ();
		GameObject[] candies = new GameObject [6];
		for (int i = 0; i < 6; i++) {
			candies [i] = Add<CandyToCone> ("Platform2/Sugars/" + i + "/Candy", "cone", cone, "deltaY", 1f).gameObject;
			candies [i].AddComponent<ConstantForce> ();
			candies [i].AddComponent<Rigidbody> ();
		}
		Add<CandyOnCotton> ("Platform2/Trigger", "Candies", candies, "btnNext", machineNext);

		// Sticks
		GameObject[] sticks = AddRange ("Platform3/Sticks", 8, true);
		foreach (GameObject stick in sticks) {
			stick.AddComponent<Animation> ();
			stick.AddComponent<SelectStick> ();
			Inspect (stick.AddComponent<Panel3Stick> (), "currentPlatform", platforms [3], "nextPlatform", platforms [4]);
		}
		Add<BtnRight> ("Platform3/BtnRight", "Sticks", sticks);
		GameObject[] stickLocks = Locks ("Platform3/Sticks", 1, 2, 3, 4);
		Add<UnlockSticks> ("Platform3/Sticks", "locks", stickLocks);
		Add<StickToShow> ("Platform4/Sticks", "time", 0.5f, "sticks", AddRange ("Platform4/Sticks", 8, false));

		// Decorate: the shown items, the three tabs and their pickers
		Add<AddOnsToShow> ("Platform4/AddOns", "addOns", AddRange ("Platform4/AddOns", 8, false));
		Add<BGToShow> ("Platform4/Backgrounds", "backgrounds", AddRange ("Platform4/Backgrounds", 8, false));
		Add<WrappersToShow> ("Platform4/Wrappers", "wrappers", AddRange ("Platform4/Wrappers", 8, false));
		GameObject[] addonLocks = Picker<SelectAddOn, UnlockAddons> ("Platform4/AddOnPicker", "addons");
		GameObject[] bgLocks = Picker<SelectBG, UnlockBG> ("Platform4/BGPicker", "bg");
		GameObject[] wrapperLocks = Picker<SelectWrapper, UnlockWrappers> ("Platform4/WrapperPicker", "wrappers");
		foreach (string tab in new[] { "BtnAddOns", "BtnBackgrounds", "BtnWrappers" })
			Add<SelectionScreen> ("Platform4/" + tab, "addOn", this ["Platform4/AddOnPicker"],
				"background", this ["Platform4/BGPicker"], "wrapper", this ["Platform4/WrapperPicker"]);

		// The final screen's buttons
		GameObject finalButtons = Add ("Final/FinalButtons");
		Add<BtnTakePhoto> ("Final/FinalButtons/BtnTakePhoto", "finalButtons", finalButtons);
		Add<BtnSendEmail> ("Final/FinalButtons/BtnSendEmail", "finalButtons", finalButtons, "emailSubject", "My cotton candy");
		Add<FBPostScreenShot> ("Final/FinalButtons/BtnShare");

		// Store and purchases
		Add<Store> ("StoreScreen");
		Add<StoreListner> ("StoreListner", "sticksLocks", stickLocks, "wrappersLocks", wrapperLocks,
			"adonsLocks", addonLocks, "backgroundsLocks", bgLocks);

		// Ads; RevMob calls DialogAd back on the object named as DialogAd names its listener
		Add<ApplovinAd> ("Ads");
		Add<FullScreenAd> ("Ads");
		Add<MoreGames> ("Ads");
		DialogAd dialogAd = Add<DialogAd> ("DialogAd");

		// Inventory and the render queue
		Add<InvDatabase> ("Inventory", "items", new List<InvBaseItem> {
			new InvBaseItem { id = 1, name = "Sword", slot = InvBaseItem.Slot.Weapon, minItemLevel = 1, maxItemLevel = 10 },
			new InvBaseItem { id = 2, name = "Shield", slot = InvBaseItem.Slot.Shield, minItemLevel = 5, maxItemLevel = 15 },
			new InvBaseItem { id = 3, name = "Helmet", slot = InvBaseItem.Slot.Head, minItemLevel = 10, maxItemLevel = 20 }
		});
		InvEquipment equipment = Add<InvEquipment> ("Inventory/Knight");
		Add<EquipItems> ("Inventory/Knight", "itemIDs", new[] { 1, 3, 42 });
		Add<EquipRandomItem> ("Inventory/BtnRandomItem", "equipment", equipment);
		Add<Renderer> ("RenderQueue", "sharedMaterial", new Material ("Candy"));
		Add<SetRenderQueue> ("RenderQueue", "renderQueue", 3000);

		// The scene loads: the active roots wake, then the first frame
		foreach (GameObject root in roots)
			root.SetActive (true);
		dialogAd.name = dialogAd.revmob.listenerName;
		MonoBehaviour.RunFrame (0);
	}

	public string Run (string command) {
		string[] words = command.Split (new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		float seconds;
		if (words.Length >= 3 && words [0] == "send") {
			int times;
			int end = words.Length;
			if (int.TryParse (words [end - 1], out times))
				end--;
			else
				times = 1;
			string path = string.Join (" ", words, 1, Math.Max (end - 2, 0));
			GameObject target;
			if (end < 3 || !objects.TryGetValue (path, out target))
				return "no object " + path;
			if (!target.activeInHierarchy)
				return path + " is not active";
			for (int i = 0; i < times; i++)
				target.SendMessage (words [end - 1]);
			MonoBehaviour.RunFrame (0);
		}
		else if (words.Length == 2 && words [0] == "wait" && float.TryParse (words [1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) {
			for (float waited = 0; waited < seconds; waited += Frame)
				MonoBehaviour.RunFrame (Frame);
		}
		else {
			return "commands: send <object path> <message> [times], wait <seconds>";
		}
		return State ();
	}

	// Open screens, the player's selections and the unlocked packs.
	string State () {
		GameManager game = GameManager.Instance;
		GameIDs ids = GameIDs.Instance;
		string unlocked = (ids.All ? " all" : "") + (ids.Sticks ? " sticks" : "") + (ids.Addons ? " addons" : "")
			+ (ids.Backgrounds ? " backgrounds" : "") + (ids.Wrappers ? " wrappers" : "");
		return "[" + string.Join (" ", screens.Where (path => objects [path].activeInHierarchy)) + "] sugar " + game.sugarSelected
			+ ", stick " + game.stickSelected + ", add-on " + game.AddOnSelected + ", background " + game.BGSelected
			+ ", wrapper " + game.WrapperSelected + "; unlocked:" + (unlocked == "" ? " none" : unlocked);
	}

	// The object at path, made (with its parents) if it is not there yet. Roots are built inactive, as a scene
	// loads, and the active ones woken at the end.
	GameObject Add (string path, bool active = true) {
		if (objects.ContainsKey (path))
			return objects [path];
		int slash = path.LastIndexOf ('/');
		GameObject obj = new GameObject (path.Substring (slash + 1));
		objects [path] = obj;
		if (slash < 0) {
			obj.SetActive (false);
			if (active)
				roots.Add (obj);
		}
		else {
			obj.transform.parent = Add (path.Substring (0, slash)).transform;
			obj.SetActive (active);
		}
		return obj;
	}

	GameObject[] AddRange (string path, int count, bool active) {
		return Enumerable.Range (0, count).Select (i => Add (path + "/" + i, active)).ToArray ();
	}

	// Adds a script to the object at path and sets its inspector fields from name, value pairs.
	T Add<T> (string path, params object[] fields) where T : Component, new () {
		return Inspect (Add (path).AddComponent<T> (), fields);
	}

	static T Inspect<T> (T script, params object[] fields) {
		for (int i = 0; i < fields.Length; i += 2)
			typeof (T).GetField ((string)fields [i]).SetValue (script, fields [i + 1]);
		return script;
	}

	GameObject[] Locks (string path, params int[] items) {
		return items.Select (i => Add (path + "/" + i + "/Lock")).ToArray ();
	}

	// A picker of eight items, closed at start: items 0, 1, 2 and 7 carry locks, hidden by its Unlock script.
	GameObject[] Picker<TSelect, TUnlock> (string path, string locksField) where TSelect : Component, new () where TUnlock : Component, new () {
		Add (path, false);
		foreach (GameObject item in AddRange (path, 8, true))
			item.AddComponent<TSelect> ();
		GameObject[] locks = Locks (path, 0, 1, 2, 7);
		Add<TUnlock> (path, locksField, locks);
		return locks;
	}
}
