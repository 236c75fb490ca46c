public class ServiceAssistant {
	public static string GetAppLink (string package, bool market) {
		if (string.IsNullOrEmpty (package))
			return string.Empty;
		return (market ? "market://details?id=" : "https://play.google.com/store/apps/details?id=") + package;
	}
}
