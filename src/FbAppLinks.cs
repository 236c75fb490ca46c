/*
 * Logs the URL of the app link reported by the Facebook SDK.
 */
using UnityEngine;
using Facebook.Unity;

public class FbAppLinks {
	public static void GetAppLink () {
		FB.GetAppLink (result => Debug.Log ("App link: " + result.Url));
	}
}
