// The host's part of each scene: it creates the objects that the scripts look up by name, tag and
// component, and adds the scripts that the scene's jobs use, as the scene would hold them.
// It holds no game logic.
using System;
using System.Linq;
using UnityEngine;

namespace Example
{
	/// <summary>
	/// Each scene is made of plain GameObjects placed by world position, with scripts wired through
	/// their public fields. Objects passed to Engine.Prefab serve as the prefabs the scripts use.
	/// </summary>
	public static class SceneBuilder
	{
		/// <summary>
		/// The parent is set before the position, and position is in world space, so a child's x, y
		/// and z are world coordinates, not offsets from its parent.
		/// </summary>
		static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
		{
			GameObject go = new GameObject(name);
			if (parent != null) go.transform.parent = parent.transform;
			go.transform.position = new Vector3(x, y, z);
			return go;
		}

		/// <summary>
		/// An existing component of type T is reused, so calling With twice on one object leaves
		/// one component. Only a newly added component gets placeholder art.
		/// </summary>
		static T With<T>(GameObject go) where T : Component { return go.GetComponent<T>() ?? Art(go.AddComponent<T>()); }

		/// <summary>The scene's art: each texture field left empty gets a blank placeholder named after the field.</summary>
		static T Art<T>(T c) where T : Component
		{
			// GetFields finds public fields only. A null Texture field such as
			// HUD_Gearbox.driveTexture gets a Texture2D named driveTexture, while fields that are
			// already set are kept.
			foreach (var f in c.GetType().GetFields())
				if (typeof(Texture).IsAssignableFrom(f.FieldType) && f.GetValue(c) == null) f.SetValue(c, new Texture2D { name = f.Name });
			return c;
		}

		/// <summary>Builds scene index: 0 start screen, 1 steering menu, 2 car menu, 3 level select, 4 and up a level.</summary>
		public static void Build(int index)
		{
			Camera main = With<Camera>(Obj("Main Camera"));
			switch (index)
			{
				case 0: StartScreen(); break;
				case 1: With<HUD_SteeringMenu>(Obj("SteeringMenu")); break;
				case 2: CarMenu(); break;
				case 3: With<HUD_LEVEL_SCREEN>(Obj("LevelScreen")); break;
				// Every scene gets a Main Camera; in a level it becomes the disabled Menu Camera,
				// since the level builds its own cameras under Cameras.
				default: main.name = "Menu Camera"; main.enabled = false; Level(); break;
			}
		}

		static void StartScreen()
		{
			GameObject core = Obj("Core");
			With<GameCore>(core);
			With<SoundClass>(core);
			// Core, holding GameCore and SoundClass, is registered as a prefab and handed to
			// HUD_StartScreen as corePrefab.
			Engine.Prefab(core);
			GameObject screen = Obj("StartScreen");
			With<HUD_StartScreen>(screen).corePrefab = core;
			With<PromoIcon>(Obj("Promo"));
		}

		static void CarMenu()
		{
			HUD_CarMenu menu = With<HUD_CarMenu>(Obj("CarMenu"));
			menu.platformObject = Obj("Platform");
			menu.car1 = CarModel("Car1", menu.platformObject);
			menu.car2 = CarModel("Car2", menu.platformObject);
			menu.car3 = CarModel("Car3", menu.platformObject);
			menu.blockMaterial = new Material { name = "block" };
			Galery galery = With<Galery>(Obj("Galery"));
			galery.carObj = Obj("GaleryCar");
			galery.carBodyObj = CarModel("GaleryCarBody", galery.carObj);
		}

		static GameObject CarModel(string name, GameObject parent)
		{
			GameObject model = Obj(name, parent);
			With<MeshRenderer>(model);
			With<CarRotate>(model);
			return model;
		}

