/*
 * Reacts to the car only once. The first trigger entry or collision from a car part clears active,
 * plays the lion sound, and one second later passes 10001 to LevelCore.ChangeHealt.
 */
using UnityEngine;
using System.Collections;

public class Tiger : MonoBehaviour {

private bool active = true;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter(Collider other)
    {
        if (active && (other.gameObject.name == "CarBottom" || other.gameObject.name == "CarMask" || other.gameObject.name == "CarRight" || other.gameObject.name == "CarLeft"))
        {
                // Like a collision, only the first entry starts the coroutine.
                active = false;
                StartCoroutine("WaitAndDestroy");
        }
    }

    void OnCollisionEnter(Collision collision)
    {

        // Every collision is logged, including those after active is cleared.
        Debug.Log("OnCollisionEnter " + collision.gameObject.name);
    


        if(!active)
            return;


        // Only the collision path also accepts the object named Car.
        if (collision.gameObject.name == "Car" || collision.gameObject.name == "CarBottom" || collision.gameObject.name == "CarMask" || collision.gameObject.name == "CarRight" || collision.gameObject.name == "CarLeft")
        {
            active = false;
            StartCoroutine("WaitAndDestroy");
        }
      
    }

    IEnumerator WaitAndDestroy()
    {
        SoundClass.PlayLion1();
        yield return new WaitForSeconds(1f);
        LevelCore.ChangeHealt(10001);
    }
}
