/*
 * Draws two buttons whose positions are measured from the right and bottom screen edges. The right
 * button cycles the player's view between camera1 and camera2. The left button toggles a rear view
 * by turning camera1 around. Each camera change disables all three cameras and enables the chosen
 * one. It also saves the choice through UserSettings, logs a GameAnalytics design event and moves
 * the optional compass to match. While the rear view is on, changeAvaliable blocks changeCamera,
 * and the saved camera type comes back only when the rear view is switched off again.
 */
using UnityEngine;

public class HUD_CamSwitch : MonoBehaviour
{
    private bool backEnabled;
    public Texture2D frontTexture;
    public Texture2D backTexture;
    public SmoothFollow camType1;
    public Camera camera1;
    public Camera camera2;
    public Camera camera3;
    public GameObject compass;
    /// <summary>
    /// Reference-pixel values: x and y are offsets from the right and bottom screen edges, and
    /// Start turns them into GUI coordinates.
    /// </summary>
    private Rect rect = new Rect( 0f, 985f, 232f, 174f );
    private float marginBottom;
    public float marginRight = 20f;
    /// <summary>
    /// Start overwrites every field of this rect and places it to the left of rect.
    /// </summary>
    private Rect rectBack = new Rect( 0f, 985f, 232f, 174f );
    private int saveCamType;
    public Vector2 size = new Vector2( 50f, 50f );
    /// <summary>
    /// Active camera number; changeCamera increments it before use, so callers set it one below the
    /// camera they want.
    /// </summary>
    private int camType = 1;
    public bool visible = true;
    /// <summary>
    /// Id of the finger that last pressed a button, or -1 when none is held; a new press is
    /// accepted only while it is -1.
    /// </summary>
    private int fingerId = -1;
    public Vector3 cam2 = new Vector3( 0f, 1.45f, -2f );
    public Vector3 cam3 = new Vector3( 0f, 1.56f, -2f );
    public Vector3 cam2Back = new Vector3( 0f, 1.45f, -2f );
    public Vector3 cam3Back = new Vector3( 0f, 1.56f, -2f );
    /// <summary>
    /// Cleared while the rear view is on, so changeCamera does nothing.
    /// </summary>
    private bool changeAvaliable = true;
    public Vector3 compasPosition1 = new Vector3( 0f, 1.45f, -2f );
    public Vector3 compasPosition2 = new Vector3( 0f, 1.56f, -2f );
    public Vector3 compasPosition3 = new Vector3( 0f, 1.45f, -2f );
    public Vector3 compasScale1 = new Vector3( 0f, 1.45f, -2f );
    public Vector3 compasScale2 = new Vector3( 0f, 1.56f, -2f );
    public Vector3 compasScale3 = new Vector3( 0f, 1.45f, -2f );
    private void Start()
    {
        // Example with scale 1 on a screen 1280 wide and marginRight 20: width stays 232 and x
        // becomes 1280 - 0 - 232 - 20 = 1028.
        rect.width      *= LevelSettings.getScaleY();
        rect.height     *= LevelSettings.getScaleY();
        rect.x           = Screen.width - (rect.x * LevelSettings.getScaleY());
        rect.y           = Screen.height - (rect.y * LevelSettings.getScaleY());
        rect.x          -= rect.width;
        rect.y          -= rect.height;
        rect.x          -= marginRight * LevelSettings.getScaleY();
        rect.y          -= marginBottom * LevelSettings.getScaleY();
        // The rear-view button has the same size and row as rect and sits left of it with a
        // marginRight gap; with the numbers above its x is 1028 - 20 - 232 = 776.
        rectBack.x       = rect.x - marginRight * LevelSettings.getScaleY() - rect.width;
        rectBack.y       = rect.y;
        rectBack.width   = rect.width;
        rectBack.height  = rect.height;
        // One is subtracted because changeCamera increments first: a saved type of 2 becomes 1
        // here and is 2 again after the call.
        camType          = UserSettings.GetCamType() - 1;
        changeCamera();
        camType1 = camera1.GetComponent( "SmoothFollow" ) as SmoothFollow;
    }

    private void Update()
    {
    }

    private void OnGUI()
    {
        // When hidden, the buttons are neither drawn nor checked for input.
        if ( !visible )
        {
            return;
        }
        DrawTextures();
        DrawButton();
    }

    private void DrawTextures()
    {
        GUI.DrawTexture( rect, frontTexture );
        GUI.DrawTexture( rectBack, backTexture );
    }

