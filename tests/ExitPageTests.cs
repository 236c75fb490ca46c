/*
 * Checks the Exit page's ad panel. The first ad's title and image sizes show, Play opens the
 * market link, and Quit quits. Cached images are reused until they are 300 hours old. A failed ad
 * list shows nothing and is fetched again. onAdLoaded orders ads by descending priority.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Reflection;
using Xunit;

public class ExitPageTests {
	static int Width (string image) => GameObject.Find (image).GetComponent<RawImage> ().texture.width;

	/// <summary>
	/// Builds the cache file path the way ExitApp names it, by calling its private GetInt64HashCode
	/// on the full URL through reflection.
	/// </summary>
	static string Cached (string file) => Application.persistentDataPath + "/" + typeof (ExitApp).GetMethod ("GetInt64HashCode", BindingFlags.NonPublic | BindingFlags.Instance).Invoke (new ExitApp (), new [] { Game.server + file });

	[Fact]
	public void ExitPageShowsTheFirstOtherAd () {
		Game.Start (Game.NewData ());
		bool quit = false;
		Application.quitting += () => quit = true;
		Game.Click ("Exit");
		Assert.Equal ("Jewel Drop", Game.Text ("title"));
		Assert.Equal (320, Width ("banner"));
		Assert.Equal (64, Width ("icon"));
		Program.Click ("Play");
		Assert.Contains ("OpenURL market://details?id=com.example.jewels", Game.log.ToString ());
		Program.Click ("Quit");
		Assert.True (quit);
	}

	[Fact]
	public void CacheIsUsedUntil300HoursOld () {
		string data = Game.NewData ();
		Game.Start (data);
		Game.Click ("Exit");
		byte[] icon = File.ReadAllBytes (Cached ("icon.png"));
		// The icon's cache now holds the 320-wide banner but is 301 hours old, while the banner's
		// fresh cache holds the icon. On the second run the icon is refetched and the cached
		// banner is used, so both are 64 wide.
		File.WriteAllBytes (Cached ("icon.png"), File.ReadAllBytes (Cached ("banner.png")));
		File.SetLastWriteTimeUtc (Cached ("icon.png"), DateTime.UtcNow.AddHours (-301));
		File.WriteAllBytes (Cached ("banner.png"), icon);
		Game.Start (data);
		Game.Click ("Exit");
		Assert.Equal (64, Width ("banner"));
		Assert.Equal (64, Width ("icon"));
	}

	[Fact]
	public void EmptyListShowsNothingAndIsAskedAgain () {
		Game.Start (Game.NewData ());
		PlayerLoop.Frame ();
		MainMenuManager.instane.adsList.Clear ();
		APIManager.Instance.server = "file:///nonexistent/";
		Game.Click ("Exit");
		Assert.Equal ("", Game.Text ("title"));
		APIManager.Instance.server = Game.server;
		Program.Click ("Back");
		Game.Click ("Exit");
		Assert.Equal ("Jewel Drop", Game.Text ("title"));
	}

	[Fact]
	public void AdsAreSortedByPriority () {
		MainMenuManager menu = new ();
		menu.onAdLoaded (new List<Ad> { new Ad { ad_priority = 1 }, new Ad { ad_priority = 3 }, new Ad { ad_priority = 2 } });
		Assert.Equal (new [] { 3, 2, 1 }, menu.adsList.Select (ad => ad.ad_priority));
	}
}
