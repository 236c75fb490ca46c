/*
 * Keeps at most one Google banner. showBanner destroys the current banner before creating and
 * loading a new one at the given position. Instance is the last AdManager to awaken.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class AdManager : MonoBehaviour {
	public static AdManager Instance;
	public BannerView bannerView;

	void Awake () {
		Instance = this;
	}

	public void showBanner (AdPosition position) {
		destroyBanner ();
		bannerView = new BannerView ("ca-app-pub-0000000000000000/0000000000", position);
		bannerView.LoadAd (new AdRequest.Builder ().Build ());
	}

	public void destroyBanner () {
		if (bannerView != null) {
			bannerView.Destroy ();
			bannerView = null;
		}
	}
}
