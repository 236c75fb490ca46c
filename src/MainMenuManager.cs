/*
 * Main-menu controller that also holds shared data: the ad list reused by the exit screen, the
 * challenge list and a static star total. Awake registers the first instance, resets the game mode
 * to 0 and builds the challenges; Start then counts stars, fetches ads if none are held, refreshes
 * counters and shows a banner. The menu buttons write a MODEGAME value to PlayerPrefs: 1 for
 * story, and 3 for endless, which also starts level 78.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using Facebook.Unity;
using GoogleMobileAds.Api;

public class MainMenuManager : MonoBehaviour {
	public static MainMenuManager instane = null;

	public List<Ad> adsList;
	public List<Challange> listChallange = new List<Challange>();
	public static int totalStar;
	private System.Random rng = new System.Random();  

	void Awake(){
		if (instane == null) {
			instane = this;
		}
		PlayerPrefs.SetInt ("MODEGAME", 0);
		initListChallage ();
	}


	// Update is called once per frame
	void Update () {

	}

	private void initListChallage(){
		listChallange.Add (new Challange ("hhh1", 301, 10));
		listChallange.Add (new Challange ("xxx1", 302, 30));
		listChallange.Add (new Challange ("xxx2", 303, 40));
		listChallange.Add (new Challange ("xxx3", 304, 40));
		listChallange.Add (new Challange ("jjj1", 305, 30));
		listChallange.Add (new Challange ("mmm1", 306, 30));
		listChallange.Add (new Challange ("sss1", 307, 40));
		listChallange.Add (new Challange ("hhh2", 308, 40));
		listChallange.Add (new Challange ("lll", 309, 40));
		listChallange.Add (new Challange ("du1", 310, 40));
		listChallange.Add (new Challange ("lll2", 311, 40));
		listChallange.Add (new Challange ("hhh3", 312, 40));
		listChallange.Add (new Challange ("du2", 313, 40));
		listChallange.Add (new Challange ("mmm2", 314, 40));
		listChallange.Add (new Challange ("xxx4", 315, 40));
		listChallange.Add (new Challange ("jjj2", 316, 40));
		listChallange.Add (new Challange ("xxx5", 317, 40));
		listChallange.Add (new Challange ("jjj3", 318, 40));
		listChallange.Add (new Challange ("jjj4", 319, 40));
		listChallange.Add (new Challange ("xxx7", 320, 40));
		listChallange.Add (new Challange ("xxx6", 321, 40));

	}

	void Start () {
		getTotalStar ();
		getListAds ();
		ItemCounter.RefreshAll();
		BannerShow ();
	}

	private void getListAds(){
		if (adsList == null || adsList.Count == 0) {
			StartCoroutine (APIManager.Instance.GetAdsList (onAdLoaded));
		}
	}

	public void onAdLoaded(List<Ad> list){
		this.Shuffle<Ad> (list);
		adsList = list;
		// Shuffled first, then sorted by descending ad_priority, so ties are not kept in server
		// order.
		adsList.Sort(
			delegate(Ad p1, Ad p2) {
				return p2.ad_priority.CompareTo(p1.ad_priority);
			}
		);
	}

	public void Shuffle<T>(List<T> list)  
	{  
		int n = list.Count;  
		while (n > 1) {  
			n--;  
			int k = rng.Next(n + 1);  
			T value = list[k];  
			list[k] = list[n];  
			list[n] = value;  
		}  
	}

	public void getTotalStar()
	{
		totalStar = 0;
		// Adds stars for every level from 0 through current_level inclusive that exists in
		// Level.all; gaps in the level table are skipped.
		for (int i = 0; i <= ProfileAssistant.main.local_profile.current_level; i++) {
			if (!Level.all.ContainsKey (i))
				continue;
			totalStar += ScoreStarFromMemory.HowManyStars (i);
		}
		foreach (Challange c in listChallange) {
			// The default is the challenge's own star value, so only a challenge stored as -1
			// under its name removes its stars from the total.
			if (PlayerPrefs.GetInt (c.name, c.star) == -1) {
				totalStar -= c.star;
			}
		}

	}

	public void BannerShow(){
		// A NullReferenceException from the ad manager is caught and logged, so the menu keeps
		// starting without a banner.
		try{
			AdManager.Instance.showBanner (AdPosition.Bottom);
		}catch(System.NullReferenceException){
			DebugPanel.Log ("MainMenuManager", "MainMenuManager", "BannerShow NullReferenceException");
		}
	}

	public void BannerHide(){
		try{
			AdManager.Instance.destroyBanner ();
		}catch(System.NullReferenceException){
			DebugPanel.Log ("MainMenuManager", "MainMenuManager", "BannerHide NullReferenceException");
		}
	}

	public void onChallengeClick(){

	}

	public void onStoryClick(){
		
		if (FB.IsLoggedIn) {
			// When logged in, scores are refreshed with no callback before the story mode flag is
			// set.
			FBGraph.GetScores (null);
		}
		PlayerPrefs.SetInt ("MODEGAME", 1);
	}

	private void onConfirmPostYes(){
		Debug.Log ("onConfirmPostYes");
	}

	private void onConfirmPostNo(){
		Debug.Log ("onConfirmPostNo");
	}

	public void onEndlessClick(){

		PlayerPrefs.SetInt ("MODEGAME", 3);
		Level.RunLevel (78);

	}

	public void onQuit(){
		Application.Quit ();
	}
}
