/*
 * Holds one static level time for all callers: Start resets it, then unless pause is set it counts
 * down from 30 in time trials and up otherwise.
 */
using UnityEngine;

public class LevelClock : MonoBehaviour {
	private static float time = 0;
	
	public bool pause = false;
	
	void Start () {
		time = 0f;
		
		if (GameSettings.TIME_TRIAL) {
			time = 30;	
		}
	}
	
	void Update () {
		if (pause)
			return;
		
		if (GameSettings.TIME_TRIAL) {
			time -= 1f * Time.deltaTime;	
		} else {
			time += 1f * Time.deltaTime;
		}
	}
	
	public static float GetTime () {
		// Rounds to hundredths, so 12.3456 gives 12.35; GetLongTime truncates to 12345
		// milliseconds.
		return Mathf.Round (time * 100f) / 100f;
	}
	
	public static long GetLongTime () {
		return (long) (time * 1000f);
	}
	
	public static void AddExtraTime (int extraTime) {
		time += extraTime;
	}
}
