// Stand-in for Google Mobile Ads' AdFailedToLoadEventArgs.
namespace GoogleMobileAds.Api;

public class AdFailedToLoadEventArgs : System.EventArgs {
	public string Message;
}
