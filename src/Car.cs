/*
 * Drives a four-wheeled vehicle from touch, keyboard or on-screen HUD controls and reports crashes
 * to LevelCore. Each frame Update turns input into Vertical (throttle or brake) and Horizontal
 * (steering), then writes motor, brake and steer values into the four WheelColliders. BlockCar
 * sets a flag that makes Update stop early. Start records the spawn pose as the first checkpoint
 * and caches the hinge joint on topGameObject. FixedUpdate then eases that joint's lower limit
 * toward topJointTarget, which OpenTop and CloseTop set. resetRingbody rebuilds the joint, and
 * Pause and Resume freeze and restore the rigidbody's motion.
 */
using UnityEngine;

public class Car : MonoBehaviour {

	public WheelCollider FrontLeftWheel; // Wheel collider of the front left wheel 
	public WheelCollider FrontRightWheel; // Wheel collider of the front right  wheel 
	public WheelCollider BackLeftWheel; // Wheel collider of the back left wheel 
	public WheelCollider BackRightWheel; // Wheel collider of the back right wheel 
	public float EngineTorque = 600.0f; // The engine torque, driving the wheels
	public float MaxEngineRPM = 3000.0f; // The maximim RPM of the engine at which the gears are switched
	public float MinEngineRPM = 1000.0f; // The minimum RPM of the engine
	/// <summary>
	/// Must hold an entry at CurrentGear, because Update indexes it every frame to compute
	/// EngineRPM.
	/// </summary>
	public float[] GearRatio = null; // Gear ratio of each gear
	public int CurrentGear = 0; // the gear we are currently in
	private float EngineRPM = 0.0f; // the current engine rpm
	public Vector3 startPosition = new Vector3 (0.0f, 0.0f, 0.0f); // the start position
	public Vector3 startRotation = new Vector3 (0.0f, 0.0f, 0.0f); // the start rotation
	public float Vertical = 0.0f; // the current vertical input value (up and down arrow key)
	public float Horizontal = 0.0f; // the current horizontal input value 
	private float VerticalSpeed = 0.0f; // the current vertical input value (up and down arrow key)
	private float HorizontalSpeed = 0.0f; // the current horizontal input value 
	public Texture2D button;
	private float touchX;
	private float touchY;
	private bool keybord = true; // if not touch device
	/// <summary>
	/// When true, Update returns at its first step, so the zeroed torques from BlockCar stay in
	/// place until UnlockCar clears it.
	/// </summary>
	private bool block = false;
	public GameObject topGameObject;
	private HingeJoint hingeJoint;
	/// <summary>
	/// Cached copy of the hinge's limits; edits take effect only when written back to
	/// hingeJoint.limits, which FixedUpdate does.
	/// </summary>
	private JointLimits limits;
	/// <summary>
	/// Target for the hinge's lower limit in degrees: FixedUpdate steps limits.min toward it, with
	/// -2 set by CloseTop and -50 by OpenTop.
	/// </summary>
	public float topJointTarget = -2.0f;
	public float motorTorque;
	public float brakeTorque;

	/// <summary>
	/// Filled by Pause and reapplied by Resume.
	/// </summary>
	private Vector3 savedVelocity = new Vector3 (0.0f, 0.0f, 0.0f);
	private Vector3 savedAngularVelocity = new Vector3 (0.0f, 0.0f, 0.0f);
	public HingeJoint topJoint;
	/// <summary>
	/// Static, so every Car shares it; it multiplies the motor torque, and a negative value
	/// reverses the drive direction at 90 percent strength.
	/// </summary>
	public static int GEAR_ID = 1;
	private void Start()
	{
		Debug.Log ("test");
		// Overrides any inspector value; with 30, full throttle gives 30 per wheel and braking
		// gives 60.
		EngineTorque = 30.0f;
		// The back wheel colliders are found by exact object name, replacing any inspector
		// assignment.
		BackLeftWheel = GameObject.Find ("BackleftWheelCollider").GetComponent<WheelCollider>();
		BackRightWheel = GameObject.Find ("BackRightWheelCollider").GetComponent<WheelCollider>();
		startPosition = transform.position;
		startRotation = transform.eulerAngles;
		// The spawn pose becomes the first checkpoint, so a restart before any CheckPoint is
		// reached returns here.
		LevelCore.SetCheckPoint (startPosition, startRotation);
		hingeJoint = topGameObject.GetComponent<HingeJoint>();
		limits = hingeJoint.limits;
		// Puts the center of mass 1.5 units below the body origin, which makes the vehicle harder
		// to roll over.
		rigidbody.centerOfMass = new Vector3(0,-1.5f,0);
	}


