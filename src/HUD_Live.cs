/*
 * Loads two textures, lays out three equal squares in a centered row near the top of the screen,
 * and copies the life count from LevelCore every frame so DrawTextures can mark each square as
 * full or empty.
 */
using UnityEngine;

public class HUD_Live : MonoBehaviour
{
	private Texture2D texture;
	private Texture2D textureOff;
	private int lives;
	private Rect rect1 = new Rect (0, 0, 100, 100);
	private Rect rect2 = new Rect (0, 0, 100, 100);
	private Rect rect3 = new Rect (0, 0, 100, 100);
	private float marginRight = 20;
	private float marginBottom = 20;
	
	public bool visible = true;
	
	void Start () {
		texture = Resources.Load("heart@2x") as Texture2D;
		textureOff = Resources.Load("heart_off@2x") as Texture2D;
		
		// The middle square is 100 times three quarters of getScaleX, so 75 px at scale 1; the
		// side squares copy its size and sit one width plus a scaled 10 px gap to each side.
		rect2.width *= LevelSettings.getScaleX() * 0.75f;
		rect2.height *= LevelSettings.getScaleX() * 0.75f;
			
		rect2.x = Screen.width / 2f - rect2.width / 2;
		rect2.y = 10 + 56 * LevelSettings.getScaleX() * 2;
		
		rect1.width = rect2.width;
		rect1.height = rect2.height;
		
		rect1.x = rect2.x - rect2.width - 10 * LevelSettings.getScaleX();
		rect1.y = rect2.y;
		
		rect3.width = rect2.width;
		rect3.height = rect2.height;
		
		rect3.x = rect2.x + rect2.width + 10 * LevelSettings.getScaleX();
		rect3.y = rect2.y;
	}
	
	void Update () {
		lives = LevelCore.getLive();
	}
	
	void OnGUI () {
		if (visible) DrawTextures();
	}
	
	private void DrawTextures () {
		// Square n gets the full texture when lives is at least n, so 2 lives shows two full and
		// one empty.
		if (lives >= 1)
			GUI.DrawTexture(rect1, texture);
		else
			GUI.DrawTexture (rect1, textureOff);
		
		if (lives >= 2)
			GUI.DrawTexture(rect2, texture);
		else
			GUI.DrawTexture (rect2, textureOff);
		
		if (lives >= 3)
			GUI.DrawTexture(rect3, texture);
		else
			GUI.DrawTexture (rect3, textureOff);
	}
}
