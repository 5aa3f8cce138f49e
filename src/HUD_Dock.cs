/*
 * Draws a single textured button in the bottom-right corner that hands the player over to the
 * cargo truck of this ghost through LevelCore.ChangePlayer when pressed. Nothing is drawn while visible is off or while LevelCore.IsScreenDisplay() is true. On
 * Android, raw touches are tested against the rect, and a tracked finger id makes a held touch
 * trigger once per press. Elsewhere, an empty IMGUI button over the texture takes the click.
 */
using UnityEngine;

public class HUD_Dock : MonoBehaviour
{
    public Texture2D backTexture;
    public Rect rect = new Rect( 0f, 0f, 100f, 100f );
    public float marginRight = 20f;
    public float marginBottom = 20f;
    public bool visible = true;
    private int fingerId = -1;

    private void Start()
    {
        // x and y start as offsets from the right and bottom edges; size and offsets are scaled,
        // but the margins stay in screen pixels. Example with scale 1, width 1280 and the
        // defaults: x = 1280 - 0 - 100 - 20 = 1160.
        rect.width = rect.width *  LevelSettings.getScaleX();
        rect.height = rect.height *  LevelSettings.getScaleX();
        rect.x = Screen.width - ( rect.x * LevelSettings.getScaleX() );
        rect.y = Screen.height - ( rect.y * LevelSettings.getScaleX() );
        rect.x = rect.x - rect.width;
        rect.y = rect.y - rect.height;
        rect.x = rect.x - marginRight;
        rect.y = rect.y - marginBottom;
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
        if ( LevelCore.IsScreenDisplay() )
        {
            return;
        }
        DrawTextures();
        DrawButton();
    }

    private void DrawTextures()
    {
        GUI.DrawTexture( rect, backTexture );
    }

    private void DrawButton()
    {
        if ( Application.platform == RuntimePlatform.Android )
        {
            var touchCount = Input.touchCount;
            // Clears the tracked finger once it lifts; a Began touch inside the rect is accepted
            // only while no finger is tracked.
            for ( var i = 0; i < touchCount; i++ )
            {
                var touch = Input.GetTouch( i );
                if ( ( touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled ) && ( fingerId == touch.fingerId ) )
                {
                    fingerId = -1;
                }
            }
            for ( var j = 0; j < touchCount; j++ )
            {
                var touch = Input.GetTouch( j );
                // Touch y is flipped with Screen.height - y because touches count from the bottom
                // and GUI rects from the top.
                if ( ( ( touch.phase == TouchPhase.Began ) && ( fingerId == -1 ) ) &&
                     ( inRect( touch.position.x, Screen.height - touch.position.y, new Rect( rect.x, rect.y, rect.width, rect.height ) ) ) )
                {
                    fingerId = touch.fingerId;
                    ShowPlayer();
                }
            }
        }
        else if ( GUI.Button( rect, string.Empty ) )
        {
            ShowPlayer();
        }
    }

    private bool inRect( float px, float py, Rect rec )
    {
        return ( ( ( px < ( rec.x + rec.width ) ) && ( px > rec.x ) ) &&
                 ( ( py < ( rec.y + rec.height ) ) && ( py > rec.y ) ) );
    }

    private void ShowPlayer()
    {
        LevelCore.ChangePlayer( gameObject );
    }
}