	private void OnGUI()
	{
	}

	private void Update()
	{
		if (block) {
			return;
		}
		// Cleared each frame so that only touches present in this frame set them; a later touch in
		// the loop overrides an earlier one.
		VerticalSpeed = 0; 
		HorizontalSpeed = 0;

		int numberOfTouches = Input.touchCount;
		for (int i=0;i<numberOfTouches;i++)
		{
			// Zones are 200 px wide columns at the screen edges; inRect compares only x, so a
			// touch anywhere in a column counts.
			Touch t = Input.GetTouch(i);
			touchX = t.position.x;
			touchY = t.position.y;
			
			// Left
			if(inRect(t.position.x, t.position.y, new Rect(0, Screen.height - 200 , 200, 200)))
			{
				VerticalSpeed = 1;
			}
			
			// Right
			if(inRect(t.position.x, t.position.y, new Rect(200, Screen.height - 200, 200, 200)))
			{
				VerticalSpeed = -1;
			}
			
			// Back
			if(inRect(t.position.x, t.position.y, new Rect(Screen.width - 400 , Screen.height - 200, 200, 200)))
			{
				HorizontalSpeed = -1;
			}
			
			// Forward
			if(inRect(t.position.x, t.position.y, new Rect(Screen.width - 200, Screen.height - 200, 200, 200)))
			{
				HorizontalSpeed = 1;
			}
			
			
		}
		
		
		// A positive VerticalSpeed sets full throttle; with no touch the value decays by a factor
		// of 0.65 per frame, e.g. 1 to 0.65 to 0.42.
		if (VerticalSpeed != 0) {
			if (VerticalSpeed > 0) {
				Vertical = 1.1f;
				if (Vertical > 1.0f) {
					Vertical = 1.0f;
				}
				if (Vertical  < 0.1f) {
					Vertical =  0.1f;
				}
			}
			
		} else {
			Vertical *= 0.65f;
		}
		
		// Right steering grows by 0.015 per frame while left steering jumps by 0.25, both clamped
		// to -1..1; on release it decays like Vertical.
		if (HorizontalSpeed != 0) {
			if (HorizontalSpeed > 0) {
				Horizontal += 0.015f;
			}
			if (HorizontalSpeed < 0) {
				Horizontal -= 0.25f;
			}
			
			if (Horizontal > 1.0f) {
				Horizontal = 1.0f;
			}
			if (Horizontal < -1.0f) {
				Horizontal = -1.0f;
			}
			
		} else {
			Horizontal *= 0.65f;
		}
		// Both branches reassign Vertical and Horizontal, replacing the touch-derived values. Off
		// Android, a nonzero HUD steering angle wins over the keyboard axis, and any throttle
		// starts the level clock.
		if (Application.platform != RuntimePlatform.Android) {
			Vertical = Input.GetAxis ("Vertical");
			Horizontal = Input.GetAxis ("Horizontal");
			if(HUD_SteerWheel.GetAngle()!=0)
			{
				Horizontal = HUD_SteerWheel.GetAngle();
			}
			if(Vertical!=0)
			{
				LevelCore.StartClock ();
			}
		
		} else {
			Horizontal = HUD_SteerWheel.GetAngle();
			Vertical = HUD_Accelerate.GetPower();
			// On Android any brake press forces an input of -1, which selects the braking branch
			// below.
			if(HUD_Brake.GetPower()>0){
				Vertical = -1;
			}
		}

		// < 0 back lights on
		if (Vertical < 0) {
			TractorLights.SetBlend (0.8f);
		} else {
			TractorLights.SetBlend (0.0f);
		}



		// DRAG
		rigidbody.drag = rigidbody.velocity.magnitude / 250;

		// WE CALCULARE THE RPM 

		EngineRPM = ((FrontLeftWheel.rpm + FrontRightWheel.rpm) / 2) * GearRatio[CurrentGear];

		// Negative input applies a brake torque of twice EngineTorque to all four wheels with no
		// drive; reversing only happens through a negative GEAR_ID.
		float backForce = (EngineTorque * 2);
		if (Vertical < 0) {
			FrontLeftWheel.motorTorque = 0;
			FrontRightWheel.motorTorque = 0;
			FrontLeftWheel.brakeTorque = backForce;
			FrontRightWheel.brakeTorque = backForce;
		
			BackLeftWheel.motorTorque = 0;
			BackRightWheel.motorTorque = 0;
			BackLeftWheel.brakeTorque = backForce;
			BackRightWheel.brakeTorque = backForce;
		} else {
			// Four-wheel drive. For example, EngineTorque 30, Vertical 0.5 and GEAR_ID -1 give
			// -15, which becomes -13.5 after the 0.9 factor.
			FrontLeftWheel.motorTorque = EngineTorque * Vertical * GEAR_ID;
			FrontRightWheel.motorTorque = EngineTorque * Vertical * GEAR_ID;
			BackLeftWheel.motorTorque = EngineTorque * Vertical * GEAR_ID;
			BackRightWheel.motorTorque = EngineTorque * Vertical * GEAR_ID;
			if(GEAR_ID<0)
			{
				FrontLeftWheel.motorTorque *= 0.9f;
				FrontRightWheel.motorTorque *= 0.9f;
				BackLeftWheel.motorTorque *= 0.9f;
				BackRightWheel.motorTorque *= 0.9f;
			}
		
		
		
		
		
			// Brakes are released whenever drive applies, because WheelCollider values persist
			// between frames.
			FrontLeftWheel.brakeTorque = 0;
			FrontRightWheel.brakeTorque = 0;
			BackLeftWheel.brakeTorque = 0;
			BackRightWheel.brakeTorque = 0;
		}
		
		motorTorque = FrontLeftWheel.motorTorque;
		brakeTorque = FrontLeftWheel.brakeTorque;
		// Steers 25 degrees per unit of Horizontal, so a full keyboard axis of ±1 gives ±25
		// degrees.
		FrontLeftWheel.steerAngle = 25 * Horizontal;
		FrontRightWheel.steerAngle = 25 * Horizontal;
	}

