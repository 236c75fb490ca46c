/*
 * Each counter joins a static list when it awakens and leaves it when destroyed. RefreshAll writes
 * each counter's item count from the local profile into its Text, showing 0 for a missing item.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemCounter : MonoBehaviour {
	static List<ItemCounter> all = new List<ItemCounter> ();
	public string item;

	void Awake () {
		all.Add (this);
	}

	void OnDestroy () {
		all.Remove (this);
	}

	public static void RefreshAll () {
		foreach (ItemCounter counter in all) {
			counter.GetComponent<Text> ().text = ProfileAssistant.main.local_profile [counter.item].ToString ();
		}
	}
}
