/*
 * Reads a level's stars from the PlayerPrefs key "Stars" plus the level number, defaulting to 0.
 */
using UnityEngine;

public class ScoreStarFromMemory {
	public static int HowManyStars (int level) {
		return PlayerPrefs.GetInt ("Stars" + level, 0);
	}
}
