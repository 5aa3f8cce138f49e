/*
 * Spins this object around the world Y axis while exactly one finger drags, turning by twice the
 * horizontal drag, negated, each physics step.
 */
using UnityEngine;

public class CarRotate : MonoBehaviour {

	private float h;
	private float v;

	private float horozontalSpeed = 2.0f;
	private float verticalSpeed = 2.0f;

	void Start () {
	
	}

	void Update () {
	}

	void FixedUpdate() {
		if (Input.touchCount == 1) {
			
			Touch touch = Input.GetTouch(0);
			if (touch.phase == TouchPhase.Moved) {
				h = horozontalSpeed * touch.deltaPosition.x;
				transform.Rotate(0,-h, 0, Space.World);
			}
		}
	}
	
	
}
