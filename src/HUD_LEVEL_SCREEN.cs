/*
 * Full-screen level select, drawn while VISIBLE is set. It lays out a grid of LINES_ON_PAGE rows
 * by LEVELS_IN_LINES columns from HUD_SETTINGS and overlays each level's stars from
 * UserSettings.GetLevelStar. Clicking a cell plays a click and loads that level through
 * GameCore.LoadLevel. Start turns VISIBLE on, because the static would otherwise keep the value an
 * earlier scene left.
 */
using UnityEngine;

public class HUD_LEVEL_SCREEN : MonoBehaviour {
	
	public Texture2D backTexture;
	public Texture2D star1Texture;
	public Texture2D star2Texture;
	public Texture2D star3Texture;
	public Texture2D levelTexture;
	

	/// <summary>
	/// Set true in Start, so level select shows when the scene loads.
	/// </summary>
	private static bool VISIBLE = true;
	
	public static HUD_LEVEL_SCREEN INSTANCE;
	
	void Start () {
		INSTANCE = this;
		VISIBLE = true;
	}
	
	void Update () {
	
	}

	void OnGUI()
	{
		if(!VISIBLE)
			return;
	
		GUI.DrawTexture(new Rect(0,0,Screen.width, Screen.height), backTexture);
       
		drawButtons();
	}

	
	private void drawButtons()
	{
		 // Centres the grid: 5 columns of 100 plus a 10 margin span 550, so the grid starts at
		 // Screen.width/2 - 275.
		 float startX =  Screen.width / 2f - HUD_SETTINGS.LEVELS_IN_LINES * (HUD_SETTINGS.LEVEL_ICON_SIZE + HUD_SETTINGS.LEVELS_MARGIN) / 2;
		 float startY = HUD_SETTINGS.TOP_MARGIN;
		
        for(int j = 0; j < HUD_SETTINGS.LINES_ON_PAGE; j++)
            for (int i = 0; i < HUD_SETTINGS.LEVELS_IN_LINES; i++)
        {
		Rect cell = new Rect(startX +i * (HUD_SETTINGS.LEVEL_ICON_SIZE  + HUD_SETTINGS.LEVELS_MARGIN), startY +j * (HUD_SETTINGS.LEVEL_ICON_SIZE   + HUD_SETTINGS.LEVELS_MARGIN), HUD_SETTINGS.LEVEL_ICON_SIZE, HUD_SETTINGS.LEVEL_ICON_SIZE);
		GUI.DrawTexture(cell, levelTexture);
			// Ids run row by row: row 1, column 2 gives 1*5+2 = 7, so the 3 by 5 grid covers ids 0
			// to 14.
			int id = (int)(j * HUD_SETTINGS.LEVELS_IN_LINES) + i;
			int stars = UserSettings.GetLevelStar(id);
			// Counts 1 and 2 get their own textures, and any count above 2 uses the three-star
			// texture.
			if (stars > 0)
				GUI.DrawTexture(cell, stars == 1 ? star1Texture : stars == 2 ? star2Texture : star3Texture);
			// An open cell loads its level; a level not yet open gets no button.
			if (stars >= 0 && GUI.Button(cell, string.Empty))
			{
				SoundClass.PlayClick();
				GameCore.LoadLevel(id);
			}
        }
		
	}
	
	private void tryAgain()
	{
		VISIBLE = false;
	}
	private void nextLevel()
	{
		
	}

	public static void SHOW()
	{
		VISIBLE = true;
	}
	public static void HIDE()
	{
		VISIBLE = false;
	}
public static void SHOW_FALSE()
	{
		VISIBLE = true;
	}
}
