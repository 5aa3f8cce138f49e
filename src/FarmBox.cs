/*
 * Makes a physics cargo box that reacts to hitting anything outside a list of known object names:
 * it spawns an explosion effect and, one second later, passes 10001 to LevelCore.ChangeHealt.
 * Pause and Resume freeze and restore its rigidbody motion, and Deactive and Active switch the
 * collision reaction off and on.
 */
using UnityEngine;
using System.Collections;

public class FarmBox : MonoBehaviour {

    public GameObject explodePrefab;

    private Vector3 savedVelocity;
    private Vector3 savedAngularVelocity;

    bool isActive = true;

    // Use this for initialization
    void Start () {

        // Renaming the box to Cargo puts every box on the allowed list below, so boxes touching
        // each other do not set it off.
        name = "Cargo";

    }
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnCollisionEnter(Collision collision)
    {
        if (!isActive)
            return;

        if (collision.gameObject.name != "Car"
           && collision.gameObject.name != "barrel"
           && collision.gameObject.name != "Pine_trunks"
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

            if (explodePrefab)
                Instantiate(explodePrefab, transform.position, transform.rotation);

            StartCoroutine("WaitAndDestroy");
        }
    }


    IEnumerator WaitAndDestroy()
    {
        yield return new WaitForSeconds(1f);
        LevelCore.ChangeHealt(10001);
    }

    void OnTriggerEnter(Collider other)
    {
    }

    public void Pause()
    {
        // Saves both velocities before going kinematic so that Resume can give the box its motion
        // back.
        savedVelocity = rigidbody.velocity;
        savedAngularVelocity = rigidbody.angularVelocity;

        rigidbody.isKinematic = true;
    }

    public void Resume()
    {
        // Resume also re-enables the collision reaction, even after Deactive.
        Active();
        rigidbody.isKinematic = false;

        // The saved values are applied as instant velocity changes, regardless of mass.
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
