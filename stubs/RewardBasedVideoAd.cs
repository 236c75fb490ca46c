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
		loaded = true;
		OnAdLoaded?.Invoke (this, EventArgs.Empty);
	});

	public bool IsLoaded () => loaded;

	public void Show () {
		loaded = false;
		Debug.Log ("Google rewarded video plays");
		// Always rewards 10 one frame later, whereas the SDK rewards only after the video has been
		// watched.
		PlayerLoop.Later (() => OnAdRewarded?.Invoke (this, new Reward { Amount = 10 }));
	}
}
