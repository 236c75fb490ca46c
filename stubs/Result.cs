// Stand-in for the Facebook SDK's results.
namespace Facebook.Unity;

public class Result {
	public string Error;
	public string RawResult;
	public UnityEngine.Texture2D Texture;
	public string Url;
}
