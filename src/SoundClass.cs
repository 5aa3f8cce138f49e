/*
 * Gives the game one place to play sounds through static calls. Start stores the component in
 * INSTANCE, adds twelve AudioSources to its own GameObject and fills each with a clip from
 * SoundAssets. Every static method returns at once while INSTANCE is missing, so sound calls made
 * before Start runs, or in a scene without this component, are silently dropped.
 */
using UnityEngine;

public class SoundClass : MonoBehaviour {
	
	public AudioSource engineStart;
	public AudioSource engineIdle;
	public AudioSource crash;
	public AudioSource connect;
	public AudioSource gear;
	public AudioSource star;
	public AudioSource newRec;
	public AudioSource click;
	public AudioSource lion;
	public AudioSource lion1;
	public AudioSource clientCrash;
	public AudioSource carDoorClose;
	
	/// <summary>
	/// Set by whichever SoundClass ran Start last; Unity's null check also treats a destroyed
	/// instance as missing.
	/// </summary>
	public static SoundClass INSTANCE;

	// Use this for initialization
	public void  Start(){
		
		INSTANCE=this;
		
		// The public source fields are overwritten here, so any values assigned in the Inspector
		// are replaced.
		engineStart=gameObject.AddComponent<AudioSource>();
		engineStart.playOnAwake=false;
	    // At volume 0 this source is inaudible; StartEngine plays only engineIdle, which loops at
	    // half volume.
	    engineStart.volume=0;
		engineIdle=gameObject.AddComponent<AudioSource>();
		engineIdle.playOnAwake=false;
		engineIdle.loop=true;
		engineIdle.volume=0.5f;
		
		engineStart.clip=SoundAssets.getEngineStart();
		engineIdle.clip=SoundAssets.getEngineIdle();
		
		crash=gameObject.AddComponent<AudioSource>();
		crash.playOnAwake=false;
		crash.volume=0.5f;
		crash.clip=SoundAssets.getCrash();

		connect=gameObject.AddComponent<AudioSource>();
		connect.playOnAwake=false;
		connect.volume=1;
		connect.clip=SoundAssets.getConnect();

		gear=gameObject.AddComponent<AudioSource>();
		gear.playOnAwake=false;
		gear.volume=1;
		gear.clip=SoundAssets.getGear();

		star=gameObject.AddComponent<AudioSource>();
		star.playOnAwake=false;
		star.volume=1;
		star.clip=SoundAssets.getStar();
		
		newRec=gameObject.AddComponent<AudioSource>();
		newRec.playOnAwake=false;
		newRec.volume=1;
		newRec.clip=SoundAssets.getNewRec();
		
		click=gameObject.AddComponent<AudioSource>();
		click.playOnAwake=false;
		click.volume=1;
		click.clip=SoundAssets.getClick();
		
		lion=gameObject.AddComponent<AudioSource>();
		lion.playOnAwake=false;
		lion.volume=1;
		lion.clip=SoundAssets.getLion();
		
		lion1=gameObject.AddComponent<AudioSource>();
		lion1.playOnAwake=false;
		lion1.volume=1;
		lion1.clip=SoundAssets.getLion1();
		
		clientCrash=gameObject.AddComponent<AudioSource>();
		clientCrash.playOnAwake=false;
		clientCrash.volume=1;
		clientCrash.clip=SoundAssets.getClientCrash();

		carDoorClose=gameObject.AddComponent<AudioSource>();
		carDoorClose.playOnAwake=false;
		carDoorClose.volume=1;
		carDoorClose.clip=SoundAssets.getCarDoorClose();


	}
	
	public static void SetEnginePitch(float pitch){
		
		if(!INSTANCE)
		{
			return;
		}
		
		// Input is clamped to 0..1 and mapped to 1+0.075*pitch, so 0.5 gives 1.0375 and the idle
		// pitch stays within 1..1.075.
		if(pitch<0)
		{
			pitch=0;
		}
		
		if(pitch>1)
		{
			pitch=1;
		}
  		
  		if(INSTANCE.engineIdle)
  			{
  			INSTANCE.engineIdle.pitch=1+0.075f*pitch;
  			}
	}
	
	public static void StartEngine(){
		
		if(!INSTANCE)
		{
			return;
		}
		
		INSTANCE.engineIdle.Play();
	}
	
	public static void StopEngine(){
		
		if(!INSTANCE)
		{
			return;
		}
		
		// Stops both engine sources, unlike PauseEngine, which touches only engineIdle.
		INSTANCE.engineStart.Stop();
		INSTANCE.engineIdle.Stop();
	}
	
	public static void PauseEngine(){
		
		if(!INSTANCE)
		{
			return;
		}
		
		INSTANCE.engineIdle.Pause();
	}
	
	/// <summary>
	/// Makes the same call as StartEngine.
	/// </summary>
	public static void ResumeEngine(){
		
		if(!INSTANCE)
		{
			return;
		}
		
		INSTANCE.engineIdle.Play();
	}
	
	public static void PlayCrash(){
		if(!INSTANCE)
		{
			return;
		}
		INSTANCE.crash.Play();
	}
	
	public static void PlayConnect(){
		if(!INSTANCE)
		{
			return;
		}
		
		INSTANCE.connect.Play();
	}
	
	public static void PlayGear(){
		if(!INSTANCE)
		{
			return;
		}
		
		INSTANCE.gear.Play();
	}
	
	public static void PlayStar(float pitch){
		if(!INSTANCE)
		{
			return;
		}
		// This pitch is not clamped: 0 plays at 1, and 2 plays at 1.2.
		INSTANCE.star.pitch=1+0.1f*pitch;
		INSTANCE.star.Play();
		
	}
	
	public static void PlayNewRec(){
		if(!INSTANCE)
		{
			return;
		}
		INSTANCE.newRec.Play();
	}
	
	public static void PlayClick(){
		if(!INSTANCE)
		{
			return;
		}
		INSTANCE.click.Play();
	}
	
	public static void PlayLion(){
		if(!INSTANCE)
		{
			return;
		}

		INSTANCE.lion.Play();
	}
	
	public static void PlayLion1(){
		if(!INSTANCE)
		{
			return;
		}

		INSTANCE.lion1.Play();
	}
	
	public static void PlayClientCrash(){
		if(!INSTANCE)
		{
			return;
		}
		INSTANCE.clientCrash.Play();
	}

	public static void PlayCarDoorClose(){
		if(!INSTANCE)
		{
			return;
		}
		INSTANCE.carDoorClose.Play();
	}
}
