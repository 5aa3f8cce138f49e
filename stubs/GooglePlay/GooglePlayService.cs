// Stand-in for the Google Play sign-in and leaderboard service: no service is reached. It logs
// each call, connects when asked, and keeps the scores, achievement steps and unlocked
// achievements it is sent so the host can list them.
using System;
using System.Collections.Generic;
using UnityEngine;

public class Singletone<T> where T : new()
{
	static T single;
	public static T instance { get { if (single == null) single = new T(); return single; } }
}

public enum GPConnectionState { STATE_UNCONFIGURED, STATE_DISCONNECTED, STATE_CONNECTING, STATE_CONNECTED }

public class GooglePlayConnection
{
	public static GPConnectionState state = GPConnectionState.STATE_UNCONFIGURED;
	readonly Dictionary<string, List<Action>> listeners = new Dictionary<string, List<Action>>();

	public void addEventListener(string eventName, Action handler)
	{
		Engine.Log("[gplay] addEventListener " + eventName);
		if (!listeners.ContainsKey(eventName)) listeners[eventName] = new List<Action>();
		listeners[eventName].Add(handler);
	}

	public void connect()
	{
		Engine.Log("[gplay] connect");
		// This stub marks the connection as made and fires player_connected before connect
		// returns. A real Google Play sign-in reaches the service and reports the connection
		// later.
		state = GPConnectionState.STATE_CONNECTED;
		Dispatch("player_connected");
	}

	public void disconnect()
	{
		Engine.Log("[gplay] disconnect");
		state = GPConnectionState.STATE_DISCONNECTED;
		Dispatch("player_disconnected");
	}

	void Dispatch(string eventName)
	{
		if (listeners.TryGetValue(eventName, out List<Action> handlers)) foreach (Action h in handlers.ToArray()) h();
	}
}

public class GooglePlayManager
{
	public readonly Dictionary<string, int> scores = new Dictionary<string, int>();
	public readonly Dictionary<string, int> achievementSteps = new Dictionary<string, int>();
	public readonly HashSet<string> unlockedAchievements = new HashSet<string>();

	public void submitScoreById(string leaderboardId, int score)
	{
		Engine.Log("[gplay] submitScoreById " + leaderboardId + " " + score);
		scores[leaderboardId] = score;
	}

	public void incrementAchievementById(string achievementId, int steps)
	{
		Engine.Log("[gplay] incrementAchievementById " + achievementId + " " + steps);
		achievementSteps.TryGetValue(achievementId, out int had);
		achievementSteps[achievementId] = had + steps;
	}

	public void unlockAchievementById(string achievementId)
	{
		Engine.Log("[gplay] unlockAchievementById " + achievementId);
		unlockedAchievements.Add(achievementId);
	}

	public void showLeaderBoardsUI() { Engine.Log("[gplay] showLeaderBoardsUI"); }

	public void showLeaderBoardUIById(string leaderboardId) { Engine.Log("[gplay] showLeaderBoardUIById " + leaderboardId); }
}
