// Stand-in for Unity's Texture2D.
using StbImageSharp;

namespace UnityEngine;

public enum TextureFormat { RGBA32, DXT1 }

public class Texture2D : Texture {
	Color[] pixels;

	public Texture2D (int width, int height, TextureFormat format = TextureFormat.RGBA32, bool mipChain = true) {
		this.width = width;
		this.height = height;
		pixels = new Color [width * height];
		Array.Fill (pixels, Color.white);
	}

	/// <summary>
	/// Out-of-range coordinates throw here, whereas Unity clamps or repeats them according to the
	/// wrap mode.
	/// </summary>
	public Color GetPixel (int x, int y) => pixels [y * width + x];
	public void SetPixel (int x, int y, Color color) => pixels [y * width + x] = color;
	public void Apply () { }

	public bool LoadImage (byte[] data) {
		ImageResult image = ImageResult.FromMemory (data, ColorComponents.RedGreenBlueAlpha);
		width = image.Width;
		height = image.Height;
		pixels = image.Data.Chunk (4).Select (c => new Color (c [0] / 255f, c [1] / 255f, c [2] / 255f, c [3] / 255f)).ToArray ();
		return true;
	}
}
