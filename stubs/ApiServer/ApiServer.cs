// Stand-in for the game's API server, on the address given: ads.json, the scores posted, images.
using System.Net;
using System.Text;

public class ApiServer {
	public static void Main (string[] args) {
		HttpListener listener = new ();
		listener.Prefixes.Add (args [0]);
		listener.Start ();
		List<string> scores = new ();
		while (true) {
			HttpListenerContext context = listener.GetContext ();
			string name = Path.GetFileName (context.Request.Url.AbsolutePath);
			string file = Path.Combine (AppContext.BaseDirectory, name == "ads" ? "ads.json" : name);
			if (name == "scores" && context.Request.HttpMethod == "POST")
				scores.Add (new StreamReader (context.Request.InputStream).ReadToEnd ());
			byte[] body = name == "scores" ? Encoding.UTF8.GetBytes ("[" + string.Join (",", scores) + "]")
				: name == "ads" ? Encoding.UTF8.GetBytes (File.ReadAllText (file).Replace ("{server}", args [0]))
				: File.Exists (file) ? File.ReadAllBytes (file) : null;
			if (body == null)
				context.Response.StatusCode = 404;
			else
				context.Response.OutputStream.Write (body);
			context.Response.Close ();
		}
	}
}
