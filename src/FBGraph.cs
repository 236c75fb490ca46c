/*
 * Reads the player's name, picture, friends and scores from the Facebook Graph API into
 * FacebookManager's static fields, then calls the given callback. Every query goes through Get,
 * which parses the raw JSON and calls back only on success. A failed query is logged, and its
 * callback never runs.
 */
using UnityEngine;
using Facebook.Unity;
using Newtonsoft.Json.Linq;

public class FBGraph {
	public static void GetPlayerInfo (Action info, Action image) {
		Get ("/me?fields=name", data => {
			FacebookManager.Username = (string) data ["name"];
			info ();
			// The picture is requested only after the name arrives, so info always runs before
			// image.
			FB.API ("/me/picture", HttpMethod.GET, result => {
				FacebookManager.UserTexture = result.Texture;
				image ();
			});
		});
	}

	public static void GetFriends (Action callback) {
		Get ("/me/friends", data => {
			FacebookManager.Friends = data ["data"].Select (friend => (string) friend ["id"]).ToList ();
			callback ();
		});
	}

	public static void GetScores (Action callback) {
		Get ("/app/scores", data => {
			FacebookManager.Scores = data ["data"].Select (entry => entry ["user"] ["name"] + ": " + entry ["score"]).ToList ();
			callback?.Invoke ();
		});
	}

	public static void GetCurrentUserScore (Action callback) {
		Get ("/me/scores", data => {
			// With no score entry, FirstOrDefault yields null and the value falls back to 0.
			FacebookManager.UserScore = (long) (data ["data"].FirstOrDefault ()?["score"] ?? 0);
			callback ();
		});
	}

	static void Get (string query, Action<JToken> done) {
		FB.API (query, HttpMethod.GET, result => {
			if (result.Error == null) {
				done (JToken.Parse (result.RawResult));
			} else {
				Debug.Log ("FBGraph " + query + ": " + result.Error);
			}
		});
	}
}
