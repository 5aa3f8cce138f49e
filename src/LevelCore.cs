/*
 * Runs one level and exposes static entry points that forward to the INSTANCE set in Start, so
 * none of them may be called before Start. Start resets the shared static state and wires up the
 * HUD, the cameras and a paused LevelClock. Pause, end and failure screens hide the driving HUD
 * and stop the car, which is looked up by the object name "Car". Health is a static 0..1 value
 * lowered by ChangeHealt and drained each physics step below 0.3, and reaching zero fails the
 * level.
 */
using System.Collections;
using UnityEngine;

public class LevelCore : LevelSettings {

	public static LevelCore INSTANCE;

	public GameObject HUD;

	public GameObject player;
	private GameObject playerWithoutCargo;
	public GameObject playerPrefab;
	public Camera camera;
	public Camera conveyorCamera;
	private GameObject ghostObject;
	private int live = 3;
	public GameObject metaObject;
	private MetaPoint meta;
	/// <summary>
	/// Static health shared with other scripts; Start sets it back to 1, and reaching 0 fails the
	/// level.
	/// </summary>
	public static float HEALTH = 1.0f;
	public static float SPEED = 1.0f;

	//Cameras
	private SmoothFollow camType1;
	private ZoomCam camType2;
	private TopCamera camType3;

	//HUD
	private HUD_SteerWheel hudSteerWheel;
	private HUD_Accelerate hudAccelerate;
	private HUD_Brake hudBreake;
	private HUD_CamSwitch hudCam;
	private HUD_Gearbox hudGearbox;
	private HUD_EndLevel hudEndLevel;
	private HUD_Failed hudFailedLevel;
	private HUD_Pause hudPause;
	private HUD_SettingsMenu hudSettings;
	private HUD_Clock hudClock;
	private HUD_Live hudLive;
	private HUD_HealthBar hudHealth;

	private LevelClock clock;

	private SceneFadeInOut cameraFade; //FADE

	/// <summary>
	/// These statics outlive the scene object, so Start resets each of them when a level loads.
	/// </summary>
	private static bool cargoIsConnected = false;

	private bool levelEnd = false;
	private bool levelFailed = false;

	public static bool PAUSE = false;

	private static bool CLOCK_ACTIVE = false;

	private static Vector3 CHECKPOINT_POSITION = new Vector3(0.0f,0.0f,0.0f);
	private static Vector3 CHECKPOINT_ROTATION = new Vector3(0.0f,0.0f,0.0f);