		static void Level()
		{
			GameObject level = Obj("Level");
			GameObject coreObj = Obj("LevelCore", level);
			With<HUDFPS>(coreObj);
			LevelCore core = With<LevelCore>(coreObj);

			GameObject hud = Obj("HUD");
			// One HUD object carries all thirteen HUD scripts. They are added with
			// AddComponent(Type), so Art is called directly rather than through With.
			foreach (Type t in new[] { typeof(HUD_SteerWheel), typeof(HUD_AxisTouch), typeof(HUD_Accelerate), typeof(HUD_Brake), typeof(HUD_CamSwitch),
				typeof(HUD_Gearbox), typeof(HUD_EndLevel), typeof(HUD_Failed), typeof(HUD_Pause), typeof(HUD_SettingsMenu), typeof(HUD_Clock),
				typeof(HUD_HealthBar), typeof(HUD_CheckPointBar) })
				Art(hud.AddComponent(t));
			hud.GetComponent<HUD_SettingsMenu>().visible = true; // the scene shows the menu button from the start
			core.HUD = hud;

			core.player = Player("Player", "Car");
			// The player and the prefab are built alike, but the prefab's root and car are named
			// PlayerWithCargo and PlayerCar, so name lookups of Player and Car cannot match the
			// prefab copy.
			core.playerPrefab = Engine.Prefab(Player("PlayerWithCargo", "PlayerCar"));

			GameObject cameras = Obj("Cameras");
			Camera camera1 = With<Camera>(Obj("Camera1", cameras));
			// All three cameras aim at the same transform, the Car under Player: Camera2 and
			// Camera3 copy the target set on Camera1.
			With<SmoothFollow>(camera1.gameObject).target = core.player.transform.Find("Car");
			Camera camera2 = With<Camera>(Obj("Camera2", cameras));
			With<ZoomCam>(camera2.gameObject).target = camera1.GetComponent<SmoothFollow>().target;
			Camera camera3 = With<Camera>(Obj("Camera3", cameras));
			With<TopCamera>(camera3.gameObject).target = camera1.GetComponent<SmoothFollow>().target;
			With<PIP>(Obj("RearView", cameras));
			core.camera = camera1;
			HUD_CamSwitch camSwitch = hud.GetComponent<HUD_CamSwitch>();
			camSwitch.camera1 = camera1; camSwitch.camera2 = camera2; camSwitch.camera3 = camera3;

			// The finish sits 200 along z, and MetaPoint is given the live Car to watch.
			GameObject meta = Obj("Meta", null, 0, 0, 200);
			With<BoxCollider>(meta);
			With<MetaPoint>(meta).car = core.player.transform.Find("Car").gameObject;
			core.metaObject = meta;

			// Missions and Hazards look up Cameras/Camera1, HUD and Player by name, so they must
			// run after those objects are built above.
			Missions(core.player.transform.Find("Car").gameObject);
			Cargo(core);
			Hazards();
			ParticleEngine particles = With<ParticleEngine>(Obj("Particles"));
			// The effects start inactive, and ParticleEngine switches on only ones that are not
			// yet active, so each is logged once.
			particles.effect1 = Hidden("Smoke", particles.gameObject);
			particles.effect2 = Hidden("Fire", particles.gameObject);
			particles.explosion = Hidden("Explosion", particles.gameObject);
		}

		static GameObject Hidden(string name, GameObject parent)
		{
			GameObject go = Obj(name, parent);
			go.SetActive(false);
			return go;
		}

		/// <summary>The player's truck: Car with its wheel colliders, the body colliders that hazards test by name, and the top on its hinge.</summary>
		static GameObject Player(string name, string carName)
		{
			GameObject root = Obj(name);
			GameObject car = Obj(carName, root);
			With<Rigidbody>(car);
			With<BoxCollider>(car);
			GameObject top = Obj("Top", car);
			With<HingeJoint>(top);
			Car script = With<Car>(car);
			script.topGameObject = top;
			script.GearRatio = new[] { 4.3f, 2.5f, 1.7f, 1.2f };
			script.FrontLeftWheel = With<WheelCollider>(Obj("FrontLeftWheelCollider", car));
			script.FrontRightWheel = With<WheelCollider>(Obj("FrontRightWheelCollider", car));
			With<WheelCollider>(Obj("BackleftWheelCollider", car));
			With<WheelCollider>(Obj("BackRightWheelCollider", car));
			foreach (string part in new[] { "Mesh_001", "CarBottom", "CarMask", "CarLeft", "CarRight" }) With<BoxCollider>(Obj(part, car));
			With<CarSteeringWheel>(Obj("SteeringWheel", car));
			With<CarDetector>(car);
			Obj("PlayerHook", car, 0, 0, -4);
			return root;
		}

