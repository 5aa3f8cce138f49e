/*
 * Draws a wide touch strip at the bottom-left and splits it into two halves for steering. On each
 * GUI pass every touch is checked: a touch in the left half sets responseSpeed to -3 and one in
 * the right half sets it to 3. With several touches, the last one checked decides, and with no hit
 * the previous value stays.
 */
using UnityEngine;

public class HUD_AxisTouch : MonoBehaviour {

	
	public Texture2D backTexture;
	
	public float marginRight = 10;
	private float marginBottom;
	public float axisValue = 1;
	public float responseSpeed = 3;
	public float returnToCentreSpeed = 3;
	public bool visible = true;
	const float scale = 1.5f;

	private const float accelerateSpeed = 5f;
	
	private static float power;
	/// <summary>
	/// Before scaling by getScaleY the size is 1125 by 510 (750 and 340 times 1.5).
	/// </summary>
	private Rect rect = new Rect(0, 0, 750f * scale, 340f* scale);
	private float accelerate = 0;
	
	// Use this for initialization
	void Start () {
		
		rect.width *= LevelSettings.getScaleY();
		rect.height *= LevelSettings.getScaleY();
	
		rect.x = 0;	//FROM LEFT
		rect.y = Screen.height - rect.y * LevelSettings.getScaleY();
		
		rect.y -= rect.height;
		
		// marginRight is added without scaling, which moves the strip right from the left edge.
		rect.x += marginRight;
		rect.y -= marginBottom;
	}
	
	// Update is called once per frame
	void Update () {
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
			
			// For the right half, touch x is shifted left by half the width and tested against the
			// left-half rect. Example: width 1000 at x 10, so a touch at 700 becomes 200, which
			// lies inside 10 to 510.
			if(inRect(screenTouch.position.x, Screen.height - screenTouch.position.y, new Rect(rect.x, rect.y, rect.width/2, rect.height)))
				responseSpeed = -3f;
			else if(inRect(screenTouch.position.x - rect.width/2, Screen.height - screenTouch.position.y, new Rect(rect.x, rect.y, rect.width/2, rect.height)))
						responseSpeed = 3f;
			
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
