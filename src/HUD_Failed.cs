/*
 * Shows and hides the failed panel drawn by HUD_Failed_Settings; its rects are computed in Start,
 * and the banner ads switch along with visibility.
 */
using UnityEngine;

public class HUD_Failed : HUD_Failed_Settings
{
    private void Start()
    {
        CalculateRects();
    }

    private void Update()
    {
    }

    public void Show()
    {
        visible = true;
        Advertisement.ShowBanner1();
        Advertisement.showAdAfterClick();
    }

    public void Hide()
    {
        visible = false;
        Advertisement.HideBanner1();
        Advertisement.HideBanner2();
    }
}
