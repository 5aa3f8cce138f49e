/*
 * The gear the player picks: drive (1) or reverse (-1), two buttons at the left edge, above the
 * steering. A press hands the gear to LevelCore.SetGear, which Car reads as GEAR_ID.
 */
using UnityEngine;

public class HUD_Gearbox : MonoBehaviour
{
	public Texture2D driveTexture;
	public Texture2D reverseTexture;
	public bool visible = true;

	private int gear = 1;
	private Rect driveRect = new Rect(20, 240, 90, 90);
	private Rect reverseRect = new Rect(20, 340, 90, 90);

	void Start()
	{
		driveRect = Scaled(driveRect);
		reverseRect = Scaled(reverseRect);
	}

	private Rect Scaled(Rect rect)
	{
		float scale = LevelSettings.getScaleY();
		return new Rect(rect.x * scale, rect.y * scale, rect.width * scale, rect.height * scale);
	}

	void OnGUI()
	{
		if (!visible) return;
		GUI.DrawTexture(gear == 1 ? driveRect : reverseRect, gear == 1 ? driveTexture : reverseTexture);
		if (GUI.Button(driveRect, "D")) SetGear(1);
		if (GUI.Button(reverseRect, "R")) SetGear(-1);
	}

	private void SetGear(int id)
	{
		gear = id;
		LevelCore.SetGear(gear);
	}

	public int getGear()
	{
		return gear;
	}
}
