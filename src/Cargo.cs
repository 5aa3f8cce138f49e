/*
 * Guards a load carried by the vehicle: a collision or trigger with any object outside an allowed
 * name list fails the level through LevelCore, unless Deactive has switched the checks off. Pause
 * and Resume freeze and restore its rigidbody motion the same way Car does, and Resume also turns
 * checking back on.
 */
using UnityEngine;

public class Cargo : MonoBehaviour {

	Vector3 savedVelocity = new Vector3 (0.0f, 0.0f, 0.0f);
	Vector3 savedAngularVelocity = new Vector3 (0.0f, 0.0f, 0.0f);
	bool isActive = true;
	void Start () {
		// Renamed so that every instance, including clones, matches "Cargo" in the name lists here
		// and in Car.
		gameObject.name = "Cargo";
	}
	
	
	void Update () {
	
	}
	
	/// <summary>
	/// Collisions report the first contact point as the failure position; this list admits Caravan,
	/// Conveyor Model and truck_top, which the trigger check does not.
	/// </summary>
	private void OnCollisionEnter(Collision collision)
	{
		if (!isActive) {
			return;
		}
		if (collision.gameObject.name != "Pine_trunks"
		    && collision.gameObject.name != "Cargo"
		    && collision.gameObject.name != "Barrel"				
		    && collision.gameObject.name != "Crate"
		    && collision.gameObject.name != "Caravan"
		    && collision.gameObject.name != "Hay-bale"
		    && collision.gameObject.name != "Flat Stones"
		    && collision.gameObject.name != "GhostTractor+Wagon"
		    && collision.gameObject.name != "GhostTractor+Wagon+Pine"
		    && collision.gameObject.name != "GhostTractor+Wagon+Barrel"
		    && collision.gameObject.name != "GhostTractor+Wagon+Create"
		    && collision.gameObject.name != "Conveyor Model"
		    && collision.gameObject.name != "truck_top"
		    && collision.gameObject.name != "GhostTractor+Wagon+Hay") {
			LevelCore.ShowFailedLevel (collision.contacts[0].point);
		}
	}
	
	private void OnTriggerEnter(Collider other)
	{
		if (!isActive) {
			return;
		}
		// Triggers also allow CheckPoint and report Vector3.zero, since a trigger has no contact
		// point.
		if (other.gameObject.name != "Pine_trunks"
		    && other.gameObject.name != "Cargo"
		    && other.gameObject.name != "Barrel"				
		    && other.gameObject.name != "Crate"
			&& other.gameObject.name != "Hay-bale"
		    && other.gameObject.name != "Flat Stones"
		    && other.gameObject.name != "GhostTractor+Wagon"
		    && other.gameObject.name != "GhostTractor+Wagon+Pine"
		    && other.gameObject.name != "GhostTractor+Wagon+Barrel"
		    && other.gameObject.name != "GhostTractor+Wagon+Create"
		    && other.gameObject.name != "CheckPoint"
		    && other.gameObject.name != "GhostTractor+Wagon+Hay"
		    ){
			LevelCore.ShowFailedLevel (Vector3.zero);
		}
	}

	public void Pause()
	{
		savedVelocity = rigidbody.velocity;
		savedAngularVelocity = rigidbody.angularVelocity;
		rigidbody.isKinematic = true;
	}
	
	/// <summary>
	/// Reactivates the checks before motion resumes, so a Deactive call lasts only until the next
	/// Resume.
	/// </summary>
	public void Resume()
	{
		Active ();
		rigidbody.isKinematic = false;
		rigidbody.AddForce (savedVelocity, ForceMode.VelocityChange);
		rigidbody.AddTorque (savedAngularVelocity, ForceMode.VelocityChange);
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
