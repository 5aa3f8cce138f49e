/*
 * Runs the start screen: on start it spawns the core prefab when GameCore.firstDisplay is set,
 * records the active level, lays out the rectangles and adds the sign-in helper component. Each
 * GUI pass then draws the background and the start image under an invisible button that loads
 * scene 1.
 */
using UnityEngine;

public class HUD_StartScreen : HUD_StartScreen_Settings
{	
	public GameObject corePrefab;
    public int depth;
		
	private static bool firstDisplay=true;
	
	// Use this for initialization
	private void Start()
	{
				
		if(Application.platform==RuntimePlatform.Android)
		{
		}

		if(GameCore.firstDisplay)
		{
			Instantiate(corePrefab);
		}
		
	// Subtracts two from the scene index, so scene 2 maps to level 0.
	Settings.SetActiveLevel(Application.loadedLevel-2);
		
		CalculateRects();
		
		Settings.init();
		
		QualitySettings.vSyncCount=0;
		
		
		//Google Play Help
		HUD_GooglePlayGames googlePlayGames=gameObject.AddComponent("HUD_GooglePlayGames") as HUD_GooglePlayGames;
		googlePlayGames.SetType(true);
		
		
		UserSettings.LoadGOOGLE_PLAY();

		
		if(!UserSettings.GOOGLE_PLAY && firstDisplay)
		{
			HUD_GooglePlayGames.alertVisible=true;
			firstDisplay=false;
		}

	}

	private void Update()
	{
		
	}

	private void OnGUI()
	{
	
		if( ! visible) return;

		GUI.depth=depth;
		
		Settings.hideButtons();
		
		GUI.DrawTexture(backgroundTextureRect, backgroundTexture);
		GUI.DrawTexture(startRect, startTexture);
		  

      if(GUI.Button(startRect,string.Empty)) 
		  {
		  	SoundClass.PlayClick();
		 	Application.LoadLevel(1);
		  }
		
	}
}
