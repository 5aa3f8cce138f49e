/*
 * Counts arrivals of objects named "Cargo" and turns off their Cargo component. On the third
 * arrival it shows the end of the level after 1.5 seconds.
 */
using System.Collections;
using UnityEngine;

public class DumpSpot : MonoBehaviour
{
	private int counter;

	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "Cargo")
		{
			Cargo cargo = other.gameObject.GetComponent<Cargo>();
			cargo.Deactive();
			counter++;
			// The test is an exact match, so the coroutine starts only once, even if a fourth
			// object arrives. The same object entering twice counts twice.
			if (counter == 3)
			{
				StartCoroutine(ShowEndLevel(1.5f));
			}
		}
	}

	private IEnumerator ShowEndLevel(float duration)
	{
		yield return new WaitForSeconds(duration);
		LevelCore.ShowEndLevel();
	}
}
