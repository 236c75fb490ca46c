/// <summary>
/// Plain data holder: the constructor copies a name and two ints into public fields.
/// </summary>
public class Challange {
	public string name;
	public int level;
	public int star;

	public Challange (string name, int level, int star) {
		this.name = name;
		this.level = level;
		this.star = star;
	}
}
