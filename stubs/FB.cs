// Stand-in for the Facebook SDK: a saved session and a tiny graph, answered a frame later.
using Newtonsoft.Json;
using UnityEngine;

namespace Facebook.Unity;

public enum HttpMethod { GET, POST }

public class FB {
	public static string userName = Environment.GetEnvironmentVariable ("FB_USER_NAME") ?? "Player";
	public static bool reachable = true;
	static string postedScore = "";

	public static bool IsInitialized { get; private set; }
	public static bool IsLoggedIn => AccessToken.CurrentAccessToken != null;
	static string SessionFile => Application.persistentDataPath + "/facebook";

	public static void Init (Action onInitComplete, Action<bool> onHideUnity) => PlayerLoop.Later (() => {
		if (!reachable)
			return;
		IsInitialized = true;
		if (File.Exists (SessionFile)) {
			string[] session = File.ReadAllLines (SessionFile);
			AccessToken.CurrentAccessToken = new AccessToken { UserId = session [0], Permissions = session [1].Split (',').ToList () };
			postedScore = session [2];
		}
		onInitComplete ();
	});

	/// <summary>
	/// Handled as a read login here, whereas the Facebook SDK makes a separate publish-permission
	/// request.
	/// </summary>
	public static void LogInWithPublishPermissions (IEnumerable<string> permissions, Action<Result> callback) => LogInWithReadPermissions (permissions, callback);

	public static void LogInWithReadPermissions (IEnumerable<string> permissions, Action<Result> callback) {
		Debug.Log ("Facebook login asks for " + string.Join (",", permissions));
		PlayerLoop.Later (() => {
			// Login always succeeds at once with every permission asked and no dialog, whereas the
			// SDK lets the user decline.
			AccessToken.CurrentAccessToken ??= new AccessToken { UserId = userName, Permissions = new () };
			AccessToken.CurrentAccessToken.Permissions.AddRange (permissions);
			Save ();
			callback (new Result ());
		});
	}

	static void Save () {
		AccessToken token = AccessToken.CurrentAccessToken;
		File.WriteAllLines (SessionFile, new [] { token.UserId, string.Join (",", token.Permissions), postedScore });
	}

	public static void API (string query, HttpMethod method, Action<Result> callback, Dictionary<string, string> formData = null) {
		AccessToken token = AccessToken.CurrentAccessToken;
		string user = token?.UserId;
		object answer = null;
		// Answers from a small fixed graph instead of calling the Graph API. A POST only stores
		// the score, and only if the token holds publish_actions.
		if (method == HttpMethod.POST && token != null && token.Permissions.Contains ("publish_actions")) {
			postedScore = formData ["score"];
			Save ();
			answer = true;
		} else if (method == HttpMethod.GET && token != null) {
			if (query.StartsWith ("/me/picture"))
				answer = new Texture2D (128, 128);
			else if (query.StartsWith ("/me/friends"))
				answer = new { data = new [] { new { id = "anna", name = "Anna" }, new { id = "ben", name = "Ben" } } };
			else if (query.StartsWith ("/me?"))
				answer = new { id = user, name = user };
			else
				answer = new { data = postedScore == "" ? new object [0] : new [] { new { user = new { id = user, name = user }, score = long.Parse (postedScore) } } };
		}
		Result result = answer == null ? new Result { Error = "Not permitted" } : new Result { Texture = answer as Texture2D, RawResult = answer is Texture2D ? null : JsonConvert.SerializeObject (answer) };
		PlayerLoop.Later (() => callback (result));
	}

	public static void ShareLink (Uri contentURL, string contentTitle, string contentDescription, Uri photoURL, Action<Result> callback) => Answer ("share " + contentURL, callback);
	public static void AppRequest (string message, IEnumerable<string> to, string title, Action<Result> callback) => Answer ("app request \"" + message + "\" to " + string.Join (",", to), callback);
	public static void GetAppLink (Action<Result> callback) => PlayerLoop.Later (() => callback (new Result { Url = "" }));

	static void Answer (string request, Action<Result> callback) {
		Debug.Log ("Facebook " + request);
		PlayerLoop.Later (() => callback (new Result { Error = IsLoggedIn ? null : "Not logged in" }));
	}
}
