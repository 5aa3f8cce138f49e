/*
 * Shows LevelCore.HEALTH as a bar at the top right: the back texture, and the fill as wide as the
 * health left.
 */
using UnityEngine;

public class HUD_HealthBar : MonoBehaviour
{
	public Texture2D backTexture;
	public Texture2D barTexture;
	public bool visible = true;

	private Rect backRect = new Rect(0, 20, 300, 40);

	void Start()
	{
		backRect.width *= LevelSettings.getScaleX();
		backRect.height *= LevelSettings.getScaleX();
		backRect.x = Screen.width - backRect.width - 20;
	}

	void OnGUI()
	{
		if (!visible) return;
		GUI.DrawTexture(backRect, backTexture);
		GUI.DrawTexture(new Rect(backRect.x, backRect.y, backRect.width * Mathf.Clamp01(LevelCore.HEALTH), backRect.height), barTexture);
	}
}
