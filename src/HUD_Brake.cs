/*
 * Draws a brake pad near the bottom-right and exposes how long it has been held as a power value.
 * Touches found in OnGUI set the flag, Update ramps this class's own static power by 5 per frame
 * within 0 to 100, and GetPower returns 0 to 1. Unlike the accelerator, it does not start the
 * clock.
 */
using UnityEngine;

public class HUD_Brake : MonoBehaviour {

	
	public Texture2D backTexture;
	
	public float marginRight = 20;
	private float marginBottom;

	public bool visible = true;

	private const float accelerateSpeed = 5f;
	
	/// <summary>
	/// This static is separate from HUD_Accelerate's and, unlike that one, Start does not reset it.
	/// </summary>
	private static float power;
	private Rect rect = new Rect(277, 30, 228+80, 217);
	private float accelerate = 0;
	
	// Use this for initialization
	void Start () {
		
		rect.width *= LevelSettings.getScaleY();
		rect.height *= LevelSettings.getScaleY();
		
		// The pad's right edge sits 277 scaled pixels in from the screen's right edge, plus a
		// marginRight that is applied unscaled here.
		rect.x = Screen.width - rect.x * LevelSettings.getScaleY();
		rect.y = Screen.height - rect.y * LevelSettings.getScaleY();
		
		rect.x -= rect.width;
		rect.y -= rect.height;
		
		rect.x -= marginRight;
		rect.y -= marginBottom;
	}
	
	// Update is called once per frame
	void Update () {
		
		if(accelerate > 0)
			power += accelerateSpeed;
		else
			power -= accelerateSpeed;
		
		if(power > 100)
			power = 100;
		
		if(power < 0)
			power = 0;		
	}
	 
	void OnGUI()
	{
		if(!visible)
			return;
		DrawTextures();
		DrawButton();
	}

	private void DrawTextures()
	{
		GUI.DrawTexture(new Rect(rect.x, rect.y, rect.width, rect.height), backTexture);	
	}
	private void DrawButton()
	{
		accelerate = 0;
		int i = 1;
		while(i <= Input.touchCount)
		{
			 Touch screenTouch = Input.GetTouch(i-1);
			
			if(inRect(screenTouch.position.x, Screen.height - screenTouch.position.y, new Rect(rect.x, rect.y, rect.width, rect.height)))
				accelerate = 1;
			
			i++;
		}
	}
	
	private bool inRect(float px, float py, Rect rec)
	{
		if(px < rec.x + rec.width && px > rec.x && py < rec.y + rec.height && py > rec.y)
			return true;
		
		return false;
	}
	
	public static float GetPower()
	{
		return power/100;
	}
}
