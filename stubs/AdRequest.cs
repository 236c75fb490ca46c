// Stand-in for Google Mobile Ads' AdRequest.
namespace GoogleMobileAds.Api;

public class AdRequest {
	public class Builder {
		public AdRequest Build () => new AdRequest ();
	}
}
