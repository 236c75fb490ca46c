/*
 * Creates one Level per number the first time the class is used. RunLevel only logs and switches
 * the UI to the Field page.
 */
using UnityEngine;

public class Level {
	// Levels 1 to 200, and the challenge levels 301 to 321.
	public static Dictionary<int, Level> all = new Dictionary<int, Level> ();

	static Level () {
		for (int i = 1; i <= 321; i = i == 200 ? 301 : i + 1) {
			all.Add (i, new Level ());
		}
	}

	public static void RunLevel (int number) {
		Debug.Log ("Level " + number + " runs");
		UIAssistant.main.ShowPage ("Field");
	}
}
