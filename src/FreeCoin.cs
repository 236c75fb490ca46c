/*
 * Shows or hides three free-coin buttons depending on whether a rewarded video can play, and
 * grants coins when one finishes. Unity Ads readiness is polled in Update, and the Google rewarded
 * video reports through events subscribed once in initGoogleAds and removed in OnDestroy. A click
 * plays the Unity ad when ready, otherwise the loaded Google ad. Both reward paths end in
 * AddReward, which adds to the profile's "seed" value, saves and refreshes counters.
 */
using UnityEngine;

public class FreeCoin : MonoBehaviour {
	int i;
	private int time;
	public bool _enableFreeCoin;
	const int COINS_REWARD = 5;
	public GameObject _button_notenough;
	public GameObject itemStoreFreeCoin;
	public GameObject freeCoin_MainMenu;

	void Start () {
		initGoogleAds ();
	}

	void Update () {
		if (Time.timeSinceLevelLoad >= time) {
			// Polls every three seconds: at 7.4 s the next check is set for 10 s. Because time
			// starts at 0, the first frame always checks.
			time = Mathf.FloorToInt (Time.timeSinceLevelLoad) + 3;
			if (UnityAdsHelper.IsReady (zoneID)) {
				EnableFreeCoin ();
			}
		}
	}

	public void onCLick(){
		bool googleAdRewarded = false;
		Debug.Log ("UnityAdsHelper.IsReady " + UnityAdsHelper.IsReady ());
		if (!googleAdRewarded && UnityAdsHelper.IsReady (zoneID)) {
			//We show our rewarded video ad (the first part of our rewarded ad is finished)
			UnityAdsHelper.ShowAd (zoneID, HandlerUnityAdRewarded);
			// Buttons are hidden as soon as a video starts, so another click cannot start a second
			// one; they come back when an ad is ready again.
			DisableFreeCoin ();
		}else{
			Debug.Log ("google ad IsLoaded() " + rewardBasedVideo.IsLoaded ());
			if (rewardBasedVideo.IsLoaded ()) {
				rewardBasedVideo.Show ();
				// A new Google ad is requested right after showing one, so its OnAdLoaded can
				// re-enable the buttons.
				rewardBasedVideo.LoadAd (request, googleAdID);
				DisableFreeCoin ();
			}
		}
	}

	void HandlerUnityAdRewarded () {
		Debug.Log ("HandlerUnityAdRewarded : " + COINS_REWARD);
		AddReward (COINS_REWARD);
	}

	GoogleMobileAds.Api.RewardBasedVideoAd rewardBasedVideo;
	GoogleMobileAds.Api.AdRequest request;
	/// <summary>
	/// Guards against adding the event handlers twice and tells OnDestroy whether there is anything
	/// to remove.
	/// </summary>
	bool rewardBasedEventHandlersSet;
	string zoneID = "rewardedVideo";
	string googleAdID = "ca-app-pub-0000000000000000/0000000000";

	private void initGoogleAds(){
		rewardBasedVideo = GoogleMobileAds.Api.RewardBasedVideoAd.Instance;
		request = new GoogleMobileAds.Api.AdRequest.Builder().Build();
		rewardBasedVideo.LoadAd(request, googleAdID);

		if (!rewardBasedEventHandlersSet) {
			rewardBasedVideo.OnAdLoaded += HandleRewardBasedVideoLoaded;
			rewardBasedVideo.OnAdRewarded += HandleGoogleVideoRewarded;
			rewardBasedVideo.OnAdFailedToLoad += HandleRewardBasedVideoFailed;
			rewardBasedEventHandlersSet = true;
		}
	}

	void OnDestroy () {
		if (rewardBasedEventHandlersSet) {
			rewardBasedVideo.OnAdLoaded -= HandleRewardBasedVideoLoaded;
			rewardBasedVideo.OnAdRewarded -= HandleGoogleVideoRewarded;
			rewardBasedVideo.OnAdFailedToLoad -= HandleRewardBasedVideoFailed;
		}
	}

	public void HandleRewardBasedVideoFailed(object sender, GoogleMobileAds.Api.AdFailedToLoadEventArgs args) {
		Debug.Log ("google ad failed " + args.Message);
		if (_enableFreeCoin) {
			DisableFreeCoin ();
		}
	}

	public void HandleRewardBasedVideoLoaded(object sender, System.EventArgs callback) {
		Debug.Log ("google ad loaded ");

		EnableFreeCoin ();
	}

	private void EnableFreeCoin(){
		if (!_enableFreeCoin) {
			_enableFreeCoin = true;
			if (!freeCoin_MainMenu.activeSelf) {
				freeCoin_MainMenu.SetActive (true);
			}
			if (!itemStoreFreeCoin.activeSelf) {
				itemStoreFreeCoin.SetActive (true);
			}
			if (!_button_notenough.activeSelf) {
				_button_notenough.SetActive (true);
			}
		}
	}
	private void DisableFreeCoin(){
		_enableFreeCoin = false;
		if (freeCoin_MainMenu.activeSelf) {
			freeCoin_MainMenu.SetActive (false);
		}
		if (itemStoreFreeCoin.activeSelf) {
			itemStoreFreeCoin.SetActive (false);
		}
		if (_button_notenough.activeSelf) {
			_button_notenough.SetActive (false);
		}
	}

	public void HandleGoogleVideoRewarded(object sender, GoogleMobileAds.Api.Reward args) {
		double amount = args.Amount;
		// A reward amount of 0 falls back to COINS_REWARD, so the player gets 5 coins.
		if(amount == 0){
			amount = COINS_REWARD;
		}
		AddReward((int) amount);
	}

	private void AddReward(int value){
		ProfileAssistant.main.local_profile ["seed"] += value;
		ProfileAssistant.main.SaveUserInventory ();
		ItemCounter.RefreshAll ();
		Toast.show ("You received "+value+" coin", 3f);
	}

}
