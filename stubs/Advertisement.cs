// Stand-in for the ad service: shows nothing, logs each call. GameCore adds it once by name.
using UnityEngine;

public class Advertisement : MonoBehaviour
{
	public static Advertisement INSTANCE;
	/// <summary>Where the banner sits: 1 in the middle of the screen, otherwise at the bottom.</summary>
	public static int addType = 0;
	public const float AD_HEIGHT = 90f;

	void Awake() { INSTANCE = this; Log("ready"); }

	static void Log(string call) { Engine.Log("[ads] " + call); }

	public static void showAd() { Log("showAd"); }
	public static void showAdAfterClick() { Log("showAdAfterClick"); }
	public static void ShowBanner1() { Log("ShowBanner1"); }
	public static void ShowBanner2() { Log("ShowBanner2"); }
	public static void HideBanner1() { Log("HideBanner1"); }
	public static void HideBanner2() { Log("HideBanner2"); }
}
