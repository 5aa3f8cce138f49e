/*
 * Full-screen end-of-level overlay with three stars and up to three buttons, drawn only while the
 * static VISIBLE flag is set. Other code toggles the flag through SHOW, HIDE and SHOW_FALSE, and
 * INSTANCE refers to the most recently started instance. Try again only hides the overlay.
 */
using UnityEngine;

public class HUD_END_SCREEN : MonoBehaviour {
	private bool drawStar1;
	private bool drawStar2;
	private bool drawStar3;

	public Texture2D backTexture;

	public Texture2D starTexture;
	public Texture2D levelMenuTexture;
	public Texture2D tryAgainTexture;
	public Texture2D nextTexture;

	private bool nextAvailable = true;
	private static bool VISIBLE = false;
	
	public static HUD_END_SCREEN INSTANCE;
	
	void Start () {
		INSTANCE = this;
	}
	
	void Update () {
	
	}

	void OnGUI()
	{
		if(!VISIBLE)
			return;
		GUI.DrawTexture(new Rect(0,0,Screen.width, Screen.height), backTexture);
		drawStars();
		drawButtons();
	}

	private void drawStars()
	{
		// Three 100-pixel stars sit side by side at y 50, spanning from width/2-150 to
		// width/2+150.
		GUI.DrawTexture(new Rect(Screen.width/2-150,50,100,100), starTexture);
		
		GUI.DrawTexture(new Rect(Screen.width/2-50,50,100,100), starTexture);
		
		GUI.DrawTexture(new Rect(Screen.width/2+50,50,100,100), starTexture);
	}
	
	private void drawButtons()
	{
		// Each button draws its texture and then an empty-label GUI.Button on the same rect, so
		// tapping the image triggers the action. Next appears only while nextAvailable is true.
		GUI.DrawTexture(new Rect(Screen.width/2-150,350,100,100), levelMenuTexture);
		if (GUI.Button(new Rect(Screen.width/2-150,350,100,100), string.Empty))
			levelMenu();
		
		GUI.DrawTexture(new Rect(Screen.width/2-50,350,100,100), tryAgainTexture);
		if (GUI.Button(new Rect(Screen.width/2-50,350,100,100), string.Empty))
			tryAgain();			

		if(nextAvailable)
		{
			GUI.DrawTexture(new Rect(Screen.width/2+50,350,100,100), nextTexture);
			if (GUI.Button(new Rect(Screen.width/2+50,350,100,100), string.Empty))
				nextLevel();
		}
	}

		private void levelMenu()
	{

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
/// <summary>
/// Sets VISIBLE to true, the same as SHOW.
/// </summary>
public static void SHOW_FALSE()
	{
		VISIBLE = true;
	}
}
