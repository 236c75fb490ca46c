/*
 * Logs one line of the form "category source: message" through Unity's Debug.Log.
 */
using UnityEngine;

public class DebugPanel {
	public static void Log (string category, string source, string message) {
		Debug.Log (category + " " + source + ": " + message);
	}
}
