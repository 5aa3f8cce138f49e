/*
 * Shows three promotional icons along the bottom of the screen, each with a "new" tag. Start picks
 * three consecutive entries with wrap-around, loads their textures and tweens the shared x offset
 * px from off-screen left to the left margin. OnGUI draws every icon relative to px, so the whole
 * row slides in together. An invisible button over each icon records an event and opens the store
 * page for that entry.
 */
using System.Collections;
using UnityEngine;

public class PromoIcon : MonoBehaviour
{
	private Texture2D activeTexture;

	private Texture2D activeTexture2;

	private Texture2D activeTexture3;

	private Texture2D tagTexture;

	private int ACTIVE_ID;

	private int ACTIVE_ID_2;

	private int ACTIVE_ID_3;

	private float px;

	public int dep;

	/// <summary>
	/// Set by the most recent Start; ShowNext depends on it, so it needs an instance that has
	/// already started.
	/// </summary>
	private static PromoIcon INSTANCE;

	/// <summary>
	/// Only the first promoCount (5) entries of this array and of links can be picked.
	/// </summary>
	private string[] images = new string[9] { "PromoIcons/tractor", "PromoIcons/Boat", "PromoIcons/JetSki", "PromoIcons/burgerIco", "PromoIcons/SUVDesert", "PromoIcons/Lumberjack", "PromoIcons/cake", "PromoIcons/cookie", "PromoIcons/pancake" };

	private string[] links = new string[9] { "com.seltelio.tractor", "com.seltelio.boat", "com.seltelio.jetski", "com.dordavik.superburgergame", "com.dordavik.offroad4x4desert", "com.seltelio.lumberjack", "com.seltelio.cake", "com.seltelio.cookie", "com.seltelio.pancake" };

	private float LEFT_MARGIN = 20f;

	private float RIGHT_MARGIN = 20f;

	private float size = 200f;

	private int promoCount = 5;

	public static bool VISIBLE = true;

	private void Start()
	{
		INSTANCE = this;
		RIGHT_MARGIN = Screen.width - Settings.scaleX(size) - 20f;
		// Begins a full screen width plus one icon to the left, so even the rightmost icon, which
		// is offset by about a screen width, starts out of view.
		px = -Settings.scaleX(size) - Screen.width;
		// Integer Random.Range excludes the upper bound, so ACTIVE_ID is 0 to 4. For example, 4
		// gives neighbours 5 - 5 = 0 and 6 - 5 = 1.
		ACTIVE_ID = Random.Range(0, promoCount);
		ACTIVE_ID_2 = ACTIVE_ID + 1;
		if (ACTIVE_ID_2 >= promoCount)
		{
			ACTIVE_ID_2 -= promoCount;
		}
		ACTIVE_ID_3 = ACTIVE_ID + 2;
		if (ACTIVE_ID_3 >= promoCount)
		{
			ACTIVE_ID_3 -= promoCount;
		}
		activeTexture = Resources.Load(images[ACTIVE_ID]) as Texture2D;
		activeTexture2 = Resources.Load(images[ACTIVE_ID_2]) as Texture2D;
		activeTexture3 = Resources.Load(images[ACTIVE_ID_3]) as Texture2D;
		tagTexture = Resources.Load("PromoIcons/tag-new") as Texture2D;
		ShowDelay();
	}

	private void OnGUI()
	{
		if (VISIBLE)
		{
			// Icons are square, with both sides scaled by scaleX, and leave a 10-pixel gap above
			// the bottom of the screen.
			int iconY = (int)(Screen.height - 10f - Settings.scaleX(size));
			GUI.depth = dep;
			GUI.DrawTexture(new Rect(px + Settings.scaleX(size), iconY, Settings.scaleX(size), Settings.scaleX(size)), activeTexture);
			GUI.DrawTexture(new Rect(px + Settings.scaleX(size) - Settings.scaleX(156f), iconY - Settings.scaleX(12f), Settings.scaleX(198f), Settings.scaleX(148f)), tagTexture);
			// When px reaches LEFT_MARGIN (20), the −20 cancels out and the middle icon is centred
			// on the screen.
			GUI.DrawTexture(new Rect(px - 20f + Screen.width / 2 - Settings.scaleX(size) / 2f, iconY, Settings.scaleX(size), Settings.scaleX(size)), activeTexture2);
			GUI.DrawTexture(new Rect(px - 20f + Screen.width / 2 - Settings.scaleX(size) / 2f - Settings.scaleX(156f), iconY - Settings.scaleX(12f), Settings.scaleX(198f), Settings.scaleX(148f)), tagTexture);
			GUI.DrawTexture(new Rect(px - 20f + Screen.width - Settings.scaleX(size) - 20f - Settings.scaleX(size), iconY, Settings.scaleX(size), Settings.scaleX(size)), activeTexture3);
			GUI.DrawTexture(new Rect(px - 20f + Screen.width - Settings.scaleX(size) - 20f - Settings.scaleX(size) - Settings.scaleX(156f), iconY - Settings.scaleX(12f), Settings.scaleX(198f), Settings.scaleX(148f)), tagTexture);
			// The buttons reuse the icon rectangles and have empty labels, so they act as
			// invisible tap areas drawn over the textures.
			if (GUI.Button(new Rect(px + Settings.scaleX(size), iconY, Settings.scaleX(size), Settings.scaleX(size)),  string.Empty))
			{
				GA.API.Design.NewEvent("Promo: " + links[ACTIVE_ID]);
				Application.OpenURL("market://details?id=" + links[ACTIVE_ID]);
			}
			if (GUI.Button(new Rect(px - 20f + Screen.width / 2 - Settings.scaleX(size) / 2f, iconY, Settings.scaleX(size), Settings.scaleX(size)),  string.Empty))
			{
				GA.API.Design.NewEvent("Promo: " + links[ACTIVE_ID_2]);
				Application.OpenURL("market://details?id=" + links[ACTIVE_ID_2]);
			}
			if (GUI.Button(new Rect(px - 20f + Screen.width - Settings.scaleX(size) - 20f - Settings.scaleX(size), iconY, Settings.scaleX(size), Settings.scaleX(size)),  string.Empty))
			{
				GA.API.Design.NewEvent("Promo: " + links[ACTIVE_ID_3]);
				Application.OpenURL("market://details?id=" + links[ACTIVE_ID_3]);
			}
		}
	}

	private void Update()
	{
	}

	public static void ShowNext()
	{
		INSTANCE.ShowNextImage();
	}

	private void ShowNextImage()
	{
	}

	private void ShowDelay()
	{
		// The update target is this object, so iTween sends each tweened value to PositionUpdate.
		// The 0.5 second delay holds the row off-screen before it slides in.
		Hashtable args = iTween.Hash();
		args.Clear();
		args.Add("from", px);
		args.Add("to", LEFT_MARGIN);
		args.Add("time", 0.5f);
		args.Add("delay", 0.5f);
		args.Add("onupdate", "PositionUpdate");
		args.Add("onupdatetarget", gameObject);
		args.Add("EaseType", "easeInOutCubic");
		iTween.ValueTo(gameObject, args);
	}

	private void PositionUpdate(float xPosition)
	{
		px = xPosition;
	}
}
