/*
 * Sends an app request to every id in FacebookManager.Friends and logs the error, or "sent".
 */
using UnityEngine;
using Facebook.Unity;

public class FBInvites {
	public static void Invites () {
		FB.AppRequest ("Come and play with me!", FacebookManager.Friends, "Invite friends", result => Debug.Log ("Invites " + (result.Error ?? "sent")));
	}
}
