/// <summary>
/// Plain data holder: the constructor copies its three ints into public fields.
/// </summary>
public class Bonus {
	public int level;
	public int type;
	public int count;

	public Bonus (int level, int type, int count) {
		this.level = level;
		this.type = type;
		this.count = count;
	}
}
