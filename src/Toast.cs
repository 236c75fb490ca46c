/*
 * A single toast: show sets its text, sets hideTime to the current level-load time plus the given
 * seconds, and activates it. Update hides it once that time is reached. texts also supplies
 * DialogConfirm, and an unknown key throws.
 */
using UnityEngine;
using UnityEngine.UI;

public class Toast : MonoBehaviour {
	static Toast main;
	public static Dictionary<string, string> texts = new Dictionary<string, string> {
		{ "SeeLeaderBoardFB", "Post your level on Facebook to see your friends' ranks?" },
		{ "PleaseWait", "Please wait..." }
	};
	public Text text;
	float hideTime;

	void Awake () {
		main = this;
	}

	void Update () {
		if (Time.timeSinceLevelLoad >= hideTime) {
			gameObject.SetActive (false);
		}
	}

	public static void show (string text, float seconds) {
		main.text.text = text;
		main.hideTime = Time.timeSinceLevelLoad + seconds;
		main.gameObject.SetActive (true);
	}

	public static void showKey (string key, float seconds) {
		show (texts [key], seconds);
	}
}
