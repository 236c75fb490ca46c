/// <summary>
/// Holds the current level and item counts. The indexer reads a missing item as 0 and adds or
/// overwrites on set.
/// </summary>
public class UserProfile {
	public int current_level = 1;
	public Dictionary<string, int> inventory = new Dictionary<string, int> ();

	public int this [string item] {
		get { return inventory.GetValueOrDefault (item); }
		set { inventory [item] = value; }
	}
}