	/// <summary>
	/// The static resets must come before the checkpoint check below, and the HUD lookups before
	/// the camera scripts and SetGear, which read hudCam and hudGearbox.
	/// </summary>
	void Start () {
		INSTANCE = this;
		Car.GEAR_ID = 1;
		HEALTH = 1.0f;
		cargoIsConnected = false;
		CHECKPOINT_POSITION = new Vector3(0.0f,0.0f,0.0f);
		CHECKPOINT_ROTATION = new Vector3(0.0f,0.0f,0.0f);

		// In the editor, with the active level still -1, the level is taken from the scene build
		// index minus 2, so scene 5 becomes level 3.
		if(Application.isEditor && Settings.GetActiveLevel() == -1) {
			Settings.SetActiveLevel(Application.loadedLevel-2);
		}

		if(GameObject.Find("Conveyor/ConveyorCamera")) {
			conveyorCamera = GameObject.Find("Conveyor/ConveyorCamera").GetComponent<Camera>();
		}

		Settings.init();
		CLOCK_ACTIVE = false;
		GameSettings.LANDMINE_EXPLODE = false;
		GameSettings.INJURED_GRUNTS = false;

		Time.timeScale = 1.0f;
		SoundClass.StartEngine();

		playerWithoutCargo = player;
		Car carScript = player.GetComponentInChildren(typeof(Car)) as Car;
		// The checkpoint was just zeroed, so this adopts the car's start pose whenever a Car is
		// found; respawns use it until SetCheckPoint moves it.
		if(CHECKPOINT_POSITION == Vector3.zero && carScript) {
			CHECKPOINT_POSITION = carScript.startPosition;
			CHECKPOINT_ROTATION = carScript.startRotation;
		}

		cameraFade = gameObject.transform.parent.gameObject.AddComponent<SceneFadeInOut>(); //FADE
		Destroy(gameObject.GetComponent<HUDFPS>());
		if(metaObject) {
			meta = metaObject.GetComponent("MetaPoint") as MetaPoint;
		}
		
		hudSteerWheel = HUD.GetComponent("HUD_SteerWheel") as HUD_SteerWheel;
		hudAccelerate = HUD.GetComponent("HUD_Accelerate") as HUD_Accelerate;
		hudBreake = HUD.GetComponent("HUD_Brake") as HUD_Brake;
		hudCam = HUD.GetComponent("HUD_CamSwitch") as HUD_CamSwitch;
		hudGearbox = HUD.GetComponent("HUD_Gearbox") as HUD_Gearbox;
		hudEndLevel = HUD.GetComponent("HUD_EndLevel") as HUD_EndLevel;
		hudFailedLevel = HUD.GetComponent("HUD_Failed") as HUD_Failed;
		hudPause = HUD.GetComponent("HUD_Pause") as HUD_Pause;
		hudSettings = HUD.GetComponent("HUD_SettingsMenu") as HUD_SettingsMenu;
		hudClock = HUD.GetComponent("HUD_Clock") as HUD_Clock;
		hudHealth = HUD.GetComponent("HUD_HealthBar") as HUD_HealthBar;
		hudLive = HUD.AddComponent<HUD_Live>();
		camType1 = hudCam.camera1.GetComponent<SmoothFollow>();
		camType2 = hudCam.camera2.GetComponent<ZoomCam>();
		camType3 = hudCam.camera3.GetComponent<TopCamera>();

		// The clock and PAUSE start set; only StartClock first lets time run.
		clock = gameObject.AddComponent("LevelClock") as LevelClock;
		clock.pause = true;
		PAUSE = true;
	
		SetGear(hudGearbox.getGear());
    }

	IEnumerator EndTimeTest() {
		yield return new WaitForSeconds(1.5f);
		ShowEndLevel();
	}
	
	void Update () {
	}

	void FixedUpdate() {
		ChangeHealtClock();
	}
	
	public static void ShowEndLevel() {
		INSTANCE.ShowEndScreen();
	} 
	public static void ShowFailedLevel(Vector3 collisionPoint) {
		INSTANCE.ShowFailedScreen(collisionPoint);
	}
	
	/// <summary>
	/// Toggles the pause screen according to whether the pause HUD is currently visible.
	/// </summary>
	public static void ShowPause() {
		if(!INSTANCE.hudPause.visible) {
			INSTANCE.ShowPauseScreen();
		} else {
			INSTANCE.HidePauseScreen();
		}
	}
	public static void Pause() {
		INSTANCE.PauseLevel();
	}
	public static void Return() {
		INSTANCE.ReturnLevel();
	}
	public static void HidePause() {
		INSTANCE.ReturnLevel();
	}
	
	/// <summary>
	/// The two flags make this one-shot. MetaPoint calls it every physics step while the car stays
	/// at the goal, and a failed level can never become a completed one.
	/// </summary>
	private void ShowEndScreen() {
		if(levelFailed) return;
		if(levelEnd) return;
		PauseLevel();
		levelEnd = true;
		
		hudSteerWheel.visible = false;
		hudAccelerate.visible = false;
		hudBreake.visible = false;
		hudCam.visible = false;
		hudGearbox.visible = false;
		hudClock.visible = false;
		hudLive.visible = false;
		hudSettings.visible = false;
		hudHealth.visible = false;

		
		hudEndLevel.Show();
		
		SoundClass.StopEngine();

		GA.API.Design.NewEvent("Level Complete "+Settings.GetActiveLevel()+": ", LevelClock.GetTime());

	}

	public static bool IsScreenDisplay() {
		if(INSTANCE.levelEnd) return true;
		if(INSTANCE.levelFailed) return true;
		return false;
	}

