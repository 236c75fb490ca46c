/*
 * A yes/no dialog: showBigKey takes its text from Toast.texts, keeps both actions and shows the
 * dialog. Each button hides it, then runs its action. An instance must have awakened before
 * showBigKey is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class DialogConfirm : MonoBehaviour {
	static DialogConfirm main;
	public Text text;
	Action yes;
	Action no;

	void Awake () {
		main = this;
	}

	public static void showBigKey (string key, Action yes, Action no) {
		main.text.text = Toast.texts [key];
		main.yes = yes;
		main.no = no;
		main.gameObject.SetActive (true);
	}

	public void onYesClick () {
		gameObject.SetActive (false);
		yes ();
	}

	public void onNoClick () {
		gameObject.SetActive (false);
		no ();
	}
}
