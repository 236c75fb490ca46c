/*
 * Shares the app's store link, and posts a score to /me/scores once the token holds
 * publish_actions. Without that permission, PostScore asks for it and retries if it is granted. If
 * it is still missing, or the post fails, the callback never runs.
 */
using UnityEngine;
using Facebook.Unity;

public class FBShare {
	public static void SharePost () {
		Uri link = new Uri (ServiceAssistant.GetAppLink (Application.bundleIdentifier, false));
		FB.ShareLink (link, "Come and play with me!", "", null, result => Debug.Log ("SharePost " + (result.Error ?? "done")));
	}

	public static void PostScore (int score, Action callback) {
		if (!FBLogin.HavePublishActions) {
			FB.LogInWithPublishPermissions (new [] { "publish_actions" }, result => {
				if (FBLogin.HavePublishActions)
					PostScore (score, callback);
			});
			return;
		}
		FB.API ("/me/scores", HttpMethod.POST, result => {
			if (result.Error == null)
				callback ();
		}, new Dictionary<string, string> { { "score", score.ToString () } });
	}
}
