using UnityEngine;
using System.Collections;

public class SceneFadeInOut : MonoBehaviour {
	 
	private Texture2D fadeTexture;   // The texture that will overlay the screen
	private float alpha;
	private bool fadeActive;
	private Color alphaColor = new Color();
	private float startTime;

	private int guiDepth = -1000;
	private float duration = 0.5f;
	 
	void Start() {
		fadeTexture = new Texture2D(1, 1);
		fadeTexture.SetPixel(0, 0, Color.black);
		fadeTexture.Apply();
	} 
	  
	public void OnGUI () {
		if (alpha == 0) { // if no fade, we are finished here
		    return;
		}

		alphaColor.a = alpha;
		GUI.color = alphaColor;
		GUI.depth = guiDepth;
	    GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeTexture ); // Draw our texture on the screen
	}
	
	void Update () {
		if (!fadeActive) return;

		float lerp = Mathf.PingPong(Time.time - startTime, duration) / duration;

		alpha = lerp;
	}
   
	 // call this when we want to fade in and out
	    public void FadeInFadeOut() {
	    Debug.Log("FadeInFadeOut");
	    startTime = Time.time;
		alpha = 0.0f;

	    fadeActive = true;

	    StartCoroutine(EndFade());
	}

	IEnumerator EndFade() {
		yield return new WaitForSeconds(duration*2.0f);
		fadeActive = false;
		alpha = 0.0f;
	}
}
