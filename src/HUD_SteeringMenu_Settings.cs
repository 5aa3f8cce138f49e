/*
 * Lays out the steering menu: a full-screen background, a header band holding a caption and a home
 * button, and three equal squares centered below.
 */
using UnityEngine;

public class HUD_SteeringMenu_Settings : HUD_Label {
	
	public Texture2D captionTexture;
	public Rect captionRect;
	
	public Texture2D backgroundTexture;
	public Rect backgroundTextureRect;
	
	public Texture2D homeTexture;
	public Rect homeRect;
	
	protected float horizontalMargin;
	protected float verticalMargin;
	
	public Texture2D button1Texture;
	public Texture2D button2Texture;
	public Texture2D button3Texture;
	
	public Rect button1Rect;
	public Rect button2Rect;
	public Rect button3Rect;
	
	private float topMargin;
	
	public bool visible = true;
	
	void Start () {
		
	}
	
	void Update () {
	
	}
	
	protected void CalculateRects () {
		backgroundTextureRect.width = Screen.width;
		backgroundTextureRect.height = Screen.height;
		
		horizontalMargin = Settings.scaleY(35f);
		verticalMargin = Settings.scaleY(35f);
		
		// The band is a scaled 225 tall; the caption and the home button are centered at half that
		// height, and the home button sits the same distance in from the left.
		float y = Settings.scaleY(225f);
		
		captionRect = new Rect(Screen.width / 2f - Settings.scaleY(799.2f) / 2f, y / 2f - Settings.scaleY(72f) / 2f, Settings.scaleY(799.2f), Settings.scaleY(72f));
		homeRect = new Rect(y / 2f - Settings.scaleY(140f) / 2f, y / 2f - Settings.scaleY(140f) / 2f, Settings.scaleY(140f), Settings.scaleY(140f));
		
		topMargin = y;
		
		float margin = Settings.scaleY (80f);
		float centerX = Screen.width / 2;
		// The squares are a scaled 420; the middle one is centered, and at scale 1 the first one
		// starts at centerX - 710.
		float yy = topMargin + (Screen.height - topMargin) / 2f - Settings.scaleY(420f) / 2f;
		float wh = Settings.scaleY(420f);
		button1Rect = new Rect (centerX - Settings.scaleY(420f) - Settings.scaleY(420f) / 2f - margin, yy, wh, wh);
		button2Rect = new Rect (centerX - Settings.scaleY(420f) / 2f, yy, wh, wh);
		button3Rect = new Rect (centerX + Settings.scaleY(420f) / 2f + margin, yy, wh, wh);
	}
}
