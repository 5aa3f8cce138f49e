// Camera straight above the target, looking down, turned with the target's heading.
using UnityEngine;

public class TopCamera : MonoBehaviour
{
	public Transform target;
	public float height = 25f;

	void LateUpdate()
	{
		if (!target) return;
		transform.position = target.position + Vector3.up * height;
		transform.rotation = Quaternion.Euler(90f, target.eulerAngles.y, 0f);
	}

	public void FastShow()
	{
		LateUpdate();
	}
}
