/*
 * Holds static, app-wide configuration: per-game pairs of interstitial and banner ad unit IDs,
 * with one pair selected by the two static fields below. It also has helpers that scale design
 * pixels from a 1920x1200 layout to the current screen, the index of the level being played, and
 * two one-off GUI and screen tweaks.
 */
using UnityEngine;

public class Settings : MonoBehaviour
{
	private const float orginalWidth = 1920;  // orginalWidth and orginalHeight ratio should be 8:5.
	private const float orginalHeight = 1200; // orginalHeight的和originalWidth的比大概 8：5


	private const string game4x4Real_INTERSTISIALS="YOUR_4X4_REAL_INTERSTITIAL_AD_UNIT_ID";
	private const string game4x4Real_BANNER="YOUR_4X4_REAL_BANNER_AD_UNIT_ID";
	
	private const string game4x4Cartoon_INTERSTISIALS="YOUR_4X4_CARTOON_INTERSTITIAL_AD_UNIT_ID";
	private const string game4x4Cartoon_BANNER="YOUR_4X4_CARTOON_BANNER_AD_UNIT_ID";
	
	private const string gameSUVDesertReal_INTERSTISIALS="YOUR_SUV_DESERT_REAL_INTERSTITIAL_AD_UNIT_ID";
	private const string gameSUVDesertReal_BANNER="YOUR_SUV_DESERT_REAL_BANNER_AD_UNIT_ID";
	
	private const string gameSUVDesertCartoon_INTERSTISIALS="YOUR_SUV_DESERT_CARTOON_INTERSTITIAL_AD_UNIT_ID";
	private const string gameSUVDesertCartoon_BANNER="YOUR_SUV_DESERT_CARTOON_BANNER_AD_UNIT_ID";
	
	
	private const string gameWarRescue_INTERSTISIALS="YOUR_WAR_RESCUE_INTERSTITIAL_AD_UNIT_ID";
	private const string gameWarRescue_BANNER="YOUR_WAR_RESCUE_BANNER_AD_UNIT_ID";
	
	private const string gameWinterRescue_INTERSTISIALS="YOUR_WINTER_RESCUE_INTERSTITIAL_AD_UNIT_ID";
	private const string gameWinterRescue_BANNER="YOUR_WINTER_RESCUE_BANNER_AD_UNIT_ID";
	
	
	private const string gameFarmingRescue_INTERSTISIALS="YOUR_FARMING_RESCUE_INTERSTITIAL_AD_UNIT_ID";
	private const string gameFarmingRescue_BANNER="YOUR_FARMING_RESCUE_BANNER_AD_UNIT_ID";
	
	private const string gameLumberjack_INTERSTISIALS="YOUR_LUMBERJACK_INTERSTITIAL_AD_UNIT_ID";
	private const string gameLumberjack_BANNER="YOUR_LUMBERJACK_BANNER_AD_UNIT_ID";
	
	private const string gameAnimalRescue_INTERSTISIALS="YOUR_ANIMAL_RESCUE_INTERSTITIAL_AD_UNIT_ID";
	private const string gameAnimalRescue_BANNER="YOUR_ANIMAL_RESCUE_BANNER_AD_UNIT_ID";
	
	private const string gameUAZ_INTERSTISIALS="YOUR_UAZ_INTERSTITIAL_AD_UNIT_ID";
	private const string gameUAZ_BANNER="YOUR_UAZ_BANNER_AD_UNIT_ID";
	
	private const string gameMOUNTAIN_INTERSTISIALS="YOUR_MOUNTAIN_INTERSTITIAL_AD_UNIT_ID";
	private const string gameMOUNTAIN_BANNER="YOUR_MOUNTAIN_BANNER_AD_UNIT_ID";
	
	private const string gameTRUCK_INTERSTISIALS="YOUR_TRUCK_INTERSTITIAL_AD_UNIT_ID";
	private const string gameTRUCK_BANNER="YOUR_TRUCK_BANNER_AD_UNIT_ID";
	
	private const string gameTaxi_INTERSTISIALS="YOUR_TAXI_INTERSTITIAL_AD_UNIT_ID";
	private const string gameTaxi_BANNER="YOUR_TAXI_BANNER_AD_UNIT_ID";

	//---------------------
	
	public static float SCALE_X=1;
	public static float SCALE_Y=1;
	
	/// <summary>
	/// Stays -1 until SetActiveLevel is called, so code that indexes per-level arrays with it needs
	/// a value of 0 or more.
	/// </summary>
	static int ACTIVE_LEVEL=-1;

	// 广告id设置处
	private static string INTERSTISIALS_AD_ID = gameTaxi_INTERSTISIALS;
	private static string BANNER_AD_ID = gameTaxi_BANNER;
	
	public static string getInterAdId(){
		
		return INTERSTISIALS_AD_ID;
	}
	
	public static string getBannerAdId(){
		return BANNER_AD_ID;
	}

	public static void init(){
		// Keeps the device screen from dimming or locking while the app runs.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

	public static void hideButtons(){
	 	// Clears the background of every button state on the shared GUI.skin, so later GUI.Button
	 	// calls draw only their content. HUD_StartScreen calls this inside OnGUI and uses an
	 	// empty-label button as an invisible hit area.
	 	GUI.skin.button.normal.background=null;
		GUI.skin.button.focused.background=null;
		GUI.skin.button.hover.background=null;
		GUI.skin.button.active.background=null;
	}

	public static float getScaleX(){
		return Screen.width/orginalWidth;
		}
	public static float getScaleY(){
		return Screen.height/orginalHeight;
	}
	public static float scaleX(float val){
		return val*getScaleX();
	}
	
	/// <summary>
	/// Scales a design value by the height ratio: on a 600-pixel-high screen getScaleY is 0.5, so
	/// scaleY(154) returns 77.
	/// </summary>
	public static float scaleY(float val){
		return val*getScaleY();
	}
	
	public static void SetActiveLevel(int level){
		ACTIVE_LEVEL=level;
	}
	
	public static int GetActiveLevel(){
		return ACTIVE_LEVEL;
	}
}
