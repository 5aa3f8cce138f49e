/*
 * Draws the level clock on every GUI pass at the inherited DisplayTime, at the configured GUI
 * depth, at the horizontal middle of the screen 10 pixels from the top.
 */
using UnityEngine;

public class HUD_Clock : HUD_Label
{
    private int xPosition;
    public int depth;
    public bool visible = true;

    private void Start()
    {
        // Computed once, so a later screen-size change is not picked up.
        xPosition = ( int )( Screen.width / 2f );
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
        DisplayTime( LevelClock.GetTime(), xPosition, 10, Settings.getScaleX() * 2f, false, true, false );
    }
}
