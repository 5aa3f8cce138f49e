/*
 * Picks which of two car models is shown when the scene starts: both are hidden first, then the
 * one matching carId is enabled.
 */
using UnityEngine;

public class CarAutoChange : MonoBehaviour {

public int carId = 0;

public Wheel wheel1;
public Wheel wheel2;
public Wheel wheel3;
public Wheel wheel4;

public GameObject car1;
public GameObject carBody1;
public GameObject car1Wheel1;
public GameObject car1Wheel2;
public GameObject car1Wheel3;
public GameObject car1Wheel4;

public GameObject car2;
public GameObject carBody2;
public GameObject car2Wheel1;
public GameObject car2Wheel2;
public GameObject car2Wheel3;
public GameObject car2Wheel4;


    // Use this for initialization
    void Start () {

        car1.SetActive(false);
        car2.SetActive(false);

        // With carId 0, the default, or any value other than 1 or 2, both models stay hidden.
        if (carId == 1)
            car1.SetActive(true);
        else if (carId == 2)
            car2.SetActive(true);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
