/*
 * The car's damage effects: smoke (effect 1), fire (effect 2) and the explosion, objects of the
 * level that start hidden and are shown as LevelCore's health falls.
 */
using UnityEngine;

public class ParticleEngine : MonoBehaviour
{
	private static ParticleEngine INSTANCE;

	public GameObject effect1;
	public GameObject effect2;
	public GameObject explosion;

	void Awake()
	{
		INSTANCE = this;
	}

	private static void Enable(GameObject effect)
	{
		if (INSTANCE && effect && !effect.activeSelf)
		{
			effect.SetActive(true);
			Debug.Log("Effect " + effect.name);
		}
	}

	public static void EnableEffect1()
	{
		if (INSTANCE) Enable(INSTANCE.effect1);
	}

	public static void EnableEffect2()
	{
		if (INSTANCE) Enable(INSTANCE.effect2);
	}

	public static void ExplodeCar()
	{
		if (INSTANCE) Enable(INSTANCE.explosion);
	}
}
