/*
 * Holds game-wide constants and static flags: the level count, the game-name identifiers with the
 * selected one, per-level star time tables, and mutable switches for steering, time trial and the
 * selected level. isGame compares a name against the taxi identifier only.
 */
using UnityEngine;

public class GameSettings : MonoBehaviour {

	public const int LEVELS_COUNT = 24;
	public const string game4x4Cartoon = "game4x4Cartoon";
	public const string game4x4Real = "game4x4Real";
	public const string game4x4Taxi = "4x4Taxi";
	private const string gameName = game4x4Taxi;

	public static int STEERING_TYPE = 0;
	public static bool MEDICAL_CAR = true;
	public static bool LANDMINE_EXPLODE = false;
	public static bool INJURED_GRUNTS = false;

	/// <summary>
	/// oneStar and twoStar hold 36 entries each, while threeStar holds 24, one per level of
	/// LEVELS_COUNT.
	/// </summary>
	protected static int[] oneStar = new int[]{12, 20,90,90,90,90,90,90,90,90,90,90, 12, 20,90,90,90,90,90,90,90,90,90,90, 12, 20,90,90,90,90,90,90,90,90,90,90};
	protected static int[] twoStar = new int[]{10, 14,90,90,90,90,90,90,90,90,90,90, 12, 20,90,90,90,90,90,90,90,90,90,90, 12, 20,90,90,90,90,90,90,90,90,90,90};
	protected static int[] threeStar = new int[] {9, 20, 37, 54, 36, 58, 50, 72, 105, 71, 62, 103, 72, 92, 82, 122, 111, 134, 93, 158, 146, 184, 213, 317};

	public static bool TIME_TRIAL = false;
	public static int SELECTED_LEVEL_ID = 0;
	
	void Start () {
	
	}
	
	void Update () {
	
	}

	public static string getGameName() {
		return gameName;
	}
	
	public static bool isGame(string name) {
		// Plain string equality, so any difference in case or spacing returns false.
		if(name == game4x4Taxi)
			return true;
		return false;
	}
}
