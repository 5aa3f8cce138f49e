/*
 * Lazily loads and caches the game's sound clips from Resources/Audio, with one static field and
 * one getter per clip. Each getter loads its clip on the first call, marks it with
 * DontDestroyOnLoad so it outlives scene changes, and afterwards returns the cached clip.
 * SoundClass fetches all twelve clips when it starts.
 */
using UnityEngine;

public class SoundAssets : MonoBehaviour {
	
	private static AudioClip engineStart;
	private static AudioClip engineIdle;
	private static AudioClip crash;
	private static AudioClip connect;
	private static AudioClip gear;
	private static AudioClip star;
	private static AudioClip newRec;
	private static AudioClip click;
	private static AudioClip lion;
	private static AudioClip lion1;
	private static AudioClip clientCrash;
	private static AudioClip carDoorClose;
	
	public static AudioClip getEngineStart() {
		
		
		// Unity's object truth test is false both for null and for a destroyed clip, so either
		// case triggers a fresh load.
		if(!engineStart)
		{
			// The path is relative to a Resources folder and has no extension; if nothing loadable
			// as an AudioClip is found there, the cast yields null.
			engineStart=Resources.Load("Audio/engine_start") as AudioClip;
			GameObject.DontDestroyOnLoad(engineStart);
		}
		return engineStart;
	}
	
	public static AudioClip getEngineIdle() {
	
		if(!engineIdle)
		{
			engineIdle=Resources.Load("Audio/engine_idle_2") as AudioClip;
			GameObject.DontDestroyOnLoad(engineIdle);
		}
		return engineIdle;
	}
	
	public static AudioClip getCrash() {
		
		if(!crash)
		{
			crash=Resources.Load("Audio/crash1") as AudioClip;
			GameObject.DontDestroyOnLoad(crash);
		}
		return crash;
	}
	
	public static AudioClip getConnect() {
		
		if(!connect)
		{
			connect=Resources.Load("Audio/connect") as AudioClip;
			GameObject.DontDestroyOnLoad(connect);
			
		}
		return connect;
	}
	
	public static AudioClip getGear() {
		
		if(!gear)
		{
			gear=Resources.Load("Audio/gear") as AudioClip;
			GameObject.DontDestroyOnLoad(gear);
		}
		return gear;
	}
	
	public static AudioClip getStar() {
		
		if(!star)
		{
			star=Resources.Load("Audio/star") as AudioClip;
			GameObject.DontDestroyOnLoad(star);
		}
		return star;
	}
	
	public static AudioClip getNewRec() {
		
		if(!newRec)
		{
			newRec=Resources.Load("Audio/new_rec") as AudioClip;
			GameObject.DontDestroyOnLoad(newRec);
		}
		return newRec;
	}

	public static AudioClip getClick() {
		
		if(!click)
		{
			click=Resources.Load("Audio/click") as AudioClip;
			GameObject.DontDestroyOnLoad(click);
		}
		return click;
	}

	public static AudioClip getLion() {
		
		if(!lion)
		{
			lion=Resources.Load("Audio/lion") as AudioClip;
			GameObject.DontDestroyOnLoad(lion);
		}
		return lion;
	}

	public static AudioClip getLion1() {
		
		if(!lion1)
		{
			lion1=Resources.Load("Audio/lion1") as AudioClip;
			GameObject.DontDestroyOnLoad(lion1);
		}
		return lion1;
	}

	public static AudioClip getClientCrash() {
		
		if(!clientCrash)
		{
			// The client crash sound is loaded from crash2, separate from the crash1 clip used by
			// getCrash.
			clientCrash=Resources.Load("Audio/crash2") as AudioClip;
			GameObject.DontDestroyOnLoad(clientCrash);
		}
		return clientCrash;
	}
	
	public static AudioClip getCarDoorClose() {
		
		if(!carDoorClose)
		{
			carDoorClose=Resources.Load("Audio/carDoorClose") as AudioClip;
			GameObject.DontDestroyOnLoad(carDoorClose);
		}
		return carDoorClose;
	}
	
	
}
