using UnityEngine;

public class StartPoint : MonoBehaviour
{
	public GameObject car;

	// Use this for initialization
	void Start()
	{
		// Puts the car on this marker's X and Z, keeping the car's own height. Rotate then adds
		// the marker's yaw to the car's current rotation.
		car.transform.position = new Vector3(transform.position.x, car.transform.position.y, transform.position.z);
		car.transform.Rotate(new Vector3(0, 1, 0), transform.eulerAngles.y);
	}
	
	// Update is called once per frame
	void Update()
	{
	}
}
