using UnityEngine;

public class CarSteeringWheel : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void FixedUpdate()
    {
        // Only local Y follows the wheel; a GetAngle of 0.5 gives 90 degrees, and X and Z keep
        // their values.
        transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, HUD_SteerWheel.GetAngle() * 180, transform.localEulerAngles.z);
    }

}
