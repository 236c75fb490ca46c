// Stand-in for Unity's Application; the start sets it.

namespace UnityEngine;

public class Application {
	public static string bundleIdentifier;
	public static string persistentDataPath;
	public static bool isEditor;
	public static event Action quitting;

	public static void OpenURL (string url) => Debug.Log ("OpenURL " + url);
	public static void Quit () => quitting?.Invoke ();
}
