/*
 * Adds a trigger box collider at start and logs the name of every object that enters it.
 */
using UnityEngine;

public class Detector : MonoBehaviour {

    private BoxCollider collider;
    void Start()
    {
        collider = (BoxCollider)gameObject.AddComponent("BoxCollider");
        collider.isTrigger = true;
    }
	
	void Update () {
	
	}

    void OnTriggerEnter(Collider other)
    {
        Debug.Log("collision " + other.gameObject.name );
    }
}
