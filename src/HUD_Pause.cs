/*
 * Shows or hides the pause screen drawn by the base class, switching ad banners with it; Start
 * computes the layout first.
 */
using UnityEngine;

public class HUD_Pause : HUD_Pause_Settings {
	
	void Start () {
		CalculateRects();
	}
	
	void Update () {
	
	}
	
	public void Show () {
		visible = true;
		Advertisement.showAdAfterClick();
		Advertisement.ShowBanner1();
	}
	
	public void Hide () {
		visible = false;
		Advertisement.HideBanner1();
		Advertisement.HideBanner2();
	}
}