    private void DrawButton()
    {
        if ( Application.platform == RuntimePlatform.Android )
        {
            // The first pass frees the tracked finger once it lifts, so a finger held on a button
            // fires it once rather than every frame.
            var touchCount = Input.touchCount;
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
                if ( ( touch.phase == TouchPhase.Began ) && ( fingerId == -1 ) )
                {
                    // Touch y grows upward from the bottom while GUI rects grow downward from the
                    // top, hence Screen.height - y.
                    if ( inRect( touch.position.x, Screen.height - touch.position.y, rectBack ) )
                    {
                        showBack();
                        fingerId = touch.fingerId;
                    }
                    if ( inRect( touch.position.x, Screen.height - touch.position.y, rect ) )
                    {
                        fingerId = touch.fingerId;
                        changeCamera();
                    }
                }
            }
        }
        else
        {
            // On other platforms, IMGUI buttons with empty labels over the drawn textures take the
            // clicks.
            if ( GUI.Button( rect, string.Empty ) )
            {
                changeCamera();
            }
            // The early return only skips showBack when the rear button was not clicked.
            if ( !GUI.Button( rectBack, string.Empty ) )
            {
                return;
            }
            showBack();
        }
    }

    /// <summary>
    /// Advances camType with wrap-around: any value above 2 after the increment becomes 1, so
    /// repeated presses alternate 1, 2, 1.
    /// </summary>
    private void changeCamera()
    {
        if ( !changeAvaliable )
        {
            return;
        }
        SoundClass.PlayGear();
        // All three cameras are disabled first, so only the selected one stays enabled.
        camera1.enabled = false;
        camera2.enabled = false;
        camera3.enabled = false;
        camType ++;
        if ( camType > 2 )
        {
            camType = 1;
        }
        // Persists the new choice; when called from showBack this stores camera 1.
        UserSettings.SetCamType( camType );
        switch ( camType )
        {
            case 1:
                GA.API.Design.NewEvent( "Camera 1" );
                camera1.enabled = true;
                break;

            case 2:
                GA.API.Design.NewEvent( "Camera 2" );
                camera2.enabled = true;
                break;

            case 3:
                GA.API.Design.NewEvent( "Camera 3" );
                camera3.enabled = true;
                break;

            default:
                break;
        }
        changeCompassPosition();
    }

    /// <summary>
    /// Turning the rear view on saves camType, selects camera1 through changeCamera (0 + 1), and
    /// only then locks changes, because changeCamera returns early once changeAvaliable is false.
    /// camera1 then moves to local z 10 and turns 180° about y to look backward.
    /// </summary>
    private void showBack()
    {
        SoundClass.PlayGear();
        backEnabled = !backEnabled;
        if ( backEnabled )
        {
            saveCamType       = camType;
            camType           = 0;
            changeCamera();
            changeAvaliable   = false;
            camera1.transform.localPosition    = new Vector3( 0f, 0f, 10f );
            camera1.transform.localEulerAngles = new Vector3( 0f, 180f, 0f );
        }
        else
        {
            // Turning it off restores the camera1 transform and unlocks changes before
            // changeCamera runs. camType is set one below the saved value so the increment lands
            // on it: a saved 2 gives 1, then 2.
            camera1.transform.localPosition    = new Vector3( 0f, 0f, -10f );
            camera1.transform.localEulerAngles = new Vector3( 0f, 0f, 0f );
            changeAvaliable = true;
            camType         = saveCamType - 1;
            changeCamera();
        }
    }

    /// <summary>
    /// Does nothing without a compass; a camType outside 1–3 leaves the compass where it is.
    /// </summary>
    private void changeCompassPosition()
    {
        if ( !compass )
        {
            return;
        }
        switch ( camType )
        {
            case 1:
                compass.transform.localScale   = compasScale1;
                compass.transform.localPosition = compasPosition1;
                break;

            case 2:
                compass.transform.localScale    = compasScale2;
                compass.transform.localPosition = compasPosition2;
                break;

            case 3:
                compass.transform.localScale    = compasScale3;
                compass.transform.localPosition = compasPosition3;
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// Comparisons are strict, so a point exactly on an edge does not count as inside.
    /// </summary>
    private bool inRect( float px, float py, Rect rec )
    {
        return ( ( ( px < ( rec.x + rec.width ) ) && ( px > rec.x ) ) &&
                 ( ( py < ( rec.y + rec.height ) ) && ( py > rec.y ) ) );
    }
}
