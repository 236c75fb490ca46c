// Stand-in for Google Mobile Ads' rewarded video.
using UnityEngine;

namespace GoogleMobileAds.Api;

public class RewardBasedVideoAd {
	public static RewardBasedVideoAd Instance = new ();
	public event EventHandler<EventArgs> OnAdLoaded;
	public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
	public event EventHandler<Reward> OnAdRewarded;
	bool loaded;

	public void LoadAd (AdRequest request, string adUnitId) => PlayerLoop.Later (() => {
		loaded = adUnitId != "";
		if (loaded)
			OnAdLoaded?.Invoke (this, EventArgs.Empty);
		else
			OnAdFailedToLoad?.Invoke (this, new AdFailedToLoadEventArgs { Message = "No ad unit id" });
	});

	public bool IsLoaded () => loaded;

	public void Show () {
		loaded = false;
		Debug.Log ("Google rewarded video plays");
		PlayerLoop.Later (() => OnAdRewarded?.Invoke (this, new Reward { Type = "coins", Amount = 10 }));
	}
}
