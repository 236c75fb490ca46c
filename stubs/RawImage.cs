// Stand-in for Unity UI's RawImage.
namespace UnityEngine.UI;

public class RawImage : Component {
	public Texture texture;
	public Color color;
}