	/// <summary>
	/// Any solid contact with an object whose name is not in the list fails the level at the first
	/// contact point. Names must match exactly, so an instantiated copy ending in (Clone) counts as
	/// an obstacle unless it renames itself.
	/// </summary>
	private void OnCollisionEnter(Collision collision)
	{
		Debug.Log("collision.gameObject.name " + collision.gameObject.name);
		if (collision.gameObject.name != "spot"
		    && collision.gameObject.name != "Pine_trunks"
		    && collision.gameObject.name != "Barrel"	
		    && collision.gameObject.name != "Cargo"
		    && collision.gameObject.name != "Crate"
		    && collision.gameObject.name != "Hay-bale"
		    && collision.gameObject.name != "Floor"
		    && collision.gameObject.name != "Flat Stones"
		    && collision.gameObject.name != "GhostTractor+Wagon"
		    && collision.gameObject.name != "GhostTractor+Wagon+Pine"
		    && collision.gameObject.name != "GhostTractor+Wagon+Barrel"
		    && collision.gameObject.name != "GhostTractor+Wagon+Create"
		    && collision.gameObject.name != "GhostTractor+Wagon+Hay"
		    ) {
			LevelCore.ShowFailedLevel (collision.contacts[0].point);
		}
	}
	
	/// <summary>
	/// Applies the same rule to trigger volumes, with CheckPoint also allowed; the failure position
	/// is Vector3.zero because a trigger gives no contact point.
	/// </summary>
	private void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name != "spot"
		    && other.gameObject.name != "Pine_trunks"
		    && other.gameObject.name != "Barrel"				
		    && other.gameObject.name != "Cargo"
		    && other.gameObject.name != "Crate"
		    && other.gameObject.name != "Hay-bale"
		    && other.gameObject.name != "Floor"
		    && other.gameObject.name != "Flat Stones"
		    && other.gameObject.name != "GhostTractor+Wagon"
		    && other.gameObject.name != "GhostTractor+Wagon+Pine"
		    && other.gameObject.name != "GhostTractor+Wagon+Barrel"
		    && other.gameObject.name != "GhostTractor+Wagon+Create"
		    && other.gameObject.name != "GhostTractor+Wagon+Hay"
		    && other.gameObject.name != "CheckPoint"
		    ) {
			LevelCore.ShowFailedLevel (Vector3.zero);
		}
	}


	/// <summary>
	/// Hides the end screen, then restores the pose recorded in Start and rebuilds the top joint
	/// with motion cleared.
	/// </summary>
	private void reset()
	{
		HUD_END_SCREEN.SHOW_FALSE();
		transform.position = startPosition;
		transform.eulerAngles = startRotation;
		resetRingbody ();

	}


	public void resetRingbody()
	{
		rigidbody.velocity = new Vector3 (0.0f, 0.0f, 0.0f);
		rigidbody.angularVelocity = new Vector3 (0.0f, 0.0f, 0.0f);
		// Once the old joint is removed, the top is snapped back to its local rest pose and
		// stilled, and a new hinge is attached to the car's rigidbody.
		Destroy (topGameObject.GetComponent<HingeJoint> ());
		topGameObject.transform.localPosition = new Vector3 (-0.003940199f,-0.4872632f, 0.1446801f);
		topGameObject.transform.localEulerAngles = new Vector3 (0.0f, 358.44f, 0.0f);
		topGameObject.rigidbody.velocity = new Vector3 (0.0f, 0.0f, 0.0f);
		topGameObject.rigidbody.angularVelocity = new Vector3 (0.0f, 0.0f, 0.0f);
		hingeJoint = topGameObject.AddComponent<HingeJoint>();
		hingeJoint.connectedBody = gameObject.rigidbody;
		hingeJoint.anchor = new Vector3 (0.0f, 0.63f,-0.8f);
		hingeJoint.connectedAnchor = new Vector3 (0.0f, 0.4282104f, -0.837087f);
		hingeJoint.useLimits = true;
		// limits is re-read from the new joint because FixedUpdate writes this cached copy back;
		// CloseTop then sets the target to -2.
		limits = hingeJoint.limits;
		limits.min = -2;
		limits.max = -50;
		hingeJoint.limits = limits;
		CloseTop ();
	}

	/// <summary>
	/// Stops the car in place and makes Update ignore all input until UnlockCar is called.
	/// </summary>
	public void BlockCar()
	{
		block = true;
		FrontLeftWheel.brakeTorque = 0;
		FrontRightWheel.brakeTorque = 0;
		BackLeftWheel.brakeTorque = 0;
		BackRightWheel.brakeTorque = 0;
		
		FrontLeftWheel.motorTorque = 0;
		FrontRightWheel.motorTorque = 0;
		BackLeftWheel.motorTorque = 0;
		BackRightWheel.motorTorque = 0;
		rigidbody.velocity = new Vector3 (0, 0, 0);
		rigidbody.angularVelocity = new Vector3 (0, 0, 0);
	}

	public void UnlockCar()
	{
		block = false;

		rigidbody.velocity = new Vector3 (0, 0, 0);
		rigidbody.angularVelocity = new Vector3 (0, 0, 0);

	}

	/// <summary>
	/// Returns true when px lies strictly between rec.x and rec.x + rec.width; py and the rect's y
	/// range are not compared.
	/// </summary>
	private bool inRect(float px, float py, Rect rec)
	{
		if (px < (rec.x+rec.width) && px > rec.x) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Saves the velocities and makes the body kinematic so physics stops moving it until Resume.
	/// </summary>
	public void Pause()
	{
		savedVelocity = rigidbody.velocity;
		savedAngularVelocity = rigidbody.angularVelocity;
		rigidbody.isKinematic = true;
	}
	
	public void Resume()
	{
		rigidbody.isKinematic = false;
		// VelocityChange adds the saved values as an instant change that ignores mass, so a body
		// at rest resumes at its saved speed.
		rigidbody.AddForce (savedVelocity, ForceMode.VelocityChange);
		rigidbody.AddTorque (savedAngularVelocity, ForceMode.VelocityChange);
	}


	/// <summary>
	/// Calls only OpenTop; the top is closed through resetRingbody.
	/// </summary>
	public void OpenCloseTop()
	{
		OpenTop ();
	}


	private void OpenTop()
	{
		topJointTarget = -50.0f;
	}

	private void CloseTop()
	{
		topJointTarget = -2.0f;
	}

	/// <summary>
	/// Moves the hinge's lower limit one degree per physics step toward topJointTarget, e.g. from
	/// -2 to -50 over 48 steps, and caps it at -2 when raising. The limits are reassigned after
	/// each change because JointLimits is a struct copy.
	/// </summary>
	private void FixedUpdate() 
	{
		if (limits.min != topJointTarget) {
			if (limits.min < topJointTarget) {
				limits.min += 1.0f;
				if(limits.min > -2.0f)
				{
					limits.min  = -2.0f;
				}
			} else {
				limits.min -= 1.0f;
			}
			hingeJoint.limits = limits;
			
		}
	}
}
