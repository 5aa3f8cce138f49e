/*
 * Static layout values for the level-select grid, stored as floats so HUD_LEVEL_SCREEN can use
 * them directly in rect arithmetic.
 */
using UnityEngine;

public class HUD_SETTINGS : MonoBehaviour {
		public static float TOTAL_LEVELS = 15;
		public static float LEVELS_IN_LINES = 5;
		public static float LINES_ON_PAGE = 3;
		public static float LEVEL_ICON_SIZE = 100;
		public static float LEVELS_MARGIN = 10;
		public static float TOP_MARGIN = 100;
	
	void Start () {
	
	}
	
	void Update () {
	
	}
}
