/*
 * Makes the score text rise one unit per second and fade out linearly, then destroys it once it is
 * fully transparent.
 */
using UnityEngine;

public class ScoreTextScript : MonoBehaviour
{
	private float startTime;

	public float fadeTime = 1f;

	private void Start()
	{
		startTime = Time.time;
	}

	private void Update()
	{
		transform.Translate(0f, Time.deltaTime * 1f, 0f);
		// For example, with a fadeTime of 1, alpha is 0.75 after 0.25 seconds and reaches 0 at one
		// second.
		float alpha = 1f - (Time.time - startTime) / fadeTime;
		GetComponent<TextMesh>().color = new Color(1f, 1f, 1f, alpha);
		if (alpha <= 0f)
		{
			Destroy(gameObject);
		}
	}
}
