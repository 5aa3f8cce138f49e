/*
 * Supplies the Google Play identifiers that GooglePlay inherits: one leaderboard id per level and
 * a set of achievement ids. LeaderboardName is indexed by zero-based level. Indices 0 to 23 hold
 * the per-level ids, and the trailing entries are empty, so callers treat an empty string as
 * meaning no leaderboard. Only five achievement ids are non-empty, and those five are the only
 * ones the GooglePlay methods here use.
 */
using UnityEngine;

public class GooglePlaySettings : MonoBehaviour {
	
	// PLAY SETTINGS
	
	// LEADERBOARD_ID
	// 24 leaderboard
	
	// Level 1	
private const string LEVEL_1 = "LEADERBOARD_ID_LEVEL_1"; 
/// <summary>
/// The LEVEL_n constants are private, so other code reaches them only through LeaderboardName.
/// </summary>
private const string LEVEL_2 = "LEADERBOARD_ID_LEVEL_2";
private const string LEVEL_3 = "LEADERBOARD_ID_LEVEL_3"; 
private const string LEVEL_4 = "LEADERBOARD_ID_LEVEL_4";
private const string LEVEL_5 = "LEADERBOARD_ID_LEVEL_5"; 
private const string LEVEL_6 = "LEADERBOARD_ID_LEVEL_6";
private const string LEVEL_7 = "LEADERBOARD_ID_LEVEL_7"; 
private const string LEVEL_8 = "LEADERBOARD_ID_LEVEL_8"; 
private const string LEVEL_9 = "LEADERBOARD_ID_LEVEL_9"; 
private const string LEVEL_10 = "LEADERBOARD_ID_LEVEL_10"; 

 private const string LEVEL_11 = "LEADERBOARD_ID_LEVEL_11";
 private const string LEVEL_12 = "LEADERBOARD_ID_LEVEL_12";
 private const string LEVEL_13 = "LEADERBOARD_ID_LEVEL_13";
 private const string LEVEL_14 = "LEADERBOARD_ID_LEVEL_14";
 private const string LEVEL_15 = "LEADERBOARD_ID_LEVEL_15"; 
 private const string LEVEL_16 = "LEADERBOARD_ID_LEVEL_16";
 private const string LEVEL_17 = "LEADERBOARD_ID_LEVEL_17";
 private const string LEVEL_18 = "LEADERBOARD_ID_LEVEL_18";
 private const string LEVEL_19 = "LEADERBOARD_ID_LEVEL_19";
 private const string LEVEL_20 = "LEADERBOARD_ID_LEVEL_20";
 
 private const string LEVEL_21 = "LEADERBOARD_ID_LEVEL_21";
 private const string LEVEL_22 = "LEADERBOARD_ID_LEVEL_22";
 private const string LEVEL_23 = "LEADERBOARD_ID_LEVEL_23";
 private const string LEVEL_24 = "LEADERBOARD_ID_LEVEL_24";


/// <summary>
/// The array holds 36 entries: 24 ids followed by 12 empty strings. Active level 23 maps to
/// LEVEL_24. Level 24 maps to an empty string, so ReportScore returns and ShowLevelLeaderboard
/// opens the general UI. An index of 36 or more throws IndexOutOfRangeException.
/// </summary>
public static string[] LeaderboardName = new string[] {LEVEL_1, LEVEL_2, LEVEL_3, LEVEL_4, LEVEL_5, LEVEL_6, LEVEL_7, LEVEL_8, LEVEL_9, LEVEL_10, LEVEL_11, LEVEL_12, LEVEL_13, LEVEL_14, LEVEL_15, LEVEL_16, LEVEL_17, LEVEL_18, LEVEL_19, LEVEL_20, LEVEL_21, LEVEL_22, LEVEL_23, LEVEL_24, string.Empty,string.Empty,string.Empty,string.Empty,
				string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty};

/// <summary>
/// These are mutable statics, not consts, so assigning one at runtime changes the id that the
/// unlock calls send.
/// </summary>
public static string ACH_5_DAYTIME_LEVELS_COMPLETED = "ACHIEVEMENT_ID_5_DAYTIME_LEVELS"; 
public static string ACH_10_DAYTIME_LEVELS_COMPLETED = "ACHIEVEMENT_ID_10_DAYTIME_LEVELS"; 
public static string ACH_15_DAYTIME_LEVELS_COMPLETED = "ACHIEVEMENT_ID_15_DAYTIME_LEVELS"; 
public static string ACH_ALL_DAYTIME_LEVELS_COMPLETED = "ACHIEVEMENT_ID_ALL_DAYTIME_LEVELS"; 
/// <summary>
/// The empty ids from here on are not referenced by any GooglePlay method in this code.
/// </summary>
public static string ACH_5_NIGHTTIME_LEVELS_COMPLETED = string.Empty; 
public static string ACH_10_NIGHTTIME_LEVELS_COMPLETED = string.Empty; 
public static string ACH_20_NIGHTTIME_LEVELS_COMPLETED = string.Empty; 
public static string ACH_ALL_NIGHTTIME_LEVELS_COMPLETED = string.Empty; 
public static string ACH_PERFECT_DAYTIME_DRIVER = string.Empty; 
public static string ACH_PERFECT_NIGHTTIME_DRIVER = string.Empty; 
public static string ACH_PERFECT_DRIVER = string.Empty; 
public static string ACH_ROOKIE_FARMER = string.Empty; 
public static string ACH_AVERAGE_FARMER = string.Empty; 
/// <summary>
/// IncrementRunAppAchievement advances this one by a step of 1.
/// </summary>
public static string ACH_PROFESSIONAL_FARMER = "ACHIEVEMENT_ID_PROFESSIONAL_FARMER"; 
public static string ACH_BRONZE_BEST_TIME_BEATER = string.Empty; 
public static string ACH_SILVER_BEST_TIME_BEATER = string.Empty; 
public static string ACH_GOLD_BEST_TIME_BEATER = string.Empty; 
public static string ACH_BRONZE_STAR_COLLECTOR = string.Empty; 
public static string ACH_SILVER_STAR_COLLECTOR = string.Empty; 
public static string ACH_GOLD_STAR_COLLECTOR = string.Empty; 
public static string ACH_BRONZE_PERSISTENT_DRIVER = string.Empty; 
public static string ACH_SILVER_PERSISTENT_DRIVER = string.Empty; 
public static string ACH_GOLD_PERSISTENT_DRIVER = string.Empty; 
public static string ACH_BRONZE_TRACTOR_ACE = string.Empty; 
public static string ACH_SILVER_TRACTOR_ACE = string.Empty; 
public static string ACH_GOLD_TRACTOR_ACE = string.Empty; 
public static string ACH_25_TRACTORS_CRASHED = string.Empty; 
public static string ACH_50_TRACTORS_CRASHED = string.Empty; 
public static string ACH_100_TRACTORS_CRASHED = string.Empty; 
public static string ACH_250_TRACTORS_CRASHED = string.Empty; 
public static string ACH_500_TRACTORS_CRASHED = string.Empty;
	
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
