// Stand-in for Unity's Texture.
namespace UnityEngine;

public class Texture {
	public int width;
	public int height;
}
