/*
 * Spins the rotor about its own vertical axis at 90 degrees per second of physics time.
 */
using UnityEngine;

public class Medicopter : MonoBehaviour
{
	private const float speed = 90f;

	public GameObject rotor;

	private void Start()
	{
	}

	private void Update()
	{
	}

	private void FixedUpdate()
	{
		rotor.transform.RotateAround(rotor.transform.position, Vector3.up, speed * Time.deltaTime);
	}
}
