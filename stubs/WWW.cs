// Stand-in for Unity's WWW.
using System.Text;

namespace UnityEngine;

public class WWW {
	static HttpClient client = new ();
	public string url;
	public string error;
	public byte[] bytes;
	Task download;

	public WWW (string url, byte[] postData = null) {
		this.url = url;
		download = Load (postData);
	}

	public bool isDone => download.IsCompleted;
	public string text => Encoding.UTF8.GetString (bytes);

	async Task Load (byte[] postData) {
		try {
			if (url.StartsWith ("file://")) {
				bytes = await File.ReadAllBytesAsync (new Uri (url).LocalPath);
				return;
			}
			HttpResponseMessage response = postData == null ? await client.GetAsync (url) : await client.PostAsync (url, new ByteArrayContent (postData));
			bytes = await response.Content.ReadAsByteArrayAsync ();
			if (!response.IsSuccessStatusCode)
				error = (int) response.StatusCode + " " + response.ReasonPhrase;
		} catch (Exception e) {
			error = e.Message;
		}
	}

	public void LoadImageIntoTexture (Texture2D texture) => texture.LoadImage (bytes);
}
