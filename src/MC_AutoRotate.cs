using UnityEngine;

public class MC_AutoRotate : MonoBehaviour {

	/// <summary>
	/// Degrees per second around each axis; (0, 90, 0) gives a quarter turn per second.
	/// </summary>
	public Vector3 rotation;

	// Update is called once per frame
	void Update () {
	
		// Scaling by deltaTime keeps the turn rate the same at any frame rate.
		transform.Rotate(rotation * Time.deltaTime);

	}
}
