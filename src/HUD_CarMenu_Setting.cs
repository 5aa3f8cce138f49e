/*
 * Scrolls a platform sideways to page through cars and saves the current page under the "Car id"
 * preference key. Init restores the saved page without animation. The next and previous calls
 * start a 0.5 second value tween that moves the platform step by step, and one move must finish
 * before another can begin. CalculateRects lays out the GUI rectangles from scaled sizes.
 */
using System.Collections;
using UnityEngine;

public class HUD_CarMenu_Setting : HUD_Label
{
	public GameObject platformObject;

	protected float positionX;

	public Texture2D homeTexture;

	protected Rect homeRect;

	public Texture2D nextTexture;

	protected Rect nextRect;

	public Texture2D captionTexture;

	protected Rect captionRect;

	public Texture2D leftArrowTexture;

	public Texture2D rightArrowTexture;

	protected Rect leftArrowRect;

	protected Rect rightArrowRect;

	protected Rect leftArrowButtonRect;

	protected Rect rightArrowButtonRect;

	public Texture2D blockTexture;

	protected Rect blockTextureRect;

	public Texture2D selectTexture;

	protected Rect selectTextureRect;

	protected Texture2D menuTexture;

	public Rect menuTextureRect;

	public Rect titleRect;

	protected float horizontalMargin;

	protected float verticalMargin;

	public float stepX = 9f;

	public bool visible = true;

	protected string title = "Select Level";

	/// <summary>
	/// Static, so every instance of this class shares the current page.
	/// </summary>
	protected static int activePage = 0;

	protected int pageCount = 3;

	private bool isTweening;

	protected void CalculateRects()
	{
		horizontalMargin = Settings.scaleY(35f);
		verticalMargin = Settings.scaleY(35f);
		float cornerSize = Settings.scaleY(225f);
		// Centres a 140-unit button inside a 225-unit corner square: the offset is 112.5 − 70 =
		// 42.5 units, scaled.
		homeRect = new Rect(cornerSize / 2f - Settings.scaleY(140f) / 2f, cornerSize / 2f - Settings.scaleY(140f) / 2f, Settings.scaleY(140f), Settings.scaleY(140f));
		selectTextureRect =  new Rect(Screen.width / 2f - Settings.scaleY(390f) / 2f, Screen.height - Settings.scaleY(228f) - Settings.scaleY(114f), Settings.scaleY(390f), Settings.scaleY(114f));
		leftArrowRect =  new Rect(verticalMargin, Screen.height / 2f - Settings.scaleY(leftArrowTexture.height) / 2f, Settings.scaleY(leftArrowTexture.width), Settings.scaleY(leftArrowTexture.height));
		rightArrowRect =  new Rect(Screen.width - Settings.scaleY(rightArrowTexture.width) - verticalMargin, leftArrowRect.y, Settings.scaleY(rightArrowTexture.width), Settings.scaleY(rightArrowTexture.height));
		// Each button area is twice the arrow's size on both axes and sits around the drawn arrow,
		// which makes the arrows easier to tap.
		leftArrowButtonRect =  new Rect(verticalMargin - Settings.scaleY(leftArrowTexture.width) / 2f, Screen.height / 2f - Settings.scaleY(leftArrowTexture.height * 2f) / 2f, Settings.scaleY(leftArrowTexture.width * 2f), Settings.scaleY(leftArrowTexture.height * 2f));
		rightArrowButtonRect =  new Rect(Screen.width - Settings.scaleY(rightArrowTexture.width) - verticalMargin - Settings.scaleY(leftArrowTexture.width) / 2f, leftArrowButtonRect.y, Settings.scaleY(rightArrowTexture.width * 2f), Settings.scaleY(rightArrowTexture.height * 2f));
	}

	protected void Init()
	{
		activePage = PlayerPrefs.GetInt("Car id", 0);
		// The platform sits at page × −stepX; for example, page 2 with stepX 9 puts it at x = −18.
		positionX = activePage * -stepX;
		platformObject.transform.position = new Vector3(positionX, 0f, 0f);
	}

	private void Start()
	{
	}

	private void Update()
	{
	}

	protected void ShowNextPage()
	{
		if (!isTweening)
		{
			isTweening = true;
			activePage++;
			// The page is saved before the tween starts, so it is kept even if the scene closes
			// mid-move.
			PlayerPrefs.SetInt("Car id", activePage);
			float from = positionX;
			float to = positionX - stepX;
			// The tween calls updateNewValue on every step and TweenMoveFinished at the end, which
			// clears isTweening.
			Hashtable args = iTween.Hash("from", from, "to", to, "time", 0.5f, "onupdate", "updateNewValue", "oncomplete", "TweenMoveFinished");
			iTween.ValueTo(gameObject, args);
		}
	}

	protected void ShowPreviousPage()
	{
		if (!isTweening)
		{
			isTweening = true;
			activePage--;
			PlayerPrefs.SetInt("Car id", activePage);
			float from = positionX;
			float to = positionX + stepX;
			Hashtable args = iTween.Hash("from", from, "to", to, "time", 0.5f, "onupdate", "updateNewValue", "oncomplete", "TweenMoveFinished");
			iTween.ValueTo(gameObject, args);
		}
	}

	private void TweenMoveFinished()
	{
		isTweening = false;
	}

	public void updateNewValue(float newValue)
	{
		positionX = newValue;
		platformObject.transform.position = new Vector3(positionX, 0f, 0f);
	}
}
