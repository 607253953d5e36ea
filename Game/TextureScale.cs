using UnityEngine;

// Resizes a texture in place (mip level 0), resampling its pixels with bilinear interpolation.
// The caller applies the texture afterwards (texture.Apply).
[System.Serializable]
public class TextureScale {

	/// <summary>
	/// The texture must be readable for GetPixels. The source pixels are read before Resize because
	/// Resize leaves the texture contents undefined.
	/// </summary>
	public static void Bilinear (Texture2D _tex, int _new_width, int _new_height) {
		Color[] src = _tex.GetPixels (0);
		int src_width = _tex.width;
		int src_height = _tex.height;
		Color[] dst = new Color[_new_width * _new_height];

		// maps the first and last pixels of the new texture onto the first and last ones of the source
		float ratio_x = _new_width > 1 ? (float)(src_width - 1) / (_new_width - 1) : 0;
		float ratio_y = _new_height > 1 ? (float)(src_height - 1) / (_new_height - 1) : 0;

		for (int y = 0; y < _new_height; y++) {
			float src_y = y * ratio_y;
			// Here and for x, Min keeps the last row and column inside the source, so an edge
			// pixel blends with itself.
			int y0 = Mathf.Min ((int)src_y, src_height - 1);
			int y1 = Mathf.Min (y0 + 1, src_height - 1);
			float ty = src_y - y0;

			for (int x = 0; x < _new_width; x++) {
				float src_x = x * ratio_x;
				int x0 = Mathf.Min ((int)src_x, src_width - 1);
				int x1 = Mathf.Min (x0 + 1, src_width - 1);
				float tx = src_x - x0;

				Color bottom = lerpColor (src[y0 * src_width + x0], src[y0 * src_width + x1], tx);
				Color top = lerpColor (src[y1 * src_width + x0], src[y1 * src_width + x1], tx);
				dst[y * _new_width + x] = lerpColor (bottom, top, ty);
			}
		}

		_tex.Resize (_new_width, _new_height);
		_tex.SetPixels (dst, 0);
	}

	private static Color lerpColor (Color _a, Color _b, float _t) {
		return new Color (_a.r + (_b.r - _a.r) * _t,
						  _a.g + (_b.g - _a.g) * _t,
						  _a.b + (_b.b - _a.b) * _t,
						  _a.a + (_b.a - _a.a) * _t);
	}
}
