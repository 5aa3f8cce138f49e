/*
 * Ends the level once the tracked car stays within 3 units of this point for delayTarget
 * consecutive physics steps, 20 by default; leaving that radius resets the count.
 */
using UnityEngine;

public class MetaPoint : MonoBehaviour {

	public GameObject car;
	public float distance;
	private int delay = 0;
	public int delayTarget = 20;

	// Use this for initialization
	void Start () {
	
	}
	
	
	void FixedUpdate () {

		if(!car) return;

		distance = Vector3.Distance(transform.position,car.transform.position);
		if(distance < 3.0f) {
			delay ++;
			if(delay < delayTarget) return;
			LevelCore.ShowEndLevel();
		} else {
			delay = 0;
		}
	}

	void OnCollisionEnter(Collision collision) {
		Debug.Log("collision " + collision.collider.name + "  " + name);
	}

	void OnTriggerEnter(Collider other) {
		Debug.Log("collision " + other.gameObject.name);
	}
}
