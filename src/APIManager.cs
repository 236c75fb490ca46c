/*
 * Wraps the game server's JSON endpoints as coroutines, which do nothing until they are run. Each
 * URL is the server string plus a path. A failed list request yields an empty list, and AddScore
 * reports only whether the post succeeded.
 */
using UnityEngine;
using System.Collections;
using System.Text;
using Newtonsoft.Json;

public class APIManager {
	public static APIManager Instance = new APIManager ();
	public string server;

	public IEnumerator GetAdsList (Action<List<Ad>> callback) {
		return GetList ("ads", callback);
	}

	public IEnumerator GetScores (Action<List<Score>> callback) {
		return GetList ("scores", callback);
	}

	public IEnumerator AddScore (Score score, Action<bool> callback) {
		WWW www = new WWW (server + "scores", Encoding.UTF8.GetBytes (JsonConvert.SerializeObject (score)));
		yield return www;
		callback (www.error == null);
	}

	IEnumerator GetList<T> (string path, Action<List<T>> callback) {
		WWW www = new WWW (server + path);
		yield return www;
		callback (www.error == null ? JsonConvert.DeserializeObject<List<T>> (www.text) : new List<T> ());
	}
}
