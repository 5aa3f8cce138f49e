/*
 * Releases a load of up to six barrels when a car part enters this trigger. The trigger collider
 * is removed, each assigned barrel gets gravity and solid colliders so it falls as an ordinary
 * physics object, and one second later 10001 is passed to LevelCore.ChangeHealt.
 */
using UnityEngine;
using System.Collections;

public class FarmCargo : MonoBehaviour {

    public GameObject barrel1;
    public GameObject barrel2;
    public GameObject barrel3;
    public GameObject barrel4;
    public GameObject barrel5;
    public GameObject barrel6;

    GameObject[] cargo;

    // Use this for initialization
    void Start () {

        // Null slots stay in the array and are skipped in the release loop.
        cargo = new GameObject[] { barrel1, barrel2, barrel3, barrel4, barrel5, barrel6 };
	
	}
	
    // Update is called once per frame
    void Update () {
	
	}

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "CarBottom" || other.gameObject.name == "CarMask" || other.gameObject.name == "CarRight" || other.gameObject.name == "CarLeft")
        {
            // Removing the box collider stops later entries from repeating the release.
            Destroy(GetComponent<BoxCollider>());

            for (int i = 0; i < 6; i++)
            {
                GameObject barrel = cargo[i];


                if (barrel)
                {

                    barrel.GetComponent<Rigidbody>().useGravity = true;
                    barrel.GetComponent<Rigidbody>().isKinematic = false;


                    // Only colliders of these two shapes are made solid, and a barrel may carry
                    // either one.
                    if (barrel.GetComponent<BoxCollider>())
                         barrel.GetComponent<BoxCollider>().isTrigger = false;

                    if (barrel.GetComponent<CapsuleCollider>())
                        barrel.GetComponent<CapsuleCollider>().isTrigger = false;
                      
                }
            }


            StartCoroutine("WaitAndDestroy");
        }
    }

    IEnumerator WaitAndDestroy()
    {
        yield return new WaitForSeconds(1f);
        LevelCore.ChangeHealt(10001);
    }

    void OnCollisionEnter(Collision collision)
    {
    }
}
