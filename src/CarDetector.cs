/*
 * Attaches a small child object named Front left detector at this object's local origin; it
 * carries a component added by the type name Detector.
 */
using UnityEngine;

public class CarDetector : MonoBehaviour {

	private GameObject frontLeft;
	private GameObject frontRight;
	private GameObject backLeft;
	private GameObject backRight;
	
	void Start () {
		frontLeft = createDetector(new Vector3( -0.0f, 0, 0), "Front left detector");
	}

	void Update () {
	
	}


	private GameObject createDetector(Vector3 position, string name)
	{
		GameObject go = new GameObject ();
		go.name = name; 
		go.transform.parent = this.transform;
		go.transform.localEulerAngles = Vector3.zero;
		go.transform.localPosition = position;
		go.transform.localScale = new Vector3 (0.05f, 0.05f, 0.05f);
		// Added by string name, so the type is resolved at run time.
		go.AddComponent ("Detector");

		return go;
	}
}