	/// <summary>
	/// Marks the failure at once so repeat calls return early, hides the driving HUD, pauses, and
	/// shows the failure HUD after a delay; collisionPoint is not used.
	/// </summary>
	private void ShowFailedScreen(Vector3 collisionPoint) {
		if(levelFailed) return;
		if(levelEnd) return;
		if(levelFailed) return;
		levelFailed = true;
		if(!GameSettings.INJURED_GRUNTS) {
			SoundClass.PlayCrash();
		}
		
		GooglePlay.IncrementFailedLevelAchievement();

		hudSteerWheel.visible = false;
		hudAccelerate.visible = false;
		hudBreake.visible = false;
		hudCam.visible = false;
		hudGearbox.visible = false;
		hudClock.visible = false;
		hudLive.visible = false;
		hudSettings.visible = false;
		hudHealth.visible = false;
		
		Pause();
		
		SoundClass.StopEngine();
		
		StartCoroutine(DelayShowFailedScreen());
 	}

 	/// <summary>
 	/// With LANDMINE_EXPLODE and MEDICAL_CAR both set, PauseLevel leaves the car running, so this
 	/// waits 2 seconds and then pauses it; otherwise it waits 1.5 seconds.
 	/// </summary>
 	IEnumerator DelayShowFailedScreen() {
 		if(GameSettings.LANDMINE_EXPLODE && GameSettings.MEDICAL_CAR) {
 			yield return new WaitForSeconds(2.0f);
 			GameObject mainCarObj = GameObject.Find("Car");
			Car carScript = mainCarObj.GetComponent<Car>();
			carScript.Pause();
 		} else {
 			yield return new WaitForSeconds(1.5f);
 		}
		hudFailedLevel.Show(); 		
 	}
	
	private void HideFailedScreen() {
		hudFailedLevel.Hide();
		
		hudSteerWheel.visible = true;
		hudAccelerate.visible = true;
		hudBreake.visible = true;
		hudCam.visible = true;
		hudGearbox.visible = true;
		hudClock.visible = true;
		hudLive.visible = true;
		hudHealth.visible = true;
		
		Return();
	}
	
	private void ShowPauseScreen() {
		hudSteerWheel.visible = false;
		hudAccelerate.visible = false;
		hudBreake.visible = false;
		hudCam.visible = false;
		hudGearbox.visible = false;
		hudClock.visible = false;
		hudLive.visible = false;
		hudHealth.visible = false;
		
		hudPause.Show();
		
		Pause();
	}
	private void HidePauseScreen() {
		hudSteerWheel.visible = true;
		hudAccelerate.visible = true;
		hudBreake.visible = true;
		hudCam.visible = true;
		hudGearbox.visible = true;
		hudClock.visible = true;
		hudLive.visible = true;
		hudHealth.visible = true;
		
		hudPause.Hide();
		
		Return();
	}
	
	/// <summary>
	/// Freezes the clock and sets PAUSE; the car is paused here except in the
	/// landmine-with-medical-car case, which DelayShowFailedScreen handles later.
	/// </summary>
	private void PauseLevel() {
		clock.pause = true;
		PAUSE = true;
		if(GameSettings.LANDMINE_EXPLODE && GameSettings.MEDICAL_CAR) {
			
		} else {
			GameObject mainCarObj = GameObject.Find("Car");
			Car carScript = mainCarObj.GetComponent<Car>();
			carScript.Pause();
		}

	}
	/// <summary>
	/// The clock resumes only when LevelClock.GetTime() is above zero, so a level that has counted
	/// no time stays paused until StartClock; PAUSE and the car resume either way.
	/// </summary>
	private void ReturnLevel() {
		if(LevelClock.GetTime() > 0) {
			clock.pause = false;
		}
		PAUSE = false;
		GameObject mainCarObj = GameObject.Find("Car");
		Car carScript = mainCarObj.GetComponent<Car>();
		carScript.Resume();
	}
	
	private void PauseCargo() {
		Cargo[] scripts = FindObjectsOfType(typeof(Cargo)) as Cargo[];
		foreach(Cargo script in scripts) {
			script.Pause();
		}
	}
	
	private void ResumeCargo() {
		Cargo[] scripts = FindObjectsOfType(typeof(Cargo)) as Cargo[];
		foreach(Cargo script in scripts) {
			script.Resume();
		}
	}
	
