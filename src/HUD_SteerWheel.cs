/*
 * Turns player input into a steering value that is read through the static GetAngle. Type 0 moves
 * a wheel by dragging a touch on Android or the mouse elsewhere, springs it back on release, and
 * draws it rotated. Type 1 moves wheelAngle with two on-screen halves, and type 2 moves it by
 * tilt. Start sets INSTANCE, the scaled rects and the center that every path uses.
 */
using UnityEngine;

public class HUD_SteerWheel : MonoBehaviour {

	public Texture2D wheelTexture = null;
	
	public float maximumAngle = 500f;
	public float wheelSize = 256f;
	
	public float wheelAngle = 0f;
	
	private const float scale = 1f;
	
	private bool wheelBeingHeld = false;
	
	private Rect wheelPosition;
	private Rect wheelTouchPosition;
	
	private Vector2 wheelCenter;
	private float wheelTempAngle;
	
	public static HUD_SteerWheel INSTANCE;
	
	public Vector2 deltaPivot = Vector2.zero;
	
	private Touch androidTouch;
	
	public float wheelFreeSpeed = 200;
	
	public bool visible = true;
	
	private Touch touchFinger;
	private int fingerId = -1;
	
	public float steerPower = 1.2f;
	private int steerType = 1;
	
	public float axisValue = 1;
	public float responseSpeed = 3;
	public float returnToCentreSpeed = 3;
	
	private Rect rect = new Rect(0, 0, 750f, 340f);
	
	public float marginRight = 10f;
	private float marginBottom;
	
	public Texture2D backTexture;

	private static float power = 0;
	
	void Start () {
		INSTANCE = this;
		
		StartPCButtons();
		
		wheelSize *= LevelSettings.getScaleY();
		
		wheelBeingHeld = false;
		
		wheelPosition = new Rect(10f * LevelSettings.getScaleY(), Screen.height - wheelSize - 10f * LevelSettings.getScaleY(), wheelSize, wheelSize);
		wheelTouchPosition = new Rect(10f * LevelSettings.getScaleY(), Screen.height - wheelSize - 10f * LevelSettings.getScaleY(), wheelSize * 1.5f, wheelSize * 1.5f);
		// The center is stored with y flipped to a bottom-left origin so it compares directly with
		// touch and mouse positions, while the rects keep the GUI top-left origin.
		wheelCenter = new Vector2(wheelPosition.x + wheelPosition.width * .5f, Screen.height - wheelPosition.y - wheelPosition.height * .5f);
		
		wheelAngle = 0f;
	}
	
	private float accelerate;
	private const float accelerateSpeed = 5f;
	
	void Update () {
		if (GameSettings.STEERING_TYPE == 0) {
			
			if (Application.platform == RuntimePlatform.Android) {
				onAndroid();
			} else {
				onPC();	
			}
						
		} else {
			DrawButton ();
		}

	}
	
	void OnGUI () {
		
		if (!visible)
			return;
		
		if (GameSettings.STEERING_TYPE == 0) {
			Matrix4x4 oldMatrix = GUI.matrix;
			// The matrix is restored afterwards so later GUI drawing stays unrotated.
			GUIUtility.RotateAroundPivot(-wheelAngle, wheelPosition.center + deltaPivot);
			
			GUI.DrawTexture(wheelPosition, wheelTexture);
			
			GUI.matrix = oldMatrix;
		} else if (GameSettings.STEERING_TYPE == 1)
			DrawTextures();
		
	}
	
	private void onAndroid () {
		int count = Input.touchCount;
		
		for (int i = 0; i < count; i++) {
			Touch touch = Input.GetTouch(i);
			if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) {
				if (touch.fingerId == fingerId)
					fingerId = -1;
			}
		}
			
		if (fingerId == -1) {
		
			for (int i = 0; i < count; i++) {
				Touch touch = Input.GetTouch(i);
				if (touch.phase == TouchPhase.Began) {
					// Touch y is flipped to match the rect's top-left origin.
					if (wheelTouchPosition.Contains(new Vector2(touch.position.x, Screen.height - touch.position.y))) {
						fingerId = touch.fingerId;
						touchFinger = touch;
						wheelTempAngle = Vector2.Angle(Vector2.up, new Vector2(touch.position.x - wheelCenter.x, touch.position.y - wheelCenter.y));
						break;
					}
				}
			}
			
			if (!Mathf.Approximately(0f, wheelAngle)) {
				// A released wheel returns at wheelFreeSpeed degrees per second: 200 over a 0.016
				// s frame moves 3.2, and it snaps to zero once less than one step remains. That
				// return also skips tracking for this frame, even for a finger captured just now.
				float supposeToGo = wheelFreeSpeed * Time.deltaTime;
			
				if (Mathf.Abs(supposeToGo) > Mathf.Abs(wheelAngle)) {
					wheelAngle = 0f;
					return;
				} else {
					if (wheelAngle > 0) {
						wheelAngle -= supposeToGo;
					} else {
						wheelAngle += supposeToGo;
					}
				}
			}
		}
		
