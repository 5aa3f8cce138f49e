/*
 * When an object named "Car" hits this holder, it spawns an explosion under the same parent, frees
 * four barrel objects and then destroys itself.
 */
using UnityEngine;

public class BarrelCargo : MonoBehaviour
{
	public GameObject barrel1;

	public GameObject barrel2;

	public GameObject barrel3;

	public GameObject barrel4;

	public GameObject explodePrefab;

	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.name == "Car")
		{
			if (explodePrefab)
			{
				GameObject explosion = Instantiate(explodePrefab, transform.position, transform.rotation) as GameObject;
				explosion.transform.parent = transform.parent;
			}
			// A new Rigidbody puts each barrel under physics, so it falls loose once the holder is
			// gone.
			barrel1.AddComponent<Rigidbody>();
			barrel2.AddComponent<Rigidbody>();
			barrel3.AddComponent<Rigidbody>();
			barrel4.AddComponent<Rigidbody>();
			LevelCore.ChangeHealt(10002f);
			Destroy(gameObject);
			Destroy(this);
		}
	}
}
