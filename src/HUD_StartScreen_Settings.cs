/*
 * Computes GUI rectangles sized by screen height and centred horizontally, leaving a 50-pixel
 * strip free at the bottom.
 */
using UnityEngine;

public class HUD_StartScreen_Settings : MonoBehaviour
{
	//Background
	public Texture2D backgroundTexture;
	protected Rect backgroundTextureRect;
	
	public Texture2D captionTexture;
	protected Rect captionRect;
	
	public Texture2D startTexture;
	protected Rect startRect;
	
	public bool visible=true;
	
	private float bannerSize=50;//#adv
	
	protected void CalculateRects(){
		backgroundTextureRect.width=Screen.width;
		backgroundTextureRect.height=Screen.height;
		
		captionRect=new Rect(0,0,Settings.scaleY(1218.6f),Settings.scaleY(419.4f));
			
		startRect=new Rect(0,0,Settings.scaleY(510),Settings.scaleY(154));

		// At 1920x1200 the scale is 1: height is 419.4*0.7+154=447.58, yGapTop is
		// 575-223.79=351.21, and the start button lands at x=705, y=490.79.
		float maxSpace=Screen.height-bannerSize;
		
		float height=captionRect.height*0.7f+startRect.height;
		
		float xGapTop=(Screen.width/2f);
		float yGapTop=(maxSpace/2f-height/2f);
		
		captionRect.x=xGapTop-captionRect.width/2f;
		startRect.x=xGapTop-startRect.width/2f;
		
		captionRect.y=yGapTop;
		startRect.y=yGapTop+height-startRect.height*2;
		}
	
}
