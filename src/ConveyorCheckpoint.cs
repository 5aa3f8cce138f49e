using UnityEngine;

public class ConveyorCheckpoint : MonoBehaviour {

    public Conveyor conveyor;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter(Collider other)
    {
		if(other.name == "Cargo" )
			conveyor.CargoDetect();

    }

}
