// Stand-in for the HUDFPS frame-rate display: shows frames per second of the last frame.
using UnityEngine;

public class HUDFPS : MonoBehaviour
{
	void OnGUI()
	{
		if (Time.deltaTime > 0f) GUI.Label(new Rect(5, 5, 100, 20), Mathf.RoundToInt(Time.timeScale / Time.deltaTime) + " FPS");
	}
}
