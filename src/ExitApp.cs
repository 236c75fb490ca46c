/*
 * Fills an exit screen with one cross-promotion ad, shared with MainMenuManager through its
 * adsList. On enable it either fetches the list from APIManager or reuses the menu's copy, and
 * both paths go through onAdLoaded. onAdLoaded shows the first ad that is not this app. Images
 * come through getCachedWWW, which serves a file in persistentDataPath when it is under 300 hours
 * old and otherwise downloads it. Each image is requested by loadImage; doLoad runs alongside on
 * the same WWW and writes or deletes the cache file.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Security.Cryptography;
using System.Text;
using System;
using System.Collections.Generic;
using System.IO;

public class ExitApp : MonoBehaviour {
	public GameObject itemAds;
	/// <summary>
	/// Set by onAdLoaded whenever the shared list has at least one entry, so later enables skip
	/// both the fetch and the refill.
	/// </summary>
	private bool isLoaded;

	private System.Random rng = new System.Random();  

	private void OnEnable() {
		if (!isLoaded) {
			// An empty or null shared list triggers a download; otherwise null is passed so
			// onAdLoaded keeps the existing list unshuffled.
			if (MainMenuManager.instane.adsList == null || MainMenuManager.instane.adsList.Count == 0) {
				StartCoroutine (APIManager.Instance.GetAdsList (onAdLoaded));
			} else {
				onAdLoaded (null);
			}
		}
	}

	

	public void onAdLoaded(List<Ad> list){
		if (!itemAds.activeSelf) {
			itemAds.SetActive (true);
		}
		if(list != null){
			// The list is shuffled before the descending ad_priority sort, so ads with equal
			// priority do not come out in one fixed order every time.
			this.Shuffle<Ad> (list);
			MainMenuManager.instane.adsList.Clear ();
			MainMenuManager.instane.adsList = list;
			MainMenuManager.instane.adsList.Sort (
				delegate(Ad p1, Ad p2) {
					return p2.ad_priority.CompareTo(p1.ad_priority);
				}
			);	
		}

		// Walks the list from highest priority and stops after filling the widgets once, so only
		// one ad is shown; if every entry points at this app, nothing is filled.
		for (int i = 0; i < MainMenuManager.instane.adsList.Count; i++) {
			isLoaded = true;
			Ad ads = MainMenuManager.instane.adsList [i];
			if (Application.bundleIdentifier == ads.app_url) {
				continue;
			}
			// Children are matched by exact GameObject name; a child named anything else is left
			// untouched.
			foreach (Transform child in itemAds.transform) {
				if (child.gameObject.name == "title") {
					Text text = child.GetComponent<Text> ();
					text.text = ads.app_name;
				}
				if (child.gameObject.name == "banner") {
					RawImage image = child.GetComponent<RawImage> ();
					StartCoroutine (loadImage (image, ads.app_banner));
				}
				if (child.gameObject.name == "icon") {
					RawImage image = child.GetComponent<RawImage> ();
					StartCoroutine (loadImage (image, ads.app_image));
				}
				if (child.gameObject.name == "Play") {
					Button button = child.GetComponent<Button> ();
					button.onClick.AddListener (() => onClick (ads.app_url));
				}
			}
			break;
		}
	}

	public void onClick(string packagename){
		
		string url = ServiceAssistant.GetAppLink(packagename, true);
		if (url != string.Empty)
		{
			Application.OpenURL(url);
		}
	}

	IEnumerator loadImage(RawImage image, string url) {

		while (!Caching.ready) {
			yield return null;
		}

		// A 4x4 placeholder texture; LoadImageIntoTexture resizes and fills it from the downloaded
		// data.
		Texture2D tex = new Texture2D(4, 4, TextureFormat.DXT1, false);
		WWW www = getCachedWWW (url);
		yield return www;

		if (!string.IsNullOrEmpty(www.error)) {
			Debug.Log(www.error);
		} else {
			www.LoadImageIntoTexture(tex);
			image.texture = tex;
			image.color = Color.white;
		}
	}

	/// <summary>
	/// Returns the WWW at once while doLoad, started here, waits on the same request to write or
	/// clean up the cache file. The file name is the 64-bit hash of the URL. Example: a cached file
	/// written 301 hours ago fails the 300-hour check and is downloaded again.
	/// </summary>
	public WWW getCachedWWW(string url) {
		string filePath = Application.persistentDataPath;
		filePath += "/" + GetInt64HashCode (url);
		bool web = false;
		WWW www;

		bool exists = File.Exists(filePath);
		if(exists)
		{
			System.DateTime fileTime = File.GetLastWriteTimeUtc (filePath);
			double hs = System.DateTime.UtcNow.Subtract (fileTime).TotalHours;
			if (hs > 300) {
				exists = false;
			}
		}

		if (exists) {
			www = new WWW ("file://" + filePath);
		} else {
			web = true;
			www = new WWW (url);
		}
		StartCoroutine(doLoad (www, filePath, web));
		return www;
	}

	/// <summary>
	/// A successful download is written over the cache file. A failed read of a cached file deletes
	/// it, so the next call falls back to the network.
	/// </summary>
	IEnumerator doLoad(WWW www, string filePath, bool web) {
		yield return www;
		// check for errors
		if (www.error == null)
		{
			if (web) {
				File.WriteAllBytes (filePath, www.bytes);
			} else {
				Debug.Log("SUCCESS CACHE LOAD OF "+www.url);
			}
		} else {
			if (!web) {
				File.Delete (filePath);
			}
			Debug.Log("WWW ERROR "+www.error);

		}   
	}


	/// <summary>
	/// Returns 0 for a null or empty URL, so all such URLs share one cache file name.
	/// </summary>
	private long GetInt64HashCode(string strText)
	{
		long hashCode = 0;
		if (!string.IsNullOrEmpty(strText))
		{
			//Unicode Encode Covering all characterset
			byte[] byteContents = Encoding.Unicode.GetBytes(strText);
			SHA256 hash =  new SHA256CryptoServiceProvider();
			byte[] hashText = hash.ComputeHash(byteContents);
			//32Byte hashText separate
			//hashCodeStart = 0~7  8Byte
			//hashCodeMedium = 8~15  8Byte
			//hashCodeEnd = 24~31  8Byte
			//and Fold
			long hashCodeStart = BitConverter.ToInt64(hashText, 0);
			long hashCodeMedium = BitConverter.ToInt64(hashText, 8);       
			long hashCodeEnd = BitConverter.ToInt64(hashText, 24);
			hashCode = hashCodeStart ^ hashCodeMedium ^ hashCodeEnd;          
		}
		return hashCode;
	}

	/// <summary>
	/// Fisher–Yates shuffle in place. With 3 items it swaps index 2 with a random index in 0..2,
	/// then index 1 with one in 0..1. Lists of 0 or 1 item are left unchanged.
	/// </summary>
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
}
