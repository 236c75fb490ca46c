// Stand-in for Unity Ads' helper: ready unless UNITY_ADS_FILL=off.
using UnityEngine;

public class UnityAdsHelper {
	public static bool fill = Environment.GetEnvironmentVariable ("UNITY_ADS_FILL") != "off";

	public static bool IsReady () => fill;
	public static bool IsReady (string zone) => fill;

	public static void ShowAd (string zone, Action finished) {
		Debug.Log ("Unity Ads video plays in " + zone);
		PlayerLoop.Later (finished);
	}
}
