/*
 * Holds a fixed table of one-time bonuses keyed by level number and built in Awake, and exposes
 * the first instance through the static instane. getBonus returns the entry for a level unless
 * PlayerPrefs records it as collected under "LVB" plus the level. Levels with no entry, such as 4
 * or 7, get null.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelBonus : MonoBehaviour {
	public static LevelBonus instane;
	public Dictionary<int, Bonus> listBonus = new Dictionary<int, Bonus> ();
	public const int type_hammer = 0;
	public const int type_finger = 1;
	public const int type_bomb = 2;
	public const int type_rocket = 3;
	public const int type_xrocket = 4;
	/// <summary>
	/// Type codes stored in Bonus; 0 to 5 cover hammer, finger, bomb, rocket, xrocket and coin.
	/// </summary>
	public const int type_coin = 5;
	
	void Awake () {
		// Only the first instance becomes the static reference; a later one still fills its own
		// table.
		if (instane == null) {
			instane = this;
		}
		// Filled only when empty, so the Add calls cannot hit a duplicate key if Awake's table
		// already has entries.
		if (listBonus.Count == 0) {
			listBonus.Add (1, new Bonus (1, type_xrocket, 2));
			listBonus.Add (2, new Bonus (2, type_rocket, 2));
			listBonus.Add (3, new Bonus (3, type_bomb, 2));
			listBonus.Add (5, new Bonus (5, type_coin, 30));
			listBonus.Add (6, new Bonus (6, type_hammer, 5));
			listBonus.Add (10, new Bonus (10, type_finger, 2));
			listBonus.Add (15, new Bonus (15, type_rocket, 2));
			listBonus.Add (20, new Bonus (20, type_xrocket, 1));
			listBonus.Add (30, new Bonus (30, type_rocket, 2));
			listBonus.Add (40, new Bonus (40, type_rocket, 2));
			listBonus.Add (50, new Bonus (50, type_xrocket, 1));
			listBonus.Add (60, new Bonus (60, type_xrocket, 1));
			listBonus.Add (70, new Bonus (70, type_rocket, 2));
			listBonus.Add (80, new Bonus (80, type_xrocket, 1));
			listBonus.Add (90, new Bonus (90, type_finger, 1));
			listBonus.Add (100, new Bonus (100, type_finger, 1));
			listBonus.Add (110, new Bonus (110, type_finger, 1));
			listBonus.Add (120, new Bonus (120, type_finger, 1));
			listBonus.Add (130, new Bonus (130, type_finger, 1));
			listBonus.Add (140, new Bonus (140, type_finger, 1));
			listBonus.Add (150, new Bonus (150, type_finger, 1));
			listBonus.Add (160, new Bonus (160, type_finger, 1));
			listBonus.Add (170, new Bonus (170, type_finger, 1));
			listBonus.Add (180, new Bonus (180, type_finger, 1));
			listBonus.Add (190, new Bonus (190, type_finger, 1));
			listBonus.Add (200, new Bonus (200, type_finger, 1));
		}
	}


	/// <summary>
	/// Example: level 5 returns the coin bonus until "LVB5" is set to 1, and null after that. A
	/// level with no key returns null through the ContainsKey check.
	/// </summary>
	public Bonus getBonus(int level){
		bool isCollected = false;
		if (PlayerPrefs.GetInt ("LVB" + level, 0) == 1) {
			isCollected = true;
		}
		if (!isCollected && listBonus != null && listBonus.Count > 0) {
			try{
				if (listBonus.ContainsKey(level)) {
					return listBonus[level];
				}
			}catch(KeyNotFoundException){
			}
		}
		return null;
	}
}
