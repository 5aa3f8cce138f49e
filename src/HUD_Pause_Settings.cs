/*
 * Draws the pause overlay while visible: a darkened column, a caption, and two square buttons. One
 * button leaves for scene 3 and the other reloads the current scene, and each first hides the
 * banners and shows an ad. CalculateRects must run before the first OnGUI.
 */
using UnityEngine;

public class HUD_Pause_Settings : HUD_Settings {
	
	private const float CAPTION_TOP_MARGIN = 64f;
	private const float BUTTONS_SPACE  = 94f;
	private const float ITEMS_SIZE  = 188f;
	
	public Texture2D captionPauseTexture;
	
	public Texture2D levelsTexture;
	public Texture2D restartTexture;
	public Texture2D skipTexture;
	public Texture2D overlayTexture;
	
	protected Rect backRect;
	protected Rect captionRect;
	
	protected Rect button1Rect;
	protected Rect button2Rect;
	protected Rect button3Rect;
	
	protected float starsY;
	protected float buttonsY;
	
	private float BUTTONS_TOP_MARGIN = 936f;
	
	public bool visible = false;
	
	protected void CalculateRects () {
		// The column is 960 scaled units wide, centered, at full height; the caption is 408 by 94,
		// centered horizontally, 64 from the top.
		backRect = new Rect(Screen.width / 2f - Settings.scaleY(480f), 0, Settings.scaleY(960f), Screen.height);
		captionRect = new Rect(Screen.width / 2f - Settings.scaleY(204f), Settings.scaleY(CAPTION_TOP_MARGIN), Settings.scaleY(408f), Settings.scaleY(BUTTONS_SPACE));
		
		float buttonsX = backRect.x + backRect.width / 2f;
		float size = Settings.scaleY(ITEMS_SIZE);
		float margin = Settings.scaleY(47f);
		
		float y = 0f;
		
		// With addType 1 the row sits 40 px below half an ad under screen center; otherwise it
		// sits 40 px above an ad-height band at the bottom.
		if (Advertisement.addType == 1) {
			y = Screen.height / 2f + Advertisement.AD_HEIGHT / 2f + 40;	
		} else {
			y = Screen.height - Advertisement.AD_HEIGHT - size - 40;	
		}
		
		// At scale 1 the squares start at center-235 and center+47, a 47 gap on each side of the
		// middle.
		button1Rect = new Rect(buttonsX - size - margin, y, size, size);
		button2Rect = new Rect(buttonsX + margin, y, size, size);
	}
	
	void Update () {
	
	}
	
	void OnGUI () {
		if (!visible)
			return;
		
		GUI.depth = depth;
		
		GUI.DrawTexture(backRect, overlayTexture, ScaleMode.StretchToFill);
		GUI.DrawTexture(captionRect, captionPauseTexture);
		
		GUI.DrawTexture(button1Rect, levelsTexture);
		if (GUI.Button(button1Rect, string.Empty)) {
			SoundClass.StopEngine();
			SoundClass.PlayClick();
			Advertisement.HideBanner1();
			Advertisement.HideBanner2();
			Advertisement.showAd();
			Application.LoadLevel(3);
		}
		
		if (GUI.Button(button2Rect, string.Empty)) {
			SoundClass.PlayClick();
			Advertisement.HideBanner1();
			Advertisement.HideBanner2();
			Advertisement.showAd();
			Application.LoadLevel(Application.loadedLevel);
		}
		GUI.DrawTexture(button2Rect, restartTexture);
	}
}