	private void PauseWagon() {
		Wagon[] scripts = FindObjectsOfType(typeof(Wagon)) as Wagon[];
		foreach(Wagon script in scripts) {
			script.Pause();
		}
	}
	
	private void ResumeWagon() {
		Wagon[] scripts = FindObjectsOfType(typeof(Wagon)) as Wagon[];
		foreach(Wagon script in scripts) {
			script.Resume();
		}
	}

	/// <summary>
	/// Acts only on the first call per level, since Start resets CLOCK_ACTIVE.
	/// </summary>
	public static void StartClock() {
		if(CLOCK_ACTIVE) return;
		CLOCK_ACTIVE = true;
		INSTANCE.clock.pause = false;
		PAUSE = false;
	}
	
	/// <summary>
	/// Spawns playerPrefab at the ghost's pose and parks the old car 50 units below the origin,
	/// with its Car disabled and its rigidbody kinematic. The goal point and cameras are then
	/// retargeted to the new car. The ghost is kept so DelayResetPosition can reactivate it when
	/// the cargo is dropped.
	/// </summary>
	public static void ChangePlayer(GameObject ghost) {
		INSTANCE.ghostObject = ghost;
		GameObject newPlayer = Instantiate(INSTANCE.playerPrefab, ghost.transform.position,ghost.transform.rotation) as GameObject;
		
		Car script = INSTANCE.player.GetComponentInChildren(typeof(Car)) as Car;
			script.enabled = false;
			script.transform.position = new Vector3(0.0f,-50.0f,0.0f);
			INSTANCE.player.GetComponentInChildren<Rigidbody>().isKinematic = true;
		
		script = newPlayer.GetComponentInChildren(typeof(Car)) as Car;
			script.enabled = true;
			
		INSTANCE.player = newPlayer;
		INSTANCE.ChangeMetaCar(INSTANCE.player);
		INSTANCE.ChangeCameraTarget(INSTANCE.player);
		
		SoundClass.PlayConnect();
		cargoIsConnected = true;
	}
	
	private void ChangeCameraTarget(GameObject gameObject) {
		GameObject playerCar = getChildGameObject(gameObject,"PlayerCar");
		if(playerCar) {
			camType1.target = playerCar.transform;
			camType2.target = playerCar.transform;
			camType3.target = playerCar.transform;
		} else {
			camType1.target = gameObject.transform;
			camType2.target = gameObject.transform;
			camType3.target = gameObject.transform;
		}
	}
	private void ChangeMetaCar(GameObject gameObject) {
		GameObject playerCar = getChildGameObject(gameObject,"PlayerCar");
		if(!playerCar) playerCar = gameObject;
		if(meta) {
			meta.car = playerCar;
		}
	}
	
	/// <summary>
	/// Searches the object and all its descendants, the root included, and returns the first exact
	/// name match, or null if none matches.
	/// </summary>
	public static GameObject getChildGameObject(GameObject fromGameObject, string withName)
	{
		Component[] transforms = fromGameObject.GetComponentsInChildren(typeof(Transform));
		foreach (Transform t in transforms) if (t.gameObject.name == withName) return t.gameObject;
		return null;
	}

	public static void SetGear(int id) {
		Car.GEAR_ID = id;
	}

	public static void SetCheckPoint(Vector3 position, Vector3 rotation) {
		CHECKPOINT_POSITION = position;
		CHECKPOINT_ROTATION = rotation;
	}

