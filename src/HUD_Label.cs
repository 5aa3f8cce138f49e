/*
 * Base of the HUD scripts that draw numbers: a time as minutes, seconds and hundredths, or a star
 * count. The text is drawn at x, y (GUI coordinates); it can be centred on either axis, and kept
 * inside the screen, so a count placed at the right edge ends there instead of running off.
 */
using UnityEngine;

public class HUD_Label : MonoBehaviour
{
	private const float CHAR_WIDTH = 24f;
	private const float CHAR_HEIGHT = 40f;

	public static string FormatTime(float time)
	{
		int minutes = Mathf.FloorToInt(time / 60f);
		float seconds = time - minutes * 60f;
		return minutes + ":" + seconds.ToString("00.00", System.Globalization.CultureInfo.InvariantCulture);
	}

	protected void DisplayTime(float time, int x, int y, float scale, bool centerVertical, bool centerHorizontal, bool keepInside)
	{
		DisplayText(FormatTime(time), x, y, scale, centerVertical, centerHorizontal, keepInside);
	}

	protected void DisplayCarStars(string stars, int x, int y, float scale, bool centerVertical, bool centerHorizontal, bool keepInside)
	{
		DisplayText(stars, x, y, scale, centerVertical, centerHorizontal, keepInside);
	}

	private void DisplayText(string text, int x, int y, float scale, bool centerVertical, bool centerHorizontal, bool keepInside)
	{
		Rect rect = new Rect(x, y, text.Length * CHAR_WIDTH * scale, CHAR_HEIGHT * scale);
		if (centerHorizontal) rect.x -= rect.width / 2f;
		if (centerVertical) rect.y -= rect.height / 2f;
		if (keepInside && rect.x + rect.width > Screen.width) rect.x = Screen.width - rect.width;
		GUI.Label(rect, text);
	}
}
