/*
 * Wraps Google Play sign-in, leaderboard, score and achievement calls behind static methods, most
 * of which return at once when not on Android. Authenticate_User holds the sign-in state:
 * connection events and authentication callbacks set it, and SignOut clears it. Level-based calls
 * index LeaderboardName with Settings.GetActiveLevel() and skip levels whose entry is empty.
 */
using UnityEngine;

public class GooglePlay : GooglePlaySettings {
	public static	bool showAchievements;
	public static int	withoutCrash;
	
	public static bool Authenticate_User = false;
	public static void InitGooglePlay()
	{
		// The listener is registered before the state check, so a connection that completes later
		// still sets Authenticate_User.
		if(Application.platform != RuntimePlatform.Android) return;
		// listen for events
		Singletone<GooglePlayConnection>.instance.addEventListener( "player_connected", OnPlayerConnected );
	
		if(GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED ) 
		{
			Authenticate_User = true;
		}
		else
		{
			// This connects only while UserSettings.GOOGLE_PLAY is on.
			InitGooglePlayWighoutShow();
		}
	}
	public static void InitGooglePlayWighoutShow()
	{
		if(UserSettings.GOOGLE_PLAY){
			Singletone<GooglePlayConnection>.instance.connect();
		}
	}
	
	
	public static void OnPlayerDisconnected() {
		SignOut();	
	}
	public static void OnPlayerConnected() {
		Authenticate_User = true;
	}
	
	public static void InitGooglePlayAndShow(bool achiev = false, bool all = false){
		showAchievements = achiev;
		Debug.Log("InitGooglePlayAndShow "+showAchievements);
		// The callback sets Authenticate_User without checking success. It then opens achievements
		// if achiev is set, otherwise all leaderboards if all is set, otherwise the current
		// level's board.
		Social.localUser.Authenticate((bool success) => {
			Authenticate_User = true;
			if(achiev){
				ShowAchievement();
			}else if(all){
				
				Social.ShowLeaderboardUI();
			}else{
				ShowLevelLeaderboard();
			}
		});
		
	}
	
	private static void SignOut(){
		Singletone<GooglePlayConnection>.instance.disconnect();
		Authenticate_User = false;
		// The saved Google Play preference is also switched off, so InitGooglePlayWighoutShow does
		// not reconnect until it is turned on again.
		UserSettings.GOOGLE_PLAY = false;
		UserSettings.Save();
	}
	
	public static void ReportScore(long time){
			
		if(Application.platform != RuntimePlatform.Android) return;
		
		// A level whose leaderboard entry is empty reports nothing. The time is cast to int when
		// it is submitted.
		if(LeaderboardName[Settings.GetActiveLevel()] == string.Empty) return;
		
		Singletone<GooglePlayManager>.instance.submitScoreById(LeaderboardName[Settings.GetActiveLevel()], (int)time);
		
	}
	
	public static void UnlockLevelAchievement(){
		// lvl is one-based, so finishing level index 4 unlocks the five-level achievement, and
		// level 16 unlocks the all-daytime one.
		int lvl = Settings.GetActiveLevel()+1;
		if(Application.platform != RuntimePlatform.Android) return;
		if(lvl == 5){
			Singletone<GooglePlayManager>.instance.unlockAchievementById(ACH_5_DAYTIME_LEVELS_COMPLETED);
		}
		if(lvl == 10){
			Singletone<GooglePlayManager>.instance.unlockAchievementById(ACH_10_DAYTIME_LEVELS_COMPLETED);
		}
		if(lvl == 15){
			Singletone<GooglePlayManager>.instance.unlockAchievementById(ACH_15_DAYTIME_LEVELS_COMPLETED);
		}
		if(lvl == 16){
			Singletone<GooglePlayManager>.instance.unlockAchievementById(ACH_ALL_DAYTIME_LEVELS_COMPLETED);
		}
	}
	
	public static void IncrementEndLevelAchievement(int star){
		if(Application.platform != RuntimePlatform.Android) return;
	}
	public static void IncrementFailedLevelAchievement(){
		if(Application.platform != RuntimePlatform.Android) return;
		
	}
	
	public static void IncrementRunAppAchievement(){
		if(Application.platform != RuntimePlatform.Android) return;
		
		Singletone<GooglePlayManager>.instance.incrementAchievementById (ACH_PROFESSIONAL_FARMER, 1);
	}
	
	public static void IncrementNewRecordAchievement(){
		if(Application.platform != RuntimePlatform.Android) return;
	}
	
	public static void UnlockAllStarsAchievement(){
	}
	
	public static void UnlockAllDayStarsAchievement(){
	}
	
	public static void UnlockAllNightStarsAchievement(){
	}
	
	
	public static void ShowLeaderboard(){
		if(Application.platform != RuntimePlatform.Android) return;
		Singletone<GooglePlayManager>.instance.showLeaderBoardsUI();
	}
	public static void ShowLevelLeaderboard(){
			
		if(Application.platform != RuntimePlatform.Android) return;
		// A negative active level falls back to the general leaderboard UI.
		if(Settings.GetActiveLevel() < 0){
			ShowLeaderboard();
			return;
		}
		if(LeaderboardName[Settings.GetActiveLevel()] == string.Empty) {
			ShowLeaderboard();
		}else{
			Singletone<GooglePlayManager>.instance.showLeaderBoardUIById(LeaderboardName[Settings.GetActiveLevel()]);
		}
	}
	
	
	public static void ShowAchievement(){
		if(Application.platform != RuntimePlatform.Android) return;
	}
	
}