		/// <summary>The route: a compass over a waypoint circuit, checkpoints and the mission checkpoints of each kind.</summary>
		static void Missions(GameObject car)
		{
			GameObject waypoints = Obj("Waypoints");
			GameObject compassObj = Obj("Compass", GameObject.Find("Cameras/Camera1"));
			Obj("Arrow", compassObj);
			Compass compass = With<Compass>(Obj("CompassArrow", compassObj));
			compass.cam = GameObject.Find("Cameras/Camera1").GetComponent<Camera>();
			compass.waypointArray = new GameObject[36];
			for (int r = 0; r < compass.waypointArray.Length; r++)
			{
				// A route of three points a level; routes 2 to 22 are longer, as the time trial joins their 85 even points.
				GameObject route = Obj("Route" + r, waypoints);
				With<WaypointCircuit>(route);
				// Routes 0, 1 and 23 to 35 get 3 waypoints, routes 2 to 21 get 7, and route 22
				// gets 9. The points lie 50 apart along z from 50, so a 3-point route ends at 150.
				int count = r < 2 || r > 22 ? 3 : r < 22 ? 7 : 9;
				for (int i = 0; i < count; i++) With<MeshRenderer>(Obj("Waypoint" + i, route, 0, 0, 50 * (i + 1)));
				compass.waypointArray[r] = route;
			}
			compass.checkpoint_prefab = PointPrefab("Checkpoint");
			compass.meta_prefab = PointPrefab("Finish");
			// The car passes a super checkpoint by waiting at it, as at a mission point.
			compass.super_checkpoint_prefab = Engine.Prefab(MissionPoint<CheckPointPlus>("SuperCheckpoint", car, compass, 0).gameObject);
			compass.medicalSuperPointId = new int[36];
			// Every one of the 36 entries names point 2 as the medical super point.
			for (int i = 0; i < compass.medicalSuperPointId.Length; i++) compass.medicalSuperPointId[i] = 2;
			// One hidden tent and one hidden spot are shared: all 36 entries of each array point
			// at the same transform.
			compass.medicalTentPosition = Enumerable.Repeat(Hidden("MedicalTent", compassObj).transform, 36).ToArray();
			compass.medicopterPosition = Enumerable.Repeat(Hidden("MedicopterSpot", compassObj).transform, 36).ToArray();
			GameObject.Find("HUD").GetComponent<HUD_CamSwitch>().compass = compassObj;

			GameObject checkpoint = Obj("CheckPoint", null, 0, 0, 100);
			With<MeshRenderer>(checkpoint); With<CheckPoint>(checkpoint);
			// The mission points stand in a row at z 20, x 10 to 60 in steps of 10; the plain
			// CheckPoint above sits at z 100.
			MissionPoint<CheckPointPlus>("CheckPointPlus", car, compass, 10);
			CheckPointPlusTaxi taxi = MissionPoint<CheckPointPlusTaxi>("Taxi", car, compass, 20);
			taxi.client1 = Obj("Client1", taxi.gameObject); taxi.client2 = Obj("Client2", taxi.gameObject);
			CheckPointPlusFarm farm = MissionPoint<CheckPointPlusFarm>("Farm", car, compass, 30);
			// The farm and winter barrels and CarSand are children of the car, as cargo it
			// carries. The mine's Sand and the taxi clients belong to their points.
			farm.barrel1 = Obj("FarmBarrel1", car); farm.barrel2 = Obj("FarmBarrel2", car); farm.barrel3 = Obj("FarmBarrel3", car);
			farm.barrel4 = Obj("FarmBarrel4", car); farm.barrel5 = Obj("FarmBarrel5", car); farm.barrel6 = Obj("FarmBarrel6", car);
			CheckPointPlusMining mining = MissionPoint<CheckPointPlusMining>("Mining", car, compass, 40);
			mining.sand = Obj("Sand", mining.gameObject); mining.carSand = Obj("CarSand", car);
			CheckPointPlusWinter winter = MissionPoint<CheckPointPlusWinter>("Winter", car, compass, 50);
			winter.barrel1 = Obj("WinterBarrel1", car); winter.barrel2 = Obj("WinterBarrel2", car); winter.barrel3 = Obj("WinterBarrel3", car); winter.barrel4 = Obj("WinterBarrel4", car);
			CheckPointPlusAnimalRescue rescue = MissionPoint<CheckPointPlusAnimalRescue>("AnimalRescue", car, compass, 60);
			rescue.death = Obj("AnimalDeath", rescue.gameObject); rescue.idle = Obj("AnimalIdle", rescue.gameObject);
		}

