// Stand-in for Unity UI's Text.
namespace UnityEngine.UI;

public class Text : Component {
	public string text = "";
}
