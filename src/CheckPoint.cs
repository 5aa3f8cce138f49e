/*
 * Invisible trigger that stores its own position and rotation as the level's restart checkpoint
 * when an object named Mesh_001 enters it.
 */
using UnityEngine;

public class CheckPoint : MonoBehaviour {

	void Start () {
		Renderer marker = GetComponent<Renderer>();
		marker.enabled = false;
	}
	
	void Update () {
	
	}

	private void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "Mesh_001") {
			LevelCore.SetCheckPoint(gameObject.transform.position, gameObject.transform.eulerAngles);
		}
	}

}
