using UnityEngine;

public class RagdollPartScript : MonoBehaviour
{
	public StairDismount mainScript;

	private void Start()
	{
	}

	private void OnCollisionEnter(Collision collision)
	{
		// Ignores hits between parts of the same ragdoll and impacts of 4 or slower.
		if ((Object)base.transform.root != (Object)collision.transform.root && collision.relativeVelocity.magnitude > 4f)
		{
			// Score is 100 per unit of rounded speed: 6.4 gives 600.
			int num = 100 * Mathf.RoundToInt(collision.relativeVelocity.magnitude);
			print(base.gameObject.name + " collided with " + collision.gameObject.name + ", giving score " + num);
			mainScript.score += num;
			GameObject gameObject = Object.Instantiate(mainScript.scoreTextTemplate) as GameObject;
			gameObject.GetComponent<TextMesh>().text = num.ToString();
			gameObject.transform.position = base.transform.position;
			// Lifts the popup 1 unit above the hit point.
			gameObject.transform.Translate(0f, 1f, 0f);
		}
	}

	private void Update()
	{
	}
}
