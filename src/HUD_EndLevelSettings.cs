/*
 * Lays out and draws the level-complete panel. It has a centered overlay 960 reference units wide,
 * scaled through Settings.scaleY, plus a caption, three stars with their time thresholds beneath,
 * the run time and best time, an optional badge and three buttons. CalculateRects must run before
 * the first visible OnGUI, because drawing uses only the rects it computes. Subclasses set the
 * protected state (star flags, displayTime, times and visibility), and OnGUI reads it on every
 * pass. Each button hides both banners, calls Advertisement.showAd, then loads scene index 3,
 * reloads the current scene, or goes to the next level through GameCore.
 */
using UnityEngine;

public class HUD_EndLevelSettings : HUD_Label
{
    private const float CAPTION_TOP_MARGIN = 20f;
    private const float STARS_TOP_MARGIN = 214f;
    private const float BUTTONS_TOP_MARGIN = 700f;
    private const float STARS_SPACE = 60f;
    private const float BUTTONS_SPACE = 94f;
    private const float ITEMS_SIZE = 188f;
    protected float levelTime;
    public Texture2D captionCompleteTexture;
    public Texture2D starFullTexture;
    public Texture2D starEmptyTexture;
    public Texture2D timeTexture;
    public Texture2D bestTexture;
    public Texture2D badgeBestTexture;
    public Texture2D levelsTexture;
    public Texture2D restartTexture;
    public Texture2D nextTexture;
    public Texture2D overlayTexture;
    protected Rect backRect;
    protected Rect captionRect;
    protected Rect timeRect;
    protected Rect bestRect;
    protected Rect button1Rect;
    protected Rect button2Rect;
    protected Rect button3Rect;
    protected Rect star1Rect;
    protected Rect star2Rect;
    protected Rect star3Rect;
    protected Rect badgeRect;
    protected Rect badgeAnimationStartRect;
    protected Rect badgeAnimationEndRect;
    protected float starsY;
    protected float buttonsY;
    protected bool star1;
    protected bool star2;
    protected bool star3;
    protected float displayTime;
    protected bool visible;
    public bool bestTimeVisible;
    public bool badgeVisible;
    protected int star1Time;
    protected int star2Time;
    protected int star3Time;
    protected float bestTime;
    protected bool isBestTime;
    protected int userStar;

