/*
 * Checks rewarded-video coin grants, read from the profile's "seed" entry, and whether the
 * free-coin buttons show.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using Xunit;

public class FreeCoinTests {
	static FreeCoin freeCoin => GameObject.Find ("Menu").GetComponent<FreeCoin> ();

	static int Coins () => ProfileAssistant.main.local_profile ["seed"];

	static bool ButtonsShown () {
		// The main menu button must be active exactly when both the store and not-enough buttons
		// are.
		Assert.Equal (freeCoin.freeCoin_MainMenu.activeSelf, freeCoin.itemStoreFreeCoin.activeSelf && freeCoin._button_notenough.activeSelf);
		return freeCoin.freeCoin_MainMenu.activeSelf;
	}

	[Fact]
	public void VideoGivesCoins () {
		string data = Game.NewData ();
		Game.Start (data);
		Assert.True (ButtonsShown ());
		Program.Click ("FreeCoin");
		Assert.False (ButtonsShown ());
		PlayerLoop.Frame ();
		Assert.Equal ("5", Game.Text ("Coins"));
		Assert.Equal ("You received 5 coin", Game.Text ("Text"));
		Game.Start (data);
		Assert.Equal (5, Coins ());
	}

	[Fact]
	public void GoogleRules () {
		Game.Start (Game.NewData ());
		// With fill off, the click gives 10 coins rather than 5.
		UnityAdsHelper.fill = false;
		PlayerLoop.Frame ();
		Program.Click ("FreeCoin");
		PlayerLoop.Frame ();
		Assert.Equal (10, Coins ());
		// Amount 0 still adds 5 (10 to 15); 2.9 adds only 2 (15 to 17).
		freeCoin.HandleGoogleVideoRewarded (null, new Reward { Amount = 0 });
		Assert.Equal (15, Coins ());
		freeCoin.HandleGoogleVideoRewarded (null, new Reward { Amount = 2.9 });
		Assert.Equal (17, Coins ());
		freeCoin.HandleRewardBasedVideoFailed (null, new AdFailedToLoadEventArgs ());
		Assert.False (ButtonsShown ());
		// Rebuilding with an empty package name, then showing the video, raises the total from 17
		// to 27.
		GameObject.Destroy (GameObject.Find ("Menu"));
		Program.Build (Game.server, Application.persistentDataPath, "");
		PlayerLoop.Frame ();
		RewardBasedVideoAd.Instance.Show ();
		PlayerLoop.Frame ();
		Assert.Equal (27, Coins ());
	}
}
