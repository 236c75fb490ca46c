/*
 * Builds a headless copy of the main-menu scene from GameObjects and components, then drives it
 * from console commands. Build wires the buttons to the menu, Facebook, free-coin, exit and dialog
 * handlers, and leaves the Exit page, dialog and toast hidden. Main reads lines of "click NAME",
 * "wait SECONDS", "pause" or "resume". After each line it runs one frame and prints the tree of
 * active objects with their texts and image sizes. It stops at end of input or when
 * Application.quitting fires.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System.Globalization;

public class Program {
	public static void Main (string[] args) {
		Build (args [0], args [1], args [2]);
		bool quit = false;
		// Quitting from inside the game, such as the Quit button, ends the loop after the current
		// print.
		Application.quitting += () => quit = true;
		string line = "";
		do {
			// The appended space keeps words [1] in range for a bare word or an empty line. The
			// empty first line matches no command and only runs a frame and prints.
			string[] words = (line + " ").Split (' ');
			try {
				if (words [0] == "click")
					Click (words [1]);
				if (words [0] == "wait")
					PlayerLoop.Run (float.Parse (words [1], CultureInfo.InvariantCulture));
				if (words [0] == "pause" || words [0] == "resume")
					PlayerLoop.Pause (words [0] == "pause");
				// Every line ends with one frame, so callbacks queued by the command run before
				// the print.
				PlayerLoop.Frame ();
			} catch (Exception e) {
				// A missing or inactive button (Find gives null) or a bad number only prints its
				// message, and the loop goes on.
				Console.WriteLine (e.Message);
			}
			Console.WriteLine ("--");
			// Print starts at each root and skips any inactive object together with its subtree.
			GameObject.all.FindAll (g => g.transform.parent == null).ForEach (g => Print (g.transform, ""));
		} while (!quit && (line = Console.ReadLine ()) != null);
	}

	public static void Click (string name) {
		GameObject.Find (name).GetComponent<Button> ().onClick.Invoke ();
	}

	static void Print (Transform t, string indent) {
		if (!t.gameObject.activeSelf)
			return;
		Text text = t.GetComponent<Text> ();
		Texture image = t.GetComponent<RawImage> ()?.texture;
		// Lines read like Coins "0" or Avatar [128x128], indented two spaces per level.
		Console.WriteLine (indent + t.gameObject.name + (text != null ? " \"" + text.text + "\"" : "") + (image != null ? " [" + image.width + "x" + image.height + "]" : ""));
		foreach (Transform child in t)
			Print (child, indent + "  ");
	}

	// The main-menu scene, as its scene file would hold it.
	public static void Build (string server, string dataPath, string bundleId) {
		// Creates the data folder if it is missing. PlayerPrefs and the Facebook session file are
		// kept under this path.
		Application.persistentDataPath = Directory.CreateDirectory (dataPath).FullName;
		Application.bundleIdentifier = bundleId;
		// Request URLs are this string plus a path such as "ads", so it must end with its
		// separator.
		APIManager.Instance.server = server;

		GameObject menu = new GameObject ("Menu");
		menu.AddComponent<ProfileAssistant> ();
		MainMenuManager manager = menu.AddComponent<MainMenuManager> ();
		manager.adsList = new ();
		FBConnect fb = menu.AddComponent<FBConnect> ();
		FreeCoin freeCoin = menu.AddComponent<FreeCoin> ();
		menu.AddComponent<LevelBonus> ();
		menu.AddComponent<AdManager> ();

		GameObject ui = new GameObject ("UI");
		// UIAssistant treats its direct children as pages, so every page is made a child of UI.
		UIAssistant pages = ui.AddComponent<UIAssistant> ();
		GameObject main = Add ("MainMenu", ui);
		AddButton ("Story", main, manager.onStoryClick);
		AddButton ("Endless", main, manager.onEndlessClick);
		AddButton ("Challenge", main, manager.onChallengeClick);
		GameObject login = AddButton ("Login", main, fb.onClick);
		fb.rankIcon_btnLogin = Add ("RankIcon", login, false);
		fb.FBIcon_btnLogin = Add ("FBIcon", login);
		AddButton ("Invite", main, fb.onInviteClick);
		AddButton ("Share", main, fb.onShareClick);
		freeCoin.freeCoin_MainMenu = AddButton ("FreeCoin", main, freeCoin.onCLick, false);
		AddButton ("Exit", main, () => pages.ShowPage ("Exit"));
		fb.fbAvata_Field = Add ("Avatar", main).AddComponent<RawImage> ();
		fb.fbName_Field = Add ("Name", main).AddComponent<Text> ();
		GameObject coins = Add ("Coins", main);
		coins.AddComponent<Text> ();
		coins.AddComponent<ItemCounter> ().item = "seed";
		GameObject store = Add ("Store", ui);
		freeCoin.itemStoreFreeCoin = AddButton ("StoreFreeCoin", store, freeCoin.onCLick, false);
		freeCoin._button_notenough = AddButton ("NotEnough", store, freeCoin.onCLick, false);

		GameObject exit = Add ("Exit", ui, false);
		GameObject itemAds = Add ("itemAds", exit, false);
		Add ("title", itemAds).AddComponent<Text> ();
		Add ("banner", itemAds).AddComponent<RawImage> ();
		Add ("icon", itemAds).AddComponent<RawImage> ();
		Add ("Play", itemAds).AddComponent<Button> ();
		exit.AddComponent<ExitApp> ().itemAds = itemAds;
		AddButton ("Quit", exit, manager.onQuit);
		AddButton ("Back", exit, () => pages.ShowPage ("MainMenu"));
		Add ("Rank", ui);
		Add ("Field", ui);
		pages.ShowPage ("MainMenu");

		// Dialog and Toast are roots outside UI, so ShowPage never hides them; they stay inactive
		// until shown.
		GameObject dialog = new GameObject ("Dialog");
		DialogConfirm confirm = dialog.AddComponent<DialogConfirm> ();
		confirm.text = Add ("Text", dialog).AddComponent<Text> ();
		AddButton ("Yes", dialog, confirm.onYesClick);
		AddButton ("No", dialog, confirm.onNoClick);
		dialog.SetActive (false);
		GameObject toast = new GameObject ("Toast");
		toast.AddComponent<Toast> ().text = Add ("Text", toast).AddComponent<Text> ();
		toast.SetActive (false);
	}

	static GameObject Add (string name, GameObject parent, bool active = true) {
		GameObject child = new GameObject (name);
		child.transform.SetParent (parent.transform);
		child.SetActive (active);
		return child;
	}

	static GameObject AddButton (string name, GameObject parent, UnityAction onClick, bool active = true) {
		GameObject button = Add (name, parent, active);
		button.AddComponent<Button> ().onClick.AddListener (onClick);
		return button;
	}
}
