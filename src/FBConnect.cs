/*
 * Drives Facebook login for a menu button. Start and resume from pause initialize the SDK, and
 * InitCallback continues into OnLoginComplete when a session already exists. OnLoginComplete
 * issues graph requests for scores, friends, player info and the current user's score. Their
 * callbacks set the static isLogined flag, swap the button icons, store the username, round the
 * avatar and unlock levels. onClick branches on isLogined and publish permission: it prompts for
 * login, opens the Rank page, or asks to post the score first.
 */
using UnityEngine;
using Facebook.Unity;
using UnityEngine.UI;
using System.Collections.Generic;

public class FBConnect : MonoBehaviour {
	public GameObject rankIcon_btnLogin;
	public GameObject FBIcon_btnLogin;
	/// <summary>
	/// Static, so it stays set across instances; it becomes true only once player info returns a
	/// non-empty username.
	/// </summary>
	public static bool isLogined = false;
	public RawImage fbAvata_Field;
	public Text fbName_Field;


	void Start () {
		if (!FB.IsInitialized) {
			FB.Init(InitCallback, null);
		}
	}

	// Update is called once per frame
	void Update () {

	}

	public void onInviteClick(){
		FBInvites.Invites();
	}

	private void testAPI(){
		StartCoroutine (APIManager.Instance.GetAdsList (onAdLoaded));
		StartCoroutine (APIManager.Instance.GetScores(onScoreLoaded));
		StartCoroutine (APIManager.Instance.AddScore (new Score ("1000"), onScoreAdded));
	}

	public void onAdLoaded(List<Ad> listAds){
		Ad ad = listAds[0];
	}
	public void onScoreLoaded(List<Score> scores){
		Score score = scores [0];
	}
	public void onScoreAdded(bool added){
		
	}

	public void onShareClick(){
		FBShare.SharePost();
	}

	public void onClick(){
		if (isLogined == false) {
			FBLogin.PromptForLogin(OnLoginComplete);	
		} else {
			if (FBLogin.HavePublishActions) {
				UIAssistant.main.ShowPage("Rank");
			} else {
				// Without publish permission, a confirmed dialog posts the score, loads friends,
				// then opens Rank through HavePermission and OnGetFriendsComplete2.
				DialogConfirm.showBigKey ("SeeLeaderBoardFB", onConfirmPostYes, onConfirmPostNo);
			}
		}
	}
		
	

	private void onConfirmPostYes(){
		Toast.showKey ("PleaseWait", 5f);
		// The score posted is one less than current_level.
		FBShare.PostScore (ProfileAssistant.main.local_profile.current_level - 1, HavePermission);
	}

	private void onConfirmPostNo(){
	}

	void HavePermission(){
		FBGraph.GetFriends(OnGetFriendsComplete2);
	}
		
	private void OnGetFriendsComplete2(){
		UIAssistant.main.ShowPage("Rank");
	}
	

	private void OnApplicationPause(bool pauseStatus) {
		// Skipped in the editor, so there resuming does not re-run initialization.
		if (Application.isEditor)
			return;
		if (!pauseStatus) {
			if (!FB.IsInitialized) {
				FB.Init(InitCallback, null);
			}
		}
	}

	private void InitCallback() {
		if (FB.IsLoggedIn) {
			OnLoginComplete();
		}
	}

	private void OnLoginComplete(){
		Debug.Log("OnLoginComplete");
		if (!FB.IsLoggedIn)
			return;
		//check new score
		FBGraph.GetScores(OnGetScoresComplete);
		FBGraph.GetFriends(OnGetFriendsComplete);
		FBGraph.GetPlayerInfo (OnGetPlayerInfoComplete, OnProfileImageComplete);
		FBGraph.GetCurrentUserScore (OnGetCurrentUserScoreComplete);
		FbAppLinks.GetAppLink ();

	}

	private void OnGetCurrentUserScoreComplete(){
		if (FB.IsLoggedIn) {
			if (FBLogin.HavePublishActions) {
				// Unlocks up to one level past the stored Facebook score, and only when publish
				// permission is held.
				ProfileAssistant.main.UnlockLevels ((int)FacebookManager.UserScore + 1);
			}
		}
	}


	private void OnGetPlayerInfoComplete(){
		if (FacebookManager.Username != null && FacebookManager.Username != string.Empty) {
			isLogined = true;
			rankIcon_btnLogin.SetActive (true);
			FBIcon_btnLogin.SetActive (false);
			PlayerPrefs.SetString ("FBUsername", FacebookManager.Username);
		}
	}
	private void OnProfileImageComplete(){
		if (FacebookManager.UserTexture != null) {
			Texture2D o = (Texture2D)FacebookManager.UserTexture;
			// Radius is half the image height, which rounds the avatar into a circle for a square
			// picture.
			Texture2D templateCircle = Funstion.CornerRadiusTexture(o.height, o.width, o.height/2, o.height/2, o.width/2, o);
			fbAvata_Field.texture = templateCircle;
		}
	}

	private void OnGetFriendsComplete(){
		Debug.Log ("OnGetFriendsComplete ...... " + FacebookManager.Friends.Count);
	}

	private void OnGetScoresComplete (){
		Debug.Log ("OnGetScoresComplete ...... "+ FacebookManager.Scores.Count);
	}
}
