/*
 * Draws a horizontal progress bar centered near the bottom of the screen. It stays hidden until
 * Show is called and is also hidden while LevelCore.PAUSE is set. Other code drives it through the
 * static SetValue, Show and Hide, which all use the INSTANCE stored in Start, so that Start must
 * have run first.
 */
using UnityEngine;

public class HUD_CheckPointBar : MonoBehaviour
{
    private static HUD_CheckPointBar INSTANCE;
    private Rect backRect = new Rect( 0f, 0f, 512f, 32f );
    private Rect barRect = new Rect( 0f, 0f, 512f, 32f );
    public Texture2D textureBack;
    public Texture2D textureBar;
    private float value = 1f;
    private bool visible;

    private void Start()
    {
        INSTANCE       = this;
        backRect.width *= LevelSettings.getScaleX();
        backRect.height *= LevelSettings.getScaleX();
        backRect.x = ( Screen.width / 2f ) - ( backRect.width / 2f );
        // Works out to Screen.height - 88·scale - 10; with scale 1 and height 720, the bar's top
        // is at 720 - 210 + 112 = 622.
        backRect.y = ( Screen.height - ( ( 200f * LevelSettings.getScaleX() ) + 10f ) ) + ( ( 56f * LevelSettings.getScaleX() ) * 2f );
        barRect.x = backRect.x + ( 4f * LevelSettings.getScaleX() );
        barRect.y = backRect.y;
        barRect.width = ( backRect.width - ( 8f * LevelSettings.getScaleX() ) ) * LevelCore.HEALTH;
        barRect.height = backRect.height;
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
        if ( LevelCore.PAUSE )
        {
            return;
        }
        // The fill starts 4 scaled pixels in and spans the inner width times value, so 1 fills it
        // and 0.5 fills half. This replaces the HEALTH-based width set in Start on every pass.
        barRect.width = ( backRect.width - ( 8f * LevelSettings.getScaleX() ) ) * value;
        DrawTextures();
    }

    private void DrawTextures()
    {
        GUI.DrawTexture( backRect, textureBack );
        GUI.DrawTexture( barRect, textureBar );
    }

    public static void SetValue( float val )
    {
        INSTANCE.value = val;
    }

    public static void Show()
    {
        INSTANCE.visible = true;
    }

    public static void Hide()
    {
        INSTANCE.visible = false;
    }
}
