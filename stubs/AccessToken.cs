// Stand-in for the Facebook SDK's AccessToken.

namespace Facebook.Unity;

public class AccessToken {
	public static AccessToken CurrentAccessToken;
	public string UserId;
	public List<string> Permissions;
}
