/*
 * Holds a ragdoll in kinematic, animated mode until Space is pressed. It then hands every child
 * rigidbody to physics.
 */
using UnityEngine;

public class RagdollScript : MonoBehaviour
{
	private void SetKinematic(bool newValue)
	{
		Rigidbody[] bodies = GetComponentsInChildren<Rigidbody>();
		foreach (Rigidbody body in bodies)
		{
			body.isKinematic = newValue;
		}
	}

	private void Start()
	{
		SetKinematic(true);
	}

	private void Update()
	{
		if (Input.GetKeyDown(KeyCode.Space))
		{
			SetKinematic(false);
			// Without disabling the Animator, it would keep posing the bones and override the
			// physics.
			GetComponent<Animator>().enabled = false;
		}
	}
}
