// Stand-in for Google Mobile Ads' BannerView: it logs.
using UnityEngine;

namespace GoogleMobileAds.Api;

public enum AdPosition { Top, Bottom }

public class BannerView {
	AdPosition position;

	public BannerView (string adUnitId, AdPosition position) => this.position = position;

	/// <summary>
	/// Only logs, whereas the Google Mobile Ads SDK requests and shows an ad.
	/// </summary>
	public void LoadAd (AdRequest request) => Debug.Log ("Google banner shown at the " + position);
	public void Destroy () => Debug.Log ("Google banner destroyed");
}
