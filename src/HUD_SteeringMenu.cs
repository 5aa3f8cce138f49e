/*
 * Menu where three buttons each set GameSettings.STEERING_TYPE to 0, 1 or 2, log a GameAnalytics
 * design event and load scene 2; a home button loads scene 0. Start computes the base layout
 * before any drawing.
 */
using UnityEngine;

public class HUD_SteeringMenu : HUD_SteeringMenu_Settings {
	
	private static HUD_SteeringMenu INSTANCE;
	
	void Start () {
		INSTANCE = this;
		
		CalculateRects();
	}
	
	void OnGUI () {
		
		if (!visible)
			return;
		
		GUI.DrawTexture(backgroundTextureRect, backgroundTexture);
		
		GUI.DrawTexture(homeRect, homeTexture);
		GUI.DrawTexture(captionRect, captionTexture);
		
		if (GUI.Button(homeRect, string.Empty)) {
			SoundClass.PlayClick();
			Application.LoadLevel(0);
		}
		
		GUI.DrawTexture (button1Rect, button1Texture);
		GUI.DrawTexture (button2Rect, button2Texture);
		GUI.DrawTexture (button3Rect, button3Texture);

		// Type 0 is the dragged wheel in HUD_SteerWheel, type 1 the two on-screen halves, type 2
		// tilt.
		if (GUI.Button(button1Rect, string.Empty)) {
			GA.API.Design.NewEvent("Steering Type 1");
			SoundClass.PlayClick();
			GameSettings.STEERING_TYPE = 0;
			Application.LoadLevel(2);
		}
		
		if (GUI.Button(button2Rect, string.Empty)) {
			GA.API.Design.NewEvent("Steering Type 2");
			SoundClass.PlayClick();
			GameSettings.STEERING_TYPE = 1;
			Application.LoadLevel(2);
		}
		
		if (GUI.Button(button3Rect, string.Empty)) {
			GA.API.Design.NewEvent("Steering Type 3");
			SoundClass.PlayClick();
			GameSettings.STEERING_TYPE = 2;
			Application.LoadLevel(2);
		}
	}
	
	void Update () {
	
	}
	
}
