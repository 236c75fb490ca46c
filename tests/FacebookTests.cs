/*
 * Drives the main menu through Facebook login, ranking, invites and sharing, checking scene
 * objects, saved prefs and the captured console. Each test starts from a fresh data directory;
 * Game.Click runs half a second of frames after clicking so pending work can finish, while
 * Program.Click does not.
 */
using UnityEngine;
using UnityEngine.UI;
using Facebook.Unity;
using Xunit;

public class FacebookTests {
	[Fact]
	public void LoginShowsThePlayer () {
		Game.Start (Game.NewData ());
		Game.Click ("Login");
		Assert.Null (GameObject.Find ("FBIcon"));
		Assert.NotNull (GameObject.Find ("RankIcon"));
		Assert.Equal ("Player", PlayerPrefs.GetString ("FBUsername"));
		Texture2D avatar = (Texture2D) GameObject.Find ("Avatar").GetComponent<RawImage> ().texture;
		// The avatar texture must be transparent at its corner yet opaque at (64, 64).
		Assert.Equal (0, avatar.GetPixel (0, 0).a);
		Assert.Equal (1, avatar.GetPixel (64, 64).a);
		// Cleared so the next assertion shows that opening Story fetches the scores again.
		FacebookManager.Scores = null;
		Game.Click ("Story");
		Assert.NotNull (FacebookManager.Scores);
	}

	[Fact]
	public void RankAsksToPostTheLevelFirst () {
		string data = Game.NewData ();
		PlayerPrefs.SetInt ("current_level", 12);
		Game.Start (data);
		Game.Click ("Login");
		Program.Click ("Login");
		Program.Click ("Yes");
		// The wait text is shown right after Yes, before any frames run.
		Assert.Equal ("Please wait...", Game.Text ("Text"));
		PlayerLoop.Run (0.5f);
		Assert.NotNull (GameObject.Find ("Rank"));
		// Restart on the same data with the pref lowered: the profile still reports 12, so the
		// level comes from the stored data.
		PlayerPrefs.SetInt ("current_level", 1);
		Game.Start (data);
		PlayerLoop.Run (0.5f);
		Assert.Equal (12, ProfileAssistant.main.local_profile.current_level);
		Program.Click ("Login");
		Assert.NotNull (GameObject.Find ("Rank"));
	}

	[Fact]
	public void InviteAndShareReachFacebook () {
		Game.Start (Game.NewData ());
		Game.Click ("Login");
		Program.Click ("Invite");
		Game.Click ("Share");
		Assert.Contains ("Facebook app request \"Come and play with me!\" to anna,ben", Game.log.ToString ());
		Assert.Contains ("SharePost done", Game.log.ToString ());
	}

	[Fact]
	public void EmptyUserNameLeavesTheButton () {
		Game.Start (Game.NewData ());
		// An empty name must leave the login button in place.
		FB.userName = "";
		Game.Click ("Login");
		Assert.NotNull (GameObject.Find ("FBIcon"));
	}

	[Fact]
	public void RestartsLoadThePlayer () {
		string data = Game.NewData ();
		Game.Start (data);
		Game.Click ("Login");
		Game.Start (data);
		// While unreachable the restart shows no rank icon; it appears once reachable and the loop
		// is unpaused.
		FB.reachable = false;
		PlayerLoop.Run (0.5f);
		Assert.Null (GameObject.Find ("RankIcon"));
		FB.reachable = true;
		PlayerLoop.Pause (false);
		PlayerLoop.Run (0.5f);
		Assert.NotNull (GameObject.Find ("RankIcon"));
	}
}
