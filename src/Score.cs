/// <summary>
/// Wraps one score string, which APIManager.AddScore posts as JSON.
/// </summary>
public class Score {
	public string score;

	public Score (string score) {
		this.score = score;
	}
}
