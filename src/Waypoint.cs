/*
 * A spinning marker that advances its compass to the next waypoint and removes itself when
 * entered.
 */
using UnityEngine;

public class Waypoint : MonoBehaviour
{
	private const float speed=90;
	
	public Compass compass;
	private bool destroy;
	private GameObject child;
	
	void Start()
	{
		child=gameObject.GetComponentInChildren<Renderer>().gameObject;
		child.renderer.enabled=true;
	}

	
	void Update()
	{
		
		
	}

	void FixedUpdate()
	{
			child.transform.Rotate(0,speed*Time.deltaTime,0);
	}

	void OnTriggerEnter (Collider other) {
		
		// Destroy is deferred, so this flag stops a second trigger in the same frame from
		// advancing the compass twice.
		if(destroy)
		{
			return;
		}
		
		destroy=true;
		
		compass.SetNextWeyPoint();
		
		Destroy(gameObject);
		Destroy(this);
	}
}
