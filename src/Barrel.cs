/*
 * Turns the object into explosive cargo: hitting anything whose name is not on a fixed exclusion
 * list spawns an explosion, calls LevelCore.ChangeHealt with a fixed value and removes the object.
 * Start renames the object to "Cargo", so barrels also ignore each other by that name. Pause
 * stores the rigidbody's velocities and makes it kinematic. Resume re-arms the barrel, clears
 * kinematic and adds the stored velocities back as instant velocity changes, so Pause should come
 * first; otherwise zero vectors are added.
 */
using UnityEngine;

public class Barrel : MonoBehaviour
{
	public GameObject explodePrefab;

	private Vector3 savedVelocity;

	private Vector3 savedAngularVelocity;

	/// <summary>
	/// While false, collisions are ignored; Deactive clears it, and Active or Resume set it again.
	/// </summary>
	private bool isActive = true;

	private void Start()
	{
		gameObject.name = "Cargo";
	}

	private void Update()
	{
	}

	private void OnCollisionEnter(Collision collision)
	{
		// Names must match exactly, so an object whose name differs in any way, such as a clone
		// with "(Clone)" appended, is not excluded and sets the barrel off.
		if (isActive && collision.gameObject.name != "Car" && collision.gameObject.name != "barrel" && collision.gameObject.name != "Pine_trunks" && collision.gameObject.name != "Cargo" && collision.gameObject.name != "Barrel" && collision.gameObject.name != "Crate" && collision.gameObject.name != "Caravan" && collision.gameObject.name != "Hay-bale" && collision.gameObject.name != "Flat Stones" && collision.gameObject.name != "GhostTractor+Wagon" && collision.gameObject.name != "GhostTractor+Wagon+Pine" && collision.gameObject.name != "GhostTractor+Wagon+Barrel" && collision.gameObject.name != "GhostTractor+Wagon+Create" && collision.gameObject.name != "Conveyor Model" && collision.gameObject.name != "truck_top" && collision.gameObject.name != "GhostTractor+Wagon+Hay")
		{
			if (explodePrefab)
			{
				Instantiate(explodePrefab, transform.position, transform.rotation);
			}
			LevelCore.ChangeHealt(10001f);
			Destroy(gameObject);
			Destroy(this);
		}
	}

	private void OnTriggerEnter(Collider other)
	{
	}

	public void Pause()
	{
		savedVelocity = rigidbody.velocity;
		savedAngularVelocity = rigidbody.angularVelocity;
		rigidbody.isKinematic = true;
	}

	public void Resume()
	{
		Active();
		rigidbody.isKinematic = false;
		rigidbody.AddForce(savedVelocity, ForceMode.VelocityChange);
		rigidbody.AddTorque(savedAngularVelocity, ForceMode.VelocityChange);
	}

	public void Active()
	{
		isActive = true;
	}

	public void Deactive()
	{
		isActive = false;
	}
}
