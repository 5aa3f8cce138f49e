/*
 * Cycles a car model through three body textures using prev and next buttons, and animates each
 * change with iTween. A press locks input and slides the car 15 units to one side of its rest
 * point. The named oncomplete callback then jumps it 30 units to the opposite side, swaps the
 * texture and slides it back. A final callback unlocks input. carPosition, captured in Start, is
 * the rest point both legs return to.
 */
using UnityEngine;
using System.Collections;

public class Galery : MonoBehaviour {

	public static Galery INSTANCE;

	public Texture guiTexture;
	public GameObject carObj;
	public GameObject carBodyObj;
	public Texture texture1;
	public Texture texture2;
	public Texture texture3;
	private Material carBodyMaterial;
	private Vector3 carPosition;

	private int carCount = 3;
	public int carId = 0;
	private bool carLock = false;

	void Start () {
		INSTANCE = this;
		carPosition = carObj.transform.position;
		carBodyMaterial = carBodyObj.renderer.material;
	}

	void Update () {
	}

	void OnGUI() {
		if(GUI.Button(new Rect(0,0,100,100), "prev")) {
			ShowPrevious();
		}
		if(GUI.Button(new Rect(Screen.width - 100,0,100,100), "next")) {
			ShowNext();
		}
	}

	private void ShowNext() {
		// Presses are ignored while an animation runs; only ChangeComplete, after the second move,
		// clears the lock.
		if(carLock) return;
		Lock();
		carId++;
		// Wraps the index: with carCount 3, next from 2 gives 3, which resets to 0.
		if(carId == carCount) carId = 0;
		Hashtable args = iTween.Hash();
			args.Add("x", carPosition.x + 15.0f);
			args.Add("y", carPosition.y);
			args.Add("z", carPosition.z + 0.0f);
			args.Add("time", 0.5f);
			args.Add("oncomplete", "ShowNextStep2");
			args.Add("oncompletetarget", gameObject);
			args.Add("EaseType", "easeInQuad");

		iTween.MoveTo(carObj, args);
	}

	private void ShowNextStep2() {
		// The car left at x+15, so placing it at x-30 makes it slide back in from the opposite
		// side.
		carObj.transform.position = new Vector3(carPosition.x - 30.0f, carPosition.y, carPosition.z);
		ChangeTexture();
		Hashtable args = iTween.Hash();
			args.Add("x", carPosition.x);
			args.Add("y", carPosition.y);
			args.Add("z", carPosition.z);
			args.Add("time", 0.5f);
			args.Add("oncomplete", "ChangeComplete");
			args.Add("oncompletetarget", gameObject);
			args.Add("EaseType", "easeInQuad");

		iTween.MoveTo(carObj, args);
	}

	private void ShowPrevious() {
		if(carLock) return;
		Lock();
		carId--;
		// Wraps backward: from 0 the decrement gives -1, which becomes carCount-1, that is 2.
		if(carId == -1) carId = carCount-1;
		Hashtable args = iTween.Hash();
			args.Add("x", carPosition.x - 15.0f);
			args.Add("y", carPosition.y);
			args.Add("z", carPosition.z + 0.0f);
			args.Add("time", 0.5f);
			args.Add("oncomplete", "ShowPreviousStep2");
			args.Add("oncompletetarget", gameObject);
			args.Add("EaseType", "easeInQuad");

		iTween.MoveTo(carObj, args);
	}

	private void ShowPreviousStep2() {
		carObj.transform.position = new Vector3(carPosition.x + 30.0f, carPosition.y, carPosition.z);
		ChangeTexture();
		Hashtable args = iTween.Hash();
			args.Add("x", carPosition.x);
			args.Add("y", carPosition.y);
			args.Add("z", carPosition.z);
			args.Add("time", 0.5f);
			args.Add("oncomplete", "ChangeComplete");
			args.Add("oncompletetarget", gameObject);
			args.Add("EaseType", "easeInQuad");

		iTween.MoveTo(carObj, args);
	}

	private void ChangeComplete() {
		Unlock();
	}

	/// <summary>
	/// Any carId outside 0 to 2 leaves the current texture in place.
	/// </summary>
	private void ChangeTexture() {
		if(carId == 0) {
			carBodyMaterial.mainTexture = texture1;
		} else if(carId == 1) {
			carBodyMaterial.mainTexture = texture2;
		} else if(carId == 2) {
			carBodyMaterial.mainTexture = texture3;
		}
	}

	private void Lock() {
		carLock = true;
	}

	private void Unlock() {
		carLock = false;
	}
}
