/*
 * Unloads cargo from a truck onto a conveyor. CreateCargo spawns the cargo once, and ResetCargo
 * puts it on the truck when the conveyor starts active. While inactive, FixedUpdate waits until
 * both truck checkpoints stay within 0.8 units of their conveyor checkpoints for delayTarget
 * consecutive physics steps. It then pushes the cargo, blocks the car and switches camera. Each
 * CargoDetect call counts one arrival, and once all cargo is in, the HUD shows and the truck is
 * freed.
 */
using UnityEngine;

public class Conveyor : MonoBehaviour
{

	public GameObject truckFrontCheckPoint;
	public GameObject truckBackCheckPoint;
	public GameObject frontCheckPoint;
	public GameObject backCheckPoint;

	private int delay;
	private float speed;
	public int delayTarget = 20;
	public bool test;

	public bool isActive;

	public Car truck;

	public GameObject truckTop;

	public GameObject cargoPrefab; 
	/// <summary>
	/// Has five slots, but only the first count entries are filled and used.
	/// </summary>
	private GameObject[] cargoObjects=new GameObject[5];
	private int count = 3;

	private HUD_Dump hud;
	
	/// <summary>
	/// Last started instance, which the static Reset acts on.
	/// </summary>
	private static Conveyor INSTANCE;
	
	// Use this for initialization
	void Start ()
	{
		INSTANCE = this;
		hud = gameObject.GetComponent<HUD_Dump>();
		hud.visible = false;
		truckTop = GameObject.Find("Truck/Truck/truck_top");
		 
		
		CreateCargo();
		 
		if(isActive){
			ResetCargo();
		}
	}

	// Update is called once per frame
	void Update ()
	{
		
	}

	void CreateCargo()
	{
		
		for (int i = 0; i < count; i++)
		{
			GameObject cargo = Instantiate(cargoPrefab) as GameObject;
			cargo.name = "Cargo";
			// Parenting first makes the position relative to the conveyor's parent, and clearing
			// the parent afterwards keeps the world position, so i = 2 lands 4 units along that
			// parent's x axis.
			cargo.transform.parent = transform.parent;
			cargo.transform.localPosition = new Vector3(i*2f,3.25f,0.0f);
			cargo.transform.parent = null;
			cargo.AddComponent<Cargo>();
			cargoObjects[i] = cargo;

		}
	}

	void FixedUpdate ()
	{
		
		if(isActive)
			return;
		
		if(!truckFrontCheckPoint  ||  !truckBackCheckPoint    || !frontCheckPoint    || !backCheckPoint  )
			return;
		
		
		float dfront = Vector3.Distance(truckFrontCheckPoint.transform.position,frontCheckPoint.transform.position);
		float dback  =  Vector3.Distance(truckBackCheckPoint.transform.position,backCheckPoint.transform.position);

		test = false;
		// Reset every step before activation, so cargo touching the conveyor is held still until
		// unloading starts.
		speed = 0;
		
		if(dfront<0.8f && dback<0.8f){
			// Counts consecutive aligned steps; with delayTarget 20 the twentieth step passes the
			// check below.
			delay++;
			if(delay<delayTarget)
				return;
			
			test =true;
			
			speed = 200;

			RunCargo();
			isActive = true;

			truck.BlockCar();
			LevelCore.ActiveConveyorCamera();

		}
		else{
			delay=0;
		}
	}

	void OnCollisionStay(Collision collision) {
		if (collision.gameObject.name != "Cargo") {
			return;
		}
		
		// With speed 200 and a 0.02 s physics step this gives 4 units per second along the
		// conveyor's forward axis.
		collision.gameObject.rigidbody.velocity = speed * Time.deltaTime * transform.forward;
		
	}

	void RunCargo()
	{
		for (int i = 0; i < count; i++)
		{
			cargoObjects[i].rigidbody.velocity = speed * Time.deltaTime * transform.forward;
		}
	}
	
	private int detectCount;
	public void CargoDetect()
	{
		detectCount++;
		if(detectCount==count){
			hud.visible = true;
			
			truck.UnlockCar();
			LevelCore.ActiveTruckCamera();

		}
	}


	// static method for other objects
	public static void Reset()
	{
		if(INSTANCE)
		{
			if(!INSTANCE.isActive)
				return;
			
			INSTANCE.ResetCargo();
			
		}
	}
	
	public void ResetCargo()
	{
		
		// Each cargo is stopped, placed in the local space of the truck top's parent and then
		// detached with its world pose kept; only the first three slots are set.
		GameObject cargo = cargoObjects[0];
		
		cargo.rigidbody.velocity 		 = Vector3.zero;
		cargo.rigidbody.angularVelocity= Vector3.zero;
		cargo.transform.parent 		 = truckTop.transform.parent;
		cargo.transform.localPosition  = new Vector3(-0.283478f, 0.4395876f, -0.01264419f);
		cargo.transform.localEulerAngles = new Vector3(318.8863f, 147.5097f, 322.003f);
		
		cargo.transform.parent = null;
		

		
		cargo = cargoObjects[1];

		cargo.rigidbody.velocity 		 = Vector3.zero;
		cargo.rigidbody.angularVelocity= Vector3.zero;
		cargo.transform.parent 		 = truckTop.transform.parent;
		cargo.transform.localPosition  = new Vector3(0.2126064f, 0.3193999f, -0.02504677f);
		cargo.transform.localEulerAngles = new Vector3(349.958f, 166.2262f, 116.7246f);
		
		cargo.transform.parent = null;
		
		
		cargo = cargoObjects[2];

		cargo.rigidbody.velocity 		 = Vector3.zero;
		cargo.rigidbody.angularVelocity= Vector3.zero;
		cargo.transform.parent 		 = truckTop.transform.parent;
		cargo.transform.localPosition  = new Vector3(0.08277943f, 0.42336673f, -0.4989455f);
		cargo.transform.localEulerAngles = new Vector3(283.9005f, 142.9592f, 173.0439f);
		
		cargo.transform.parent = null;

	}
}
