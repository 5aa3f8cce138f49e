/*
 * Chase camera that zooms out with speed: it stays behind the target at a distance between
 * minDistance and maxDistance, the faster the target's rigidbody moves the farther.
 */
using UnityEngine;

public class ZoomCam : MonoBehaviour
{
	public Transform target;
	public float minDistance = 6f;
	public float maxDistance = 12f;
	public float maxSpeed = 30f;
	public float height = 3f;

	void LateUpdate()
	{
		if (!target) return;
		Rigidbody body = target.root.GetComponentInChildren<Rigidbody>();
		float speed = body ? body.velocity.magnitude : 0f;
		float distance = Mathf.Lerp(minDistance, maxDistance, speed / maxSpeed);
		transform.position = target.position - target.forward * distance + Vector3.up * height;
		transform.LookAt(target.position);
	}

	public void FastShow()
	{
		LateUpdate();
	}
}
