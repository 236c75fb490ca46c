// Stand-in for Google Mobile Ads' Reward.
namespace GoogleMobileAds.Api;

public class Reward : System.EventArgs {
	public double Amount;
}
