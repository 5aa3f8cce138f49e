/*
 * Guards the towed wagon: any collision or trigger with an object outside its exact-name list
 * fails the level. Pause and Resume freeze and restore its rigidbody motion.
 */
using UnityEngine;

public class Wagon : MonoBehaviour
{
	private Vector3 savedVelocity;
	private Vector3 savedAngularVelocity;
	
	void Start()
	{
	
		
	}

	
	// Update is called once per frame
	void Update()
	{
		
	}

	
	void OnCollisionEnter(Collision collision){
	
	
		// Same exact-name exemptions as TopTruck, plus "GhostTractor+Wagon+Hay".
		// Any other name fails the level.
		if(collision.gameObject.name!="Pine_trunks"
		&&collision.gameObject.name!="Barrel"
		&&collision.gameObject.name!="Cargo"
		&&collision.gameObject.name!="Crate"
		&&collision.gameObject.name!="Floor"
		&&collision.gameObject.name!="Hay-bale"
		&&collision.gameObject.name!="Flat Stones"
		&&collision.gameObject.name!="GhostTractor+Wagon"
		&&collision.gameObject.name!="GhostTractor+Wagon+Pine"
		&&collision.gameObject.name!="GhostTractor+Wagon+Barrel"
		&&collision.gameObject.name!="GhostTractor+Wagon+Create"
		&&collision.gameObject.name!="GhostTractor+Wagon+Hay"
		)
		{
			Debug.Log("collision.gameObject.name "+collision.gameObject.name);
			LevelCore.ShowFailedLevel(collision.contacts[0].point);
		}
		 
	}
	
	/// <summary>
	/// Trigger contacts have no contact point, so the failure is reported at the origin; this list
	/// also exempts CheckPoint.
	/// </summary>
	void OnTriggerEnter(Collider other){
		
		
	
		if(other.gameObject.name!="Pine_trunks"
		&&other.gameObject.name!="Barrel"
		&&other.gameObject.name!="Cargo"
		&&other.gameObject.name!="Crate"
		&&other.gameObject.name!="Floor"
		&&other.gameObject.name!="Hay-bale"
		&&other.gameObject.name!="Flat Stones"
		&&other.gameObject.name!="GhostTractor+Wagon"
		&&other.gameObject.name!="GhostTractor+Wagon+Pine"
		&&other.gameObject.name!="GhostTractor+Wagon+Barrel"
		&&other.gameObject.name!="GhostTractor+Wagon+Create"
		&&other.gameObject.name!="CheckPoint"
		&&other.gameObject.name!="GhostTractor+Wagon+Hay"
		)
		{
			Debug.Log("other.gameObject.name "+other.gameObject.name);
			LevelCore.ShowFailedLevel(new Vector3(0,0,0));
		}
		 
	}
	
	/// <summary>
	/// Call this before Resume; without it the saved vectors are zero and Resume adds no motion.
	/// </summary>
	public void Pause()
	{
		savedVelocity=rigidbody.velocity;
		savedAngularVelocity=rigidbody.angularVelocity;
		
		// A kinematic body is no longer moved by physics, which holds the wagon in place.
		rigidbody.isKinematic=true;
	}

	public void Resume()
	{
		rigidbody.isKinematic=false;
		// VelocityChange applies the stored values as an instant change that ignores mass, adding
		// them to whatever motion the body has now.
		rigidbody.AddForce(savedVelocity,ForceMode.VelocityChange);
		rigidbody.AddTorque(savedAngularVelocity,ForceMode.VelocityChange);
	}
}