		static GameObject PointPrefab(string name)
		{
			GameObject point = Obj(name);
			With<BoxCollider>(point);
			With<MeshRenderer>(Obj(name + "Mesh", point));
			return Engine.Prefab(point);
		}

		static T MissionPoint<T>(string name, GameObject car, Compass compass, float x) where T : MonoBehaviour
		{
			GameObject point = Obj(name, null, x, 0, 20);
			With<BoxCollider>(point);
			T script = With<T>(point);
			// The fields car, compass and tube are set through dynamic, so they are bound by name
			// at run time. A T lacking any of them throws a RuntimeBinderException while the level
			// is built.
			dynamic mission = script;
			mission.car = car; mission.compass = compass; mission.tube = Obj(name + "Tube", point);
			return script;
		}

		/// <summary>Cargo: the conveyor with its checkpoints, a dump spot, cargo, barrels, boxes, the ghost trailer with its dock button, a wagon and a top.</summary>
		static void Cargo(LevelCore core)
		{
			GameObject conveyorObj = Obj("Conveyor", null, 30, 0, 0);
			Conveyor conveyor = With<Conveyor>(conveyorObj);
			With<HUD_Dump>(conveyorObj);
			With<Camera>(Obj("ConveyorCamera", conveyorObj)).enabled = false;
			// The conveyor's truck is the first Car script under the player, which is the live
			// truck.
			conveyor.truck = core.player.GetComponentInChildren<Car>();
			GameObject cargoPrefab = Obj("CargoPrefab"); With<Rigidbody>(cargoPrefab); With<BoxCollider>(cargoPrefab);
			conveyor.cargoPrefab = Engine.Prefab(cargoPrefab);
			GameObject car = conveyor.truck.gameObject;
			// Obj sets world positions, so frontCheckPoint and backCheckPoint sit at x 30 with the
			// conveyor, 4 apart on z like the truck's pair at x 0.
			conveyor.truckFrontCheckPoint = Obj("truckFrontCheckPoint", car, 0, 0, 0);
			conveyor.truckBackCheckPoint = Obj("truckBackCheckPoint", car, 0, 0, -4);
			conveyor.frontCheckPoint = Obj("frontCheckPoint", conveyorObj, 30, 0, 0);
			conveyor.backCheckPoint = Obj("backCheckPoint", conveyorObj, 30, 0, -4);
			// This CheckPoint shares its name with the route checkpoint; the path
			// Player/Car/CheckPoint reaches this one, which ConveyorCheckpoint links to the
			// conveyor.
			GameObject cargoCheck = Obj("CheckPoint", car, 0, 1, -2);
			With<BoxCollider>(cargoCheck);
			With<ConveyorCheckpoint>(cargoCheck).conveyor = conveyor;
			// Truck has a child also named Truck, holding truck_top; the path
			// Truck/Truck/truck_top tells them apart.
			GameObject truck = Obj("Truck"); GameObject truckBody = Obj("Truck", truck); Obj("truck_top", truckBody);

			With<DumpSpot>(Obj("DumpSpot", null, 60, 0, 0));
			With<Cargo>(Obj("CargoBox", null, 0, 1, -2));
			With<Barrel>(Obj("Barrel", null, 5, 0, 5)).explodePrefab = Engine.Prefab(Obj("BarrelExplosion"));
			BarrelCargo barrels = With<BarrelCargo>(Obj("BarrelCargo"));
			barrels.barrel1 = Obj("Barrel1", barrels.gameObject); barrels.barrel2 = Obj("Barrel2", barrels.gameObject);
			barrels.barrel3 = Obj("Barrel3", barrels.gameObject); barrels.barrel4 = Obj("Barrel4", barrels.gameObject);
			With<FarmBox>(Obj("FarmBox", null, 8, 0, 8));
			FarmCargo farmCargo = With<FarmCargo>(Obj("FarmCargo"));
			// Unlike the Farm mission's barrels, the FarmCargo pieces are held: kinematic, without
			// gravity, with trigger colliders.
			farmCargo.barrel1 = Piece("FarmCargo1", farmCargo.gameObject); farmCargo.barrel2 = Piece("FarmCargo2", farmCargo.gameObject);
			farmCargo.barrel3 = Piece("FarmCargo3", farmCargo.gameObject); farmCargo.barrel4 = Piece("FarmCargo4", farmCargo.gameObject);
			farmCargo.barrel5 = Piece("FarmCargo5", farmCargo.gameObject); farmCargo.barrel6 = Piece("FarmCargo6", farmCargo.gameObject);

			GameObject ghost = Obj("Ghost", null, 0, 0, 40);
			Ghost ghostScript = With<Ghost>(ghost);
			With<HUD_Dock>(ghost);
			// The hook is 4 before the Ghost's z of 40, just as PlayerHook is 4 behind the car.
			ghostScript.ghostHook = Obj("GhostHook", ghost, 0, 0, 36);
			ghostScript.playerHook = core.player.transform.Find("Car/PlayerHook").gameObject;
			With<Wagon>(Obj("Wagon", null, 0, 0, -8));
			With<TopTruck>(Obj("TopTruck", null, 0, 2, 0));
			With<Detector>(Obj("Detector", null, 0, 0, 12));
		}

