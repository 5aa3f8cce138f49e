/*
 * Scores hard impacts between a ragdoll part and objects outside its own hierarchy, then shows the
 * points as floating text.
 */
using UnityEngine;

public class RagdollPartScript : MonoBehaviour
{
	public StairDismount mainScript;

	private void Start()
	{
	}

	private void OnCollisionEnter(Collision collision)
	{
		// Comparing roots skips contacts between parts of the same ragdoll. Impacts at 4 units per
		// second or less score nothing.
		if (transform.root != collision.transform.root && collision.relativeVelocity.magnitude > 4f)
		{
			// For example, a relative speed of 6.4 rounds to 6, giving 600 points.
			int score = 100 * Mathf.RoundToInt(collision.relativeVelocity.magnitude);
			print(gameObject.name + " collided with " + collision.gameObject.name + ", giving score " + score);
			mainScript.score += score;
			GameObject scoreText = Instantiate(mainScript.scoreTextTemplate) as GameObject;
			scoreText.GetComponent<TextMesh>().text = score.ToString();
			scoreText.transform.position = transform.position;
			scoreText.transform.Translate(0f, 1f, 0f);
		}
	}

	private void Update()
	{
	}
}
