/*
 * Starts a read-permission login that calls back whatever the outcome. It also checks whether the
 * current token holds publish_actions.
 */
using Facebook.Unity;

public class FBLogin {
	public static void PromptForLogin (Action callback) {
		FB.LogInWithReadPermissions (new [] { "public_profile", "user_friends" }, result => callback ());
	}

	public static bool HavePublishActions {
		get { return FB.IsLoggedIn && AccessToken.CurrentAccessToken.Permissions.Contains ("publish_actions"); }
	}
}
