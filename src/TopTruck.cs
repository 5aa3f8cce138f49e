/*
 * Fails the level when the truck body collides with anything whose name is not in a fixed list of
 * cargo, ground and ghost-vehicle names, passing the first contact point to LevelCore.
 */
using UnityEngine;

public class TopTruck : MonoBehaviour
{
	void Start()
	{
	
			
	}

	
	void Update()
	{
		
	}
	
	void OnCollisionEnter(Collision collision){
		
		Debug.Log("OnCollisionEnter "+collision.gameObject.name);
				
		// Names must match exactly, including case.
		if(collision.gameObject.name!="Pine_trunks"
		&&collision.gameObject.name!="Barrel"
		&&collision.gameObject.name!="Crate"
		&&collision.gameObject.name!="Hay-bale"
		&&collision.gameObject.name!="Floor"
		&&collision.gameObject.name!="Flat Stones"
		&&collision.gameObject.name!="GhostTractor+Wagon"
		&&collision.gameObject.name!="GhostTractor+Wagon+Pine"
		&&collision.gameObject.name!="GhostTractor+Wagon+Barrel"
		&&collision.gameObject.name!="GhostTractor+Wagon+Create"
		
		&&collision.gameObject.name!="Cargo"
		)
		{
			LevelCore.ShowFailedLevel(collision.contacts[0].point);
		}
		 
	}
}
