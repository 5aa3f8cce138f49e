/*
 * Draws a square menu button at the top-left while visible; tapping it plays a click and asks
 * LevelCore to show the pause screen.
 */
using UnityEngine;

public class HUD_SettingsMenu : MonoBehaviour {
	public Texture2D menu;
	public int leftMargin = 20;
	public int topMargin = 20;
	
	private Rect menuButtonRect;
	
	public bool visible = false;
	public int depth;
	
	void Start () {
		// The margins are raw pixels, but the size is scaled.
		menuButtonRect = new Rect(leftMargin, topMargin, Settings.scaleY(200f), Settings.scaleY(200f));
	}
	
	void Update () {
	
	}
	
	void OnGUI () {
		if (!visible)
			return;
		
		GUI.depth = depth;
		
		GUI.DrawTexture(menuButtonRect, menu);
		
		if (GUI.Button(menuButtonRect, string.Empty)) {
			SoundClass.PlayClick();
			LevelCore.ShowPause();
		}
	}
}
