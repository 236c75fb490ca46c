// Stand-in for Unity's PlayerPrefs, in a file.
using Newtonsoft.Json;

namespace UnityEngine;

public class PlayerPrefs {
	static Dictionary<string, string> values;

	static string FilePath => Application.persistentDataPath + "/PlayerPrefs.json";

	static Dictionary<string, string> Values => values ??= File.Exists (FilePath) ? JsonConvert.DeserializeObject<Dictionary<string, string>> (File.ReadAllText (FilePath)) : new ();

	public static int GetInt (string key, int defaultValue = 0) => int.Parse (GetString (key, defaultValue.ToString ()));
	public static string GetString (string key, string defaultValue = "") => Values.GetValueOrDefault (key, defaultValue);
	public static void SetInt (string key, int value) => SetString (key, value.ToString ());

	public static void SetString (string key, string value) {
		Values [key] = value;
		// Writes the file on every set, whereas Unity writes to disk on quit or on
		// PlayerPrefs.Save.
		File.WriteAllText (FilePath, JsonConvert.SerializeObject (values));
	}
}
