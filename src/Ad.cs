/// <summary>
/// One ad entry, filled by field name from the server's ad list JSON.
/// </summary>
public class Ad {
	public string app_url;
	public string app_name;
	public string app_banner;
	public string app_image;
	public int ad_priority;
}
