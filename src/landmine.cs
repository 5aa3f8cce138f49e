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
	/// Any collider entering the trigger removes the whole mine object.
	/// </summary>
	private void OnTriggerEnter(Collider other)
	{
		Object.Destroy(base.gameObject);
		Object.Destroy(this);
	}
}