		/// <summary>A piece of cargo as it sits on the truck: held (kinematic, no gravity), with a trigger collider.</summary>
		static GameObject Piece(string name, GameObject parent)
		{
			GameObject piece = Obj(name, parent);
			Rigidbody body = With<Rigidbody>(piece);
			body.isKinematic = true; body.useGravity = false;
			With<BoxCollider>(piece).isTrigger = true;
			return piece;
		}

		/// <summary>A parked car whose model CarAutoChange picks by carId: two models, each a body and four wheels.</summary>
		static void ParkedCar()
		{
			CarAutoChange change = With<CarAutoChange>(Obj("ParkedCar", null, 20, 0, -20));
			change.carId = 1;
			// Fields are found by built names: wheel1 to wheel4, car1 and car2, carBody1 and
			// carBody2, and car1Wheel1 to car2Wheel4. A name CarAutoChange lacks makes GetField
			// return null, and the SetValue call on it throws.
			for (int w = 1; w <= 4; w++) typeof(CarAutoChange).GetField("wheel" + w).SetValue(change, With<Wheel>(Obj("Wheel" + w, change.gameObject)));
			for (int m = 1; m <= 2; m++)
			{
				GameObject model = Obj("Model" + m, change.gameObject);
				typeof(CarAutoChange).GetField("car" + m).SetValue(change, model);
				typeof(CarAutoChange).GetField("carBody" + m).SetValue(change, With<MeshRenderer>(Obj("Body" + m, model)).gameObject);
				for (int w = 1; w <= 4; w++) typeof(CarAutoChange).GetField("car" + m + "Wheel" + w).SetValue(change, Obj("Model" + m + "Wheel" + w, model));
			}
		}

		static void Hazards()
		{
			ParkedCar();
			With<Tiger>(Obj("Tiger", null, -20, 0, 20));
			With<landmine>(Obj("Landmine", null, -30, 0, 30)).explodeObj = Engine.Prefab(Obj("MineExplosion"));
			With<Live>(Obj("Live", null, -10, 0, 10));
			// StartPoint gets the player's root, found by name, so the level's player must already
			// exist.
			With<StartPoint>(Obj("StartPoint")).car = GameObject.Find("Player");
			GameObject lights = Obj("TractorLights"); With<MeshRenderer>(lights); With<TractorLights>(lights);
			With<MC_AutoRotate>(Obj("AutoRotate")).rotation = new Vector3(0, 90, 0);
			// The rotor is a separate top-level object, not a child of Medicopter.
			With<Medicopter>(Obj("Medicopter")).rotor = Obj("Rotor");
			GameObject ragdoll = Obj("Ragdoll", null, -40, 0, 0);
			StairDismount dismount = With<StairDismount>(ragdoll);
			GameObject popup = Obj("ScoreText"); With<TextMesh>(popup); With<ScoreTextScript>(popup);
			// The score popup, with its TextMesh, is registered as a prefab and kept as the
			// dismount's template.
			dismount.scoreTextTemplate = Engine.Prefab(popup);
			With<Animator>(ragdoll);
			With<RagdollScript>(ragdoll);
			foreach (string part in new[] { "Head", "Body" })
			{
				GameObject bone = Obj(part, ragdoll);
				With<Rigidbody>(bone);
				// Each bone's part script points at the same StairDismount, which holds the
				// ragdoll's score.
				With<RagdollPartScript>(bone).mainScript = dismount;
			}
		}
	}
}
