/*
 * Google Play help on the start screen and the level end screen. On the start screen (SetType(true))
 * alertVisible shows the sign-in prompt: yes saves GOOGLE_PLAY and signs in, no closes it; the
 * leaderboard button opens all leaderboards. At level end (SetType(false)) the button shows while
 * visible and opens the level's leaderboard; each level starts with it hidden.
 */
using UnityEngine;

public class HUD_GooglePlayGames : MonoBehaviour
{
	public static bool visible = false;
	public static bool alertVisible = false;

	private bool menu;
	private Texture2D leaderboardTexture;
	private Texture2D alertTexture;
	private Rect buttonRect;
	private Rect alertRect;
	private Rect yesRect;
	private Rect noRect;

	public void SetType(bool menuScreen)
	{
		menu = menuScreen;
	}

	void Start()
	{
		if (!menu) visible = false;
		leaderboardTexture = Resources.Load("leaderboard@2x") as Texture2D;
		alertTexture = Resources.Load("google_play_alert@2x") as Texture2D;
		float size = Settings.scaleY(120f);
		buttonRect = new Rect(Screen.width - size - 20, Screen.height - size - 20, size, size);
		alertRect = new Rect(Screen.width / 2f - Settings.scaleY(300f), Screen.height / 2f - Settings.scaleY(200f), Settings.scaleY(600f), Settings.scaleY(400f));
		yesRect = new Rect(alertRect.x + 40, alertRect.yMax - size - 20, size, size);
		noRect = new Rect(alertRect.xMax - size - 40, yesRect.y, size, size);
	}

	void OnGUI()
	{
		GUI.depth = -10;
		if (alertVisible && menu)
		{
			GUI.DrawTexture(alertRect, alertTexture);
			if (GUI.Button(yesRect, "Sign in"))
			{
				alertVisible = false;
				UserSettings.GOOGLE_PLAY = true;
				UserSettings.Save();
				GooglePlay.InitGooglePlay();
			}
			else if (GUI.Button(noRect, "Later"))
			{
				alertVisible = false;
			}
			return;
		}
		if (!menu && !visible) return;
		GUI.DrawTexture(buttonRect, leaderboardTexture);
		if (GUI.Button(buttonRect, "Leaderboard"))
		{
			GooglePlay.InitGooglePlayAndShow(false, menu);
		}
	}
}
