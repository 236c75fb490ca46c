/*
 * Checks menu startup from seeded prefs, mode buttons, banner handling and level bonuses.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests {
	[Fact]
	public void MenuOpens () {
		string data = Game.NewData ();
		PlayerPrefs.SetInt ("MODEGAME", 3);
		PlayerPrefs.SetInt ("current_level", 5);
		PlayerPrefs.SetInt ("Stars4", 3);
		PlayerPrefs.SetInt ("Stars5", 2);
		PlayerPrefs.SetInt ("Stars6", 3);
		PlayerPrefs.SetInt ("xxx5", -1);
		PlayerPrefs.SetString ("inventory", "{\"seed\":7}");
		Game.Start (data);
		PlayerLoop.Frame ();
		// Opening the menu resets the mode pref from 3 to 0.
		Assert.Equal (0, PlayerPrefs.GetInt ("MODEGAME"));
		Assert.Equal (21, MainMenuManager.instane.listChallange.Count);
		// Only Stars4 and Stars5 count; Stars6 lies past current level 5.
		Assert.Equal (3 + 2 - 40, MainMenuManager.totalStar);
		Assert.Equal (3, MainMenuManager.instane.adsList.Count);
		Assert.Equal ("7", Game.Text ("Coins"));
		Assert.NotNull (AdManager.Instance.bannerView);
		MainMenuManager.instane.BannerHide ();
		Assert.Null (AdManager.Instance.bannerView);
		// With no ad manager, BannerShow logs the NullReferenceException instead of throwing.
		AdManager.Instance = null;
		MainMenuManager.instane.BannerShow ();
		Assert.Contains ("BannerShow NullReferenceException", Game.log.ToString ());
	}

	[Fact]
	public void StoryAndEndlessSetTheMode () {
		Game.Start (Game.NewData ());
		Program.Click ("Story");
		Assert.Equal (1, PlayerPrefs.GetInt ("MODEGAME"));
		Program.Click ("Endless");
		Assert.Equal (3, PlayerPrefs.GetInt ("MODEGAME"));
		// Endless writes this line to the log and builds the field.
		Assert.Contains ("Level 78 runs", Game.log.ToString ());
		Assert.NotNull (GameObject.Find ("Field"));
	}

	[Fact]
	public void LevelBonusUnlessCollected () {
		Game.Start (Game.NewData ());
		Assert.Equal (30, LevelBonus.instane.getBonus (5).count);
		Assert.Null (LevelBonus.instane.getBonus (4));
		// Marking level 5's bonus collected makes getBonus return null.
		PlayerPrefs.SetInt ("LVB5", 1);
		Assert.Null (LevelBonus.instane.getBonus (5));
	}
}
