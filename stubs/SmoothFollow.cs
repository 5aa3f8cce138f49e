// Stand-in for the standard-assets SmoothFollow camera script: follows its target from behind
// and above, easing towards that spot each frame; FastShow jumps there at once.
using UnityEngine;

public class SmoothFollow : MonoBehaviour
{
	public Transform target;
	public float distance = 10f, height = 5f, damping = 3f;

	void LateUpdate()
	{
		if (!target) return;
		transform.position = Vector3.Lerp(transform.position, Spot(), damping * Time.deltaTime);
		transform.LookAt(target.position);
	}

	Vector3 Spot() { return target.position - target.forward * distance + Vector3.up * height; }

	public void FastShow()
	{
		if (!target) return;
		transform.position = Spot();
		transform.LookAt(target.position);
	}
}
