/*
 * Makes a rounded-corner copy of a texture, reading each source pixel at the same x and y.
 */
using UnityEngine;

public class Funstion {
	// Pixels outside the corners' circles of that radius become transparent.
	public static Texture2D CornerRadiusTexture (int height, int width, int radius, int centerY, int centerX, Texture2D source) {
		Texture2D texture = new Texture2D (width, height);
		for (int y = 0; y < height; y++) {
			for (int x = 0; x < width; x++) {
				// dx is how far x lies past the straight middle band. With centerX 50 and radius
				// 10, x 95 gives 45 - 40 = 5, and x 60 gives 0.
				int dx = Math.Max (0, Math.Abs (x - centerX) - (centerX - radius));
				int dy = Math.Max (0, Math.Abs (y - centerY) - (centerY - radius));
				texture.SetPixel (x, y, dx * dx + dy * dy > radius * radius ? Color.clear : source.GetPixel (x, y));
			}
		}
		texture.Apply ();
		return texture;
	}
}
