/*
 * Persists across scene loads and allows only landscape autorotation. On the first Start only, it
 * sets up ads, first-run user settings and Google Play. Static helpers load levels and grade a
 * finish time against per-level star thresholds.
 */
using UnityEngine;

public class GameCore : GameSettings {

	public static bool firstDisplay = true;
	
	void Start ()
	{
		
		DontDestroyOnLoad(gameObject);
		
		Screen.autorotateToLandscapeLeft 			= true;
		Screen.autorotateToLandscapeRight 			= true;
		Screen.autorotateToPortrait 				= false;
		Screen.autorotateToPortraitUpsideDown 		= false;
		Screen.orientation 							= ScreenOrientation.AutoRotation;
		
		if(firstDisplay)
		{
			firstDisplay = false;
			if(!Advertisement.INSTANCE )
			{
				gameObject.AddComponent("Advertisement");
			}
			
			UserSettings.CheckFirstRun();

			GooglePlay.InitGooglePlay();
			GooglePlay.IncrementRunAppAchievement();
		}

	}
	
	
	void Update ()
	{
	
	}
	
	
	
	public static void LoadLevel( int id )
	{
		Settings.SetActiveLevel(id);

		GameSettings.SELECTED_LEVEL_ID = id;
		
		// Every positive id uses scene 4, while zero or negative ids pick scene 4 + id, so -2
		// loads scene 2.
		if(id>0)
			Application.LoadLevel(4);
		else
			Application.LoadLevel(4+id);
	}
	
	
	public static void LoadNextLevel(  )
	{
		Debug.Log("Settings.GetActiveLevel() "+Settings.GetActiveLevel());
		
		// After level 23 the sequence wraps to LoadLevel(0).
		if(Settings.GetActiveLevel() == 23)
		{
			LoadLevel(0);
		}
		else{
			
			LoadLevel( Settings.GetActiveLevel()+1 );
		}
	}


	/// <summary>
	/// With threeStar 10 the base is 15, so star 3 gives 23, star 2 gives floor(17.25) + 8 = 25 and
	/// star 1 gives floor(18.75) + 8 = 26.
	/// </summary>
	public static int GetLevelStarTime(int star)
	{
		float result = GameSettings.threeStar[Settings.GetActiveLevel()]*1.5f;
			
			

		if(star==1)
			result = Mathf.FloorToInt( result*1.25f );
			
		if(star==2)
			result = Mathf.FloorToInt( result*1.15f );
		
		return ((int)result+8);
	}


	public static int GetUserStars(float  time)
	{
		
		if(time<GetLevelStarTime(3))
			return 3;
		
		if(time<GetLevelStarTime(2))
			return 2;
		
		if(time<GetLevelStarTime(1))
			return 1;
		
		return 0;
	}

	public static bool CheckUserBestTime(float  time)
	{
		float levelTime = UserSettings.GetLevelTime(Settings.GetActiveLevel() );
		Debug.Log("CheckUserBestTime "+time+" levelTime" +levelTime);
		
		// A stored time of 0 counts as no record, so any time beats it.
		if(time<levelTime || levelTime==0){
			return true;
		}
		
		return false;
	}
}
