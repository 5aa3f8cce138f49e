/*
 * Lays out and draws the level-failed panel: a full-height overlay, a caption and two buttons. One
 * button loads scene index 3 and the other reloads the current scene, and each first hides both
 * banners and calls Advertisement.showAd. CalculateRects must run before OnGUI draws with visible
 * set, and GUI.depth comes from the inherited depth field.
 */
using UnityEngine;

public class HUD_Failed_Settings : HUD_Settings
{
    private const float CAPTION_TOP_MARGIN = 64f;
    private const float BUTTONS_TOP_MARGIN = 936f;
    private const float BUTTONS_SPACE = 94f;
    private const float ITEMS_SIZE = 188f;
    public Texture2D captionFailedTexture;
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
    public bool visible;

    protected void CalculateRects()
    {
        backRect = new Rect( Screen.width / 2f - Settings.scaleY( 480f ), 0f, Settings.scaleY( 960f ), Screen.height );
        captionRect = new Rect( ( Screen.width / 2f ) - Settings.scaleY( 211.5f ), Settings.scaleY( CAPTION_TOP_MARGIN ), Settings.scaleY( 423f ), Settings.scaleY( 180f ) );
        var buttonsX = backRect.x + ( backRect.width / 2f );
        var size = Settings.scaleY( ITEMS_SIZE );
        var buttonY = 0.0f;
        // The button row's y depends on Advertisement.addType. With 1, the row sits below
        // mid-screen, offset by half of AD_HEIGHT plus 40 pixels. Otherwise it sits AD_HEIGHT plus
        // 40 pixels above the bottom. Example for the second case: height 720, AD_HEIGHT 90 and a
        // scaled size of 188 give y = 720 - 90 - 188 - 40 = 402.
        if ( Advertisement.addType == 1)
        {
            buttonY = ( Screen.height / 2f ) + (Advertisement.AD_HEIGHT / 2f) + 40f;
        } else {
            buttonY = Screen.height - Advertisement.AD_HEIGHT - size - 40f;
        }
        // The two buttons straddle the panel center with a gap of 94 scaled units, 47 on each
        // side.
        button1Rect = new Rect( buttonsX - size - Settings.scaleY( 47f ), buttonY, size, size );
        button2Rect = new Rect( buttonsX + Settings.scaleY( 47f ), buttonY, size, size );
    }

    private void Update()
    {
    }

    private void OnGUI()
    {
        if ( !visible )
        {
            return;
        }
        GUI.depth = depth;
        GUI.DrawTexture( backRect, overlayTexture, ScaleMode.StretchToFill );
        GUI.DrawTexture( captionRect, captionFailedTexture );
        GUI.DrawTexture( button1Rect, levelsTexture );
        if ( GUI.Button( button1Rect, string.Empty ) )
        {
            SoundClass.PlayClick();
            Advertisement.HideBanner1();
            Advertisement.HideBanner2();
            Advertisement.showAd();
            Application.LoadLevel( 3 );
        }
        if ( GUI.Button( button2Rect, string.Empty ) )
        {
            SoundClass.PlayClick();
            Advertisement.HideBanner1();
            Advertisement.HideBanner2();
            Advertisement.showAd();
            Application.LoadLevel( Application.loadedLevel );
        }
        GUI.DrawTexture( button2Rect, restartTexture );
    }
}
