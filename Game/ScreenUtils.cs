using UnityEngine;

// Conversion inches <-> pixels from the screen's dpi, and mouse position in screen coordinates (origin top left, like GUI)
[System.Serializable]
public class ScreenUtils
{
	private static float DEFAULT_DPI = 160;	// when the device does not tell its dpi (Screen.dpi == 0)

	private static float getDpi()
	{
		return Screen.dpi > 0 ? Screen.dpi : DEFAULT_DPI;
	}

	public static float inchesToPixels(float _inches)
	{
		return _inches * getDpi();
	}

	public static float pixelsToInches(float _pixels)
	{
		// getDpi never returns zero, so this never divides by zero.
		return _pixels / getDpi();
	}

	public static Vector3 getMousePositionScreenCoordinates()
	{
		Vector3 mouse_pos = Input.mousePosition;
		// Input.mousePosition has its origin at the bottom. The flip puts it at the top, so on a
		// 1080-high screen y = 0 becomes 1080.
		mouse_pos.y = Screen.height - mouse_pos.y;
		return mouse_pos;
	}
}
