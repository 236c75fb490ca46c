/*
 * Static store for the Facebook data that FBGraph fetches; the lists start empty, not null.
 */
using UnityEngine;

public class FacebookManager {
	public static string Username;
	public static Texture UserTexture;
	public static long UserScore;
	public static List<string> Friends = new List<string> ();
	public static List<string> Scores = new List<string> ();
}
