using UnityEngine;

public class LevelSettings : MonoBehaviour {

    private const float orginalWidth = 1920f;
	private const float orginalHeight = 1200f;

	private static float scaleX = 1.0f;
	private static float scaleY = 1.0f;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public static float getScaleX()
    {
        return Screen.width / orginalWidth;
    }

    public static float getScaleY()
    {
        return Screen.height / orginalHeight;
    }
}
