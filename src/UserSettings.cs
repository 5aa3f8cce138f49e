/*
 * Keeps per-level progress in static arrays and persists it through PlayerPrefs and PlayerPrefsX.
 * CheckFirstRun runs first and either resets or loads the arrays. SaveLevelResult then updates the
 * slot for Settings' active level and saves.
 */
using UnityEngine;

public class UserSettings
{
	const string STARS_NAME="s4op";
	const string TIME_NAME="gtieD";
	const string GOOGLE_PLAY_NAME="GOOGLE_PLAY";
	const string CAM_NAME="CAM";
	const string VERSION_NAME="V_nr";
	
	static int version=1;

	public static bool FIRST_RUN=true;
	public static bool NEW_VERSION=false;
	public static bool GOOGLE_PLAY=false;
	
	/// <summary>
	/// Holds one entry per level: -1 means locked, 0 means unlocked with no stars, and above 0 is
	/// the best star count; only level 0 starts unlocked.
	/// </summary>
	protected static int[] levelStars=new int[]{0,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1};
		
	protected static float[] levelTime=new float[36];
	
	public static int GetLevelStar(int id){
		return levelStars[id];
			}
	
	public static int GetAlllStar(){
		
		int len=levelStars.Length;
		int sum=0;
		
		for(int i=0;i<len;i++)
		{
			// Skips -1 so locked levels don't subtract: {3,0,-1} sums to 3.
			if(levelStars[i]>0)
			{
				sum+=levelStars[i];
			}
		}
		return sum;
	}
	
	public static float GetLevelTime(int id){
		return levelTime[id];
			}
	
	public static void SaveLevelResult(int stars,float time){
		
		Debug.Log("SaveLevelResult "+time);
		
		// Requires an active level of 0 or more; the default of -1 makes these indexes throw.
		if(stars>levelStars[Settings.GetActiveLevel()])
		{
			levelStars[Settings.GetActiveLevel()]=stars;
		}
		
		// A stored 0 means no time yet: with 0 stored, 42.5 is kept, and a later 50 leaves 42.5 in
		// place.
		if(time<levelTime[Settings.GetActiveLevel()] || levelTime[Settings.GetActiveLevel()]==0)
		{
		levelTime[Settings.GetActiveLevel()]=time;
		}
		
		if(stars>0)
		{
			UnlockNextLevel();
		}
		
		Save();
	}
	
	private static void UnlockNextLevel(){
		
		if(Settings.GetActiveLevel()+1>=GameSettings.LEVELS_COUNT)
		{
			return;
		}
		
		// Only a locked level is raised to 0, so a star count already earned there is never
		// lowered.
		if(GetLevelStar(Settings.GetActiveLevel()+1)==-1)
		{
			levelStars[Settings.GetActiveLevel()+1]=0;
		}
	}

	
	public static void CheckFirstRun(){
		
		Debug.Log("levelStars "+levelStars);
		
		FIRST_RUN = PlayerPrefsX.GetBool("FIRST_RUN",true);
		
		// The stored version defaults to 1, so while version is 1 NEW_VERSION stays false.
		if(version>PlayerPrefs.GetInt(VERSION_NAME,1))
		{
			NEW_VERSION=true;
			PlayerPrefs.SetInt(VERSION_NAME,version);
			Debug.Log("NEW_VERSION: "+version);
		}
		
		if(FIRST_RUN)
		{
			PlayerPrefsX.SetBool("FIRST_RUN",false);
			
			Reset();
		}
		else
		{
			Load();
		}
		
		LoadGOOGLE_PLAY();
		
		
		Debug.Log("FIRST_RUN "+FIRST_RUN);
		Debug.Log("GOOGLE_PLAY "+GOOGLE_PLAY);
		
	}
	
	public static void Load(){
		
		levelStars=	PlayerPrefsX.GetIntArray(STARS_NAME);
		levelTime=	PlayerPrefsX.GetFloatArray(TIME_NAME);
				
	}
	
	public static void LoadGOOGLE_PLAY(){
		GOOGLE_PLAY=PlayerPrefsX.GetBool(GOOGLE_PLAY_NAME,false);

	}
	
	public static void Save(){
		
		PlayerPrefsX.SetIntArray(STARS_NAME,levelStars);
		PlayerPrefsX.SetFloatArray(TIME_NAME,levelTime);
		
		PlayerPrefsX.SetBool(GOOGLE_PLAY_NAME,GOOGLE_PLAY);

	}
	
	public static void Reset(){
			levelStars=new int[]{0,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1};
			levelTime=new float[36];
			
			Save();
			
	}
	
	public static int  GetCamType(){
		return PlayerPrefs.GetInt(CAM_NAME,1);
	}
	
	public static void  SetCamType(int camType){
		PlayerPrefs.SetInt(CAM_NAME,camType);
	}
}