    protected void CalculateRects()
    {
        // Horizontal positions are offsets from the panel center centerX, and sizes and offsets
        // are reference units passed through Settings.scaleY.
        backRect = new Rect( Screen.width / 2f - Settings.scaleY( 480f ), 0f, Settings.scaleY( 960f ), Screen.height );
        captionRect = new Rect( Screen.width / 2f - Settings.scaleY( 353f ), Settings.scaleY( CAPTION_TOP_MARGIN ), Settings.scaleY( 706f ), Settings.scaleY( 170f ) );
        starsY = Settings.scaleY( STARS_TOP_MARGIN );
        float centerX = backRect.x + ( backRect.width / 2f );
        float itemSize = Settings.scaleY( ITEMS_SIZE );
        // At scale 1 the stars span center -342 to -154, -94 to 94, and 154 to 342, which leaves
        // STARS_SPACE gaps of 60.
        star1Rect = new Rect( centerX - Settings.scaleY( 342f ), starsY, itemSize, itemSize );
        star2Rect = new Rect( centerX - Settings.scaleY( BUTTONS_SPACE ), starsY, itemSize, itemSize );
        star3Rect = new Rect( centerX + Settings.scaleY( 154f ), starsY, itemSize, itemSize );
        buttonsY = Settings.scaleY( BUTTONS_TOP_MARGIN );
        // At scale 1 the buttons span -376 to -188, -94 to 94, and 188 to 376, so the gaps equal
        // BUTTONS_SPACE; button3 reuses ITEMS_SIZE as its offset.
        button1Rect = new Rect( centerX - Settings.scaleY( 376f ), buttonsY, itemSize, itemSize );
        button2Rect = new Rect( centerX - Settings.scaleY( BUTTONS_SPACE ), buttonsY, itemSize, itemSize );
        button3Rect = new Rect( centerX + Settings.scaleY( ITEMS_SIZE ), buttonsY, itemSize, itemSize );
        // At scale 1 the time row starts at 214 + 188 + 30 + 65 = 497, truncated to whole pixels,
        // and the best row sits 85 lower, at 582.
        float timeY = ( int )( star1Rect.y + star1Rect.height + Settings.scaleY( 30f ) + Settings.scaleY( 65f ) );
        float bestY = timeY + Settings.scaleY( 65f ) + Settings.scaleY( CAPTION_TOP_MARGIN );
        timeRect = new Rect( star1Rect.x, timeY, Settings.scaleY( 220f ) * 1.1f, Settings.scaleY( 64f ) * 1.1f );
        // bestRect is 0.75 of the 220x64 label size and timeRect is 1.1 of it; bestRect is
        // right-aligned with timeRect, so at scale 1 it is 165 wide and ends at star1.x + 242.
        bestRect = new Rect( star1Rect.x + timeRect.width - ( Settings.scaleY( 220f ) * 0.75f ), bestY, Settings.scaleY( 220f ) * 0.75f, Settings.scaleY( 64f ) * 0.75f );
        // The badge comes to rest centered on the panel's right edge, level with the middle of the
        // star row, at the texture size scaled and divided by 1.5. It starts at the screen's right
        // edge at three times that size.
        badgeAnimationEndRect = new Rect( backRect.x + backRect.width - ( Settings.scaleY( badgeBestTexture.width ) / 1.5f / 2f ), starsY + ( itemSize / 2f ), Settings.scaleY( badgeBestTexture.width ) / 1.5f,
                                          Settings.scaleY( badgeBestTexture.height ) / 1.5f );
        badgeAnimationStartRect = new Rect( Screen.width, badgeAnimationEndRect.y, badgeAnimationEndRect.width * 3f, badgeAnimationEndRect.height * 3f );
        // badgeRect stays at the start rect until the tween moves it.
        badgeRect = badgeAnimationStartRect;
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
        // Draw order decides stacking: each texture appears over those drawn before it.
        GUI.DrawTexture( backRect, overlayTexture, ScaleMode.StretchToFill );
        GUI.DrawTexture( captionRect, captionCompleteTexture );
        GUI.DrawTexture( star1Rect, GetStarTexture( star1 ) );
        GUI.DrawTexture( star2Rect, GetStarTexture( star2 ) );
        GUI.DrawTexture( star3Rect, GetStarTexture( star3 ) );
        GUI.DrawTexture( button1Rect, levelsTexture );
        // Each GUI.Button has an empty label and shares its texture's rect, which makes the
        // texture clickable; the banners are hidden and showAd is called before the scene loads.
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
        if ( GUI.Button( button3Rect, string.Empty ) )
        {
            SoundClass.PlayClick();
            Advertisement.HideBanner1();
            Advertisement.HideBanner2();
            Advertisement.showAd();
            GameCore.LoadNextLevel();
        }
        GUI.DrawTexture( button2Rect, restartTexture );
        GUI.DrawTexture( button3Rect, nextTexture );
        if ( badgeVisible )
        {
            GUI.DrawTexture( badgeRect, badgeBestTexture );
        }
        GUI.DrawTexture( timeRect, timeTexture );
        // The counting displayTime is drawn right of the time label with a 20-unit gap; the best
        // time uses the same gap at a smaller scale.
        DisplayTime( displayTime, ( int )( timeRect.x + timeRect.width + Settings.scaleY( CAPTION_TOP_MARGIN ) ), ( int )timeRect.y, Settings.getScaleY() * 1.375f, false, false, true );
        if ( bestTimeVisible )
        {
            GUI.DrawTexture( bestRect, bestTexture );
            DisplayTime( bestTime, ( int )( bestRect.x + bestRect.width + Settings.scaleY( CAPTION_TOP_MARGIN ) ), ( int )bestRect.y, Settings.getScaleY() * 0.95f, false, false, true );
        }
        // Each star's threshold time is drawn at the star's horizontal center, 10 units below it.
        DisplayTime( star1Time, ( int )( star1Rect.x + ( star1Rect.width / 2f ) ), ( int )( star1Rect.y + star1Rect.height + Settings.scaleY( 10f ) ), Settings.getScaleY(), false, true, false );
        DisplayTime( star2Time, ( int )( star2Rect.x + ( star2Rect.width / 2f ) ), ( int )( star2Rect.y + star2Rect.height + Settings.scaleY( 10f ) ), Settings.getScaleY(), false, true, false );
        DisplayTime( star3Time, ( int )( star3Rect.x + ( star3Rect.width / 2f ) ), ( int )( star3Rect.y + star3Rect.height + Settings.scaleY( 10f ) ), Settings.getScaleY(), false, true, false );
    }

    private Texture2D GetStarTexture( bool full )
    {
        return full ? starFullTexture : starEmptyTexture;
    }
}
