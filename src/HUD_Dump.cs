/*
 * Draws a textured button anchored to the bottom-right corner that calls LevelCore.OpenCloseTop
 * when pressed. It starts hidden because visible defaults to false, so other code has to turn it
 * on. Drawing and input stop while LevelCore.IsScreenDisplay() is true. Android touches are
 * checked by hand against the rect, with fingerId giving one trigger per press; other platforms
 * use an empty IMGUI button over the texture.
 */
using UnityEngine;

public class HUD_Dump : MonoBehaviour
{
    public Texture2D backTexture;
    public bool visible;
    public Rect rect = new Rect( 0f, 0f, 100f, 100f );
    public float marginRight = 20f;
    public float marginBottom = 20f;
    private int fingerId = -1;

    private void Start()
    {
        // rect.x and rect.y are scaled offsets from the right and bottom edges, while the margins
        // are not scaled. Example with scale 1.5, height 720 and the defaults: height becomes 150
        // and y = 720 - 0 - 150 - 20 = 550.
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
            // The first loop releases the tracked finger when its touch ends, which lets the next
            // press through.
            for ( var i = 0; i < touchCount; i++ )
            {
                var touch = Input.GetTouch( i );
                if ( ( touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled ) && ( fingerId == touch.fingerId ) )
                {
                    fingerId = -1;
                }
            }
            // Only a touch beginning inside the rect while no finger is tracked fires; its y is
            // flipped because touches count from the bottom.
            for ( var j = 0; j < touchCount; j++ )
            {
                var touch = Input.GetTouch( j );
                if ( ( ( touch.phase == TouchPhase.Began ) && ( fingerId == -1 ) ) &&
                     ( inRect( touch.position.x, Screen.height - touch.position.y, new Rect( rect.x, rect.y, rect.width, rect.height ) ) ) )
                {
                    fingerId = touch.fingerId;
                    OpenCloseTop();
                }
            }
        }
        else if ( GUI.Button( rect, string.Empty ) )
        {
            OpenCloseTop();
        }
    }

    private bool inRect( float px, float py, Rect rec )
    {
        return ( ( ( px < ( rec.x + rec.width ) ) && ( px > rec.x ) ) &&
                 ( ( py < ( rec.y + rec.height ) ) && ( py > rec.y ) ) );
    }

    private void OpenCloseTop()
    {
        LevelCore.OpenCloseTop();
    }
}
