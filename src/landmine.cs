using UnityEngine;

public class landmine : MonoBehaviour
{
	public GameObject explodeObj;

	private void Start()
	{
	}

	private void Update()
	{
	}

	/// <summary>
	/// Any collider entering the trigger spawns the explosion and removes the whole mine object.
	/// </summary>
	private void OnTriggerEnter(Collider other)
	{
		Instantiate(explodeObj, transform.position, transform.rotation);
		Destroy(gameObject);
		Destroy(this);
	}
}
