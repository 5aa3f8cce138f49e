/*
 * Draws an accelerator pad in the bottom-right corner and turns touches on it into a power value.
 * On each GUI pass, OnGUI scans every touch to set the accelerate flag and starts LevelCore's
 * clock on a hit. Update then ramps the shared static power up or down by 5 per frame, kept within
 * 0 to 100. GetPower returns that value as 0 to 1.
 */
using UnityEngine;

public class HUD_Accelerate : MonoBehaviour {

	
	public Texture2D backTexture;
	
	public float marginRight = 20;
	private float marginBottom;

	public bool visible = true;

	private const float accelerateSpeed = 5f;
	
	/// <summary>
	/// The field is static, so all instances share one power value; Start resets it to zero.
	/// </summary>
	private static float power;
	private Rect rect = new Rect(0, 30, 197+20, 415+20);
	private float accelerate = 0;
	
	// Use this for initialization
	void Start () {

		power = 0;

		rect.width *= LevelSettings.getScaleY();
		rect.height *= LevelSettings.getScaleY();
		
		// The starting y of 30 works as a bottom offset: once the height is subtracted, the pad's
		// lower edge sits 30 scaled pixels above the screen bottom.
		rect.x = Screen.width - rect.x * LevelSettings.getScaleY();
		rect.y = Screen.height - rect.y * LevelSettings.getScaleY();
		
		rect.x -= rect.width;
		rect.y -= rect.height;
		
		rect.x -= marginRight*LevelSettings.getScaleY();
		rect.y -= marginBottom*LevelSettings.getScaleY();
	}
	
	// Update is called once per frame
	void Update () {
		
		// Starting from 0, holding for 20 frames reaches full power, and letting go drains it at
		// the same rate.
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
			
			// Touch positions start at the bottom-left but GUI rects start at the top-left, so y
			// is flipped. The strict comparisons leave the edges out.
			if(inRect(screenTouch.position.x, Screen.height - screenTouch.position.y, new Rect(rect.x, rect.y, rect.width, rect.height)))
			{
				accelerate = 1;
				LevelCore.StartClock();
			}
			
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
