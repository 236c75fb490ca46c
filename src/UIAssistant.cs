/*
 * Treats each direct child as a page: ShowPage activates the child with that name and deactivates
 * all the others.
 */
using UnityEngine;

public class UIAssistant : MonoBehaviour {
	public static UIAssistant main;

	void Awake () {
		main = this;
	}

	public void ShowPage (string name) {
		foreach (Transform page in transform) {
			page.gameObject.SetActive (page.gameObject.name == name);
		}
	}
}