	/// <summary>
	/// Half a second after starting, clears the failure flag and rebuilds the player at the
	/// checkpoint's x and z with the checkpoint rotation.
	/// </summary>
	IEnumerator DelayResetPosition() {
		yield return new WaitForSeconds(0.5f);

		levelFailed = false;
		
		// If cargo is attached but the checkpoint still equals the cargo-free car's start
		// position, this destroys the cargo car, reactivates the ghost and clears the flag. The
		// else branch below then restores the original car.
		if(cargoIsConnected && CHECKPOINT_POSITION == playerWithoutCargo.GetComponent<Car>().startPosition) {
			cargoIsConnected = false;
			Destroy(INSTANCE.player);
			if(ghostObject) {
				ghostObject.SetActive(true);
			}
		}
		
		GameObject newPlayer;
		// While cargo is still attached, a fresh prefab instance replaces the player and keeps the
		// prefab's own height when it is moved below.
		if(cargoIsConnected) {
			Destroy(INSTANCE.player);
			newPlayer = Instantiate(INSTANCE.playerPrefab) as GameObject;
		} else {
			newPlayer = playerWithoutCargo;
			// The original car goes to y -0.6 and becomes non-kinematic again, undoing
			// ChangePlayer's parking.
			newPlayer.transform.position = new Vector3(CHECKPOINT_POSITION.x,-0.6f,CHECKPOINT_POSITION.z);
				playerWithoutCargo.GetComponentInChildren<Rigidbody>().isKinematic = false;
		}
		

			Car carScript = newPlayer.GetComponentInChildren(typeof(Car)) as Car;
			carScript.enabled = true;

			INSTANCE.player = newPlayer;
			INSTANCE.ChangeMetaCar(INSTANCE.player);
			
			
			INSTANCE.ChangeCameraTarget(INSTANCE.player);

			carScript = player.GetComponentInChildren(typeof(Car)) as Car;
			player.transform.position = new Vector3(CHECKPOINT_POSITION.x, player.transform.position.y, CHECKPOINT_POSITION.z);
			player.transform.localEulerAngles = CHECKPOINT_ROTATION;


			camType1.FastShow();
			camType2.FastShow();
			camType3.FastShow();

			carScript = player.GetComponentInChildren(typeof(Car)) as Car;
			carScript.Resume();

			carScript.resetRingbody();
			Conveyor.Reset();

	}

	public static int getLive() {
		return INSTANCE.live;
	}

	public static void ActiveConveyorCamera() {
		INSTANCE.camera.enabled = false;
		INSTANCE.conveyorCamera.enabled = true;
	}

	public static void ActiveTruckCamera() {
		INSTANCE.camera.enabled = true;
		INSTANCE.conveyorCamera.enabled = false;
	}

	public static void OpenCloseTop() {
		Car script = INSTANCE.player.GetComponentInChildren(typeof(Car)) as Car;
		script.OpenCloseTop();
	}

	/// <summary>
	/// Impacts of 5 or less change nothing. Above half health the loss is damage/150, and at or
	/// below it damage/300. Damage 30 takes 1.0 to 0.8, or 0.4 to 0.3, which also enables the first
	/// effect. Exactly 10001 skips all effects and the explosion but still lowers health: 10001/150
	/// is about 66.7, so health ends at 0 and fails the level.
	/// </summary>
	public static void ChangeHealt(float demage) {

		if(HEALTH <= 0.0f) return;

		if(demage > 5.0f) {
			if(HEALTH > 0.5f) {
				HEALTH -= demage / 50.0f / 3.0f;
			} else {
				HEALTH -= demage / 100.0f / 3.0f;
			}
		}

		if(HEALTH <= 0.3f && demage != 10001.0f) {
			ParticleEngine.EnableEffect1();
		}
		if(HEALTH <= 0.15f && demage != 10001.0f) {
			ParticleEngine.EnableEffect2();
		}

		if(HEALTH <= 0.0f) {
			HEALTH = 0;
			if(demage != 10001.0f) {
				ParticleEngine.ExplodeCar();
			}
			INSTANCE.ShowFailedScreen(Vector3.zero);
		}
	}

	/// <summary>
	/// Drains 0.0001 per call while health is between 0 and 0.3 and the clock runs; from 0.29 it
	/// takes about 2900 physics steps to reach zero, which explodes the car and fails the level.
	/// </summary>
	public static void ChangeHealtClock() {

		if(HEALTH <= 0.0f) return;
		if(HEALTH >= 0.3f) return;
		if(INSTANCE.clock.pause) return;

		HEALTH -= 0.0001f;

		if(HEALTH <= 0.0f) {
			HEALTH = 0;

			ParticleEngine.ExplodeCar();

			
			INSTANCE.ShowFailedScreen(Vector3.zero);
		}
	}

}
