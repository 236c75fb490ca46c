/*
 * Loads the local profile's level and inventory from PlayerPrefs on Awake and writes them back.
 * The inventory is saved only when SaveUserInventory is called; the level is saved whenever
 * UnlockLevels raises it.
 */
using UnityEngine;
using Newtonsoft.Json;

public class ProfileAssistant : MonoBehaviour {
	public static ProfileAssistant main;
	public UserProfile local_profile = new UserProfile ();

	void Awake () {
		main = this;
		local_profile.current_level = PlayerPrefs.GetInt ("current_level", 1);
		// On a first run the "{}" default gives an empty inventory.
		local_profile.inventory = JsonConvert.DeserializeObject<Dictionary<string, int>> (PlayerPrefs.GetString ("inventory", "{}"));
	}

	public void SaveUserInventory () {
		PlayerPrefs.SetString ("inventory", JsonConvert.SerializeObject (local_profile.inventory));
	}

	public void UnlockLevels (int level) {
		if (level > local_profile.current_level) {
			local_profile.current_level = level;
			PlayerPrefs.SetInt ("current_level", level);
		}
	}
}