		if (fingerId > -1) {
			Vector2 pos = new Vector2(0, 0);
			
			for (int i = 0; i < count; i++) {
				Touch touch = Input.GetTouch(i);
				if (touch.fingerId == fingerId) {
					pos = touch.position;
				}
			}
			
			// Vector2.Angle is unsigned, 0 to 180 from straight up, so the side of the center
			// picks the direction. Within 20 px of the center the angle jumps, so movement there
			// is ignored while the reference still updates.
			float newTempAngle = Vector2.Angle(Vector2.up, pos-wheelCenter);
			
			if (Vector2.Distance(pos, wheelCenter) > 20) {
				if (pos.x > wheelCenter.x) {
					wheelAngle -= newTempAngle - wheelTempAngle;
				} else {
					wheelAngle += newTempAngle - wheelTempAngle;
				}
			}
			
			// At the default of 500 this lets the wheel turn beyond a full circle.
			if (wheelAngle > maximumAngle) {
				wheelAngle = maximumAngle;
			} else if (wheelAngle < -maximumAngle) {
				wheelAngle = -maximumAngle;
			}
		
			wheelTempAngle = newTempAngle;
		}
	}
	
	/// <summary>
	/// Works like onAndroid, with the left mouse button standing in for one finger; release is
	/// checked after the frame's movement is applied.
	/// </summary>
	private void onPC () {
		if (wheelBeingHeld) {
		
			Vector2 mpos = Input.mousePosition;
			
			float newTempAngle = Vector2.Angle(Vector2.up, mpos-wheelCenter);
			
			if (Vector2.Distance(mpos, wheelCenter) > 20) {
				if (mpos.x > wheelCenter.x) {
					wheelAngle -= newTempAngle - wheelTempAngle;
				} else {
					wheelAngle += newTempAngle - wheelTempAngle;
				}
			}
			
			if (wheelAngle > maximumAngle) {
				wheelAngle = maximumAngle;
			} else if (wheelAngle < -maximumAngle) {
				wheelAngle = -maximumAngle;
			}
		
			wheelTempAngle = newTempAngle;
			
			if (Input.GetMouseButtonUp(0)) {
				wheelBeingHeld = false;
			}
			
		} else {
		
			if (Input.GetMouseButtonDown(0)) {
				
				if (wheelTouchPosition.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y))) {
					wheelBeingHeld = true;
					wheelTempAngle = Vector2.Angle(Vector2.up, new Vector2(Input.mousePosition.x - wheelCenter.x, Input.mousePosition.y - wheelCenter.y));
				}
			
			}
		
			if (!Mathf.Approximately(0f, wheelAngle)) {
				float supposeToGo = wheelFreeSpeed * Time.deltaTime;
			
				if (Mathf.Abs(supposeToGo) > Mathf.Abs(wheelAngle)) {
					wheelAngle = 0f;
					return;
				} else {
					if (wheelAngle > 0) {
						wheelAngle -= supposeToGo;
					} else {
						wheelAngle += supposeToGo;
					}
				}
			}
		}
	}
	
	public static float GetAngle () {
		if (!INSTANCE)
			return 0f;
		
		// wheelAngle 250 with maximumAngle 500 and steerPower 1.2 gives -0.6; without an instance
		// this returns 0.
		return -(INSTANCE.wheelAngle / INSTANCE.maximumAngle) * INSTANCE.steerPower;
	}
	
	private void StartPCButtons () {
		rect.width *= LevelSettings.getScaleY();
		rect.height *= LevelSettings.getScaleY();
		
		rect.x = 0;
		// Because rect.y starts at 0, this puts the top at the screen bottom before lifting it by
		// the height; at scale 2 the area becomes 1500 by 680 at y = Screen.height - 680.
		rect.y = Screen.height - rect.y * LevelSettings.getScaleY();
		
		rect.y -= rect.height;
		
		rect.x += marginRight;
		rect.y -= marginBottom;
	}
	
	private void DrawTextures () {
		GUI.DrawTexture (new Rect(rect.x, rect.y, rect.width, rect.height), backTexture);
	}
	
	private void DrawButton () {
		
		// responseSpeed acts as a step rate: 180 with no touch, 80 on the left half, -80 on the
		// right half. With several touches, the last one wins.
		responseSpeed = 180;
		
		bool anyButton = false;
		
		int count = Input.touchCount;
		
		for (int i = 0; i < count; i++) {
			Touch touch = Input.GetTouch(i);
			
			if (inRect(touch.position.x, Screen.height - touch.position.y, new Rect(rect.x, rect.y, rect.width / 2, rect.height)))
			{
				responseSpeed = 80;
				anyButton = true;
			}
			else if (inRect(touch.position.x, Screen.height - touch.position.y, new Rect(rect.x + rect.width / 2, rect.y, rect.width / 2, rect.height)))
			{
				responseSpeed = -80;
				anyButton = true;
			}
		}
		
		// A negative step makes MoveTowards move away from 180, so the right half pushes the angle
		// down. At 80 and a 0.02 s frame each step is 5.6 degrees, and the return to 0 is 12.6.
		if (anyButton)
			wheelAngle = Mathf.MoveTowards (wheelAngle, 180,
				responseSpeed * Time.deltaTime * 3.5f);
		else {
			wheelAngle = Mathf.MoveTowards (wheelAngle, 0,
					responseSpeed * Time.deltaTime * 3.5f);
		}
		
		// Tilt overwrites the button result: acceleration.x of 0.5 gives -108.
		if (GameSettings.STEERING_TYPE == 2) {
			wheelAngle = -Input.acceleration.x * 180 * 1.2f;	
		}
		
		if (wheelAngle > maximumAngle)
			wheelAngle = maximumAngle;
		if (wheelAngle < -maximumAngle)
			wheelAngle = -maximumAngle;
	}
	
	/// <summary>
	/// The comparisons are strict, so points on an edge fall outside.
	/// </summary>
	private bool inRect (float px, float py, Rect rec) {
		if (px < rec.x + rec.width && px > rec.x && py < rec.y + rec.height && py > rec.y)
			return true;
		
		return false;
	}
}
