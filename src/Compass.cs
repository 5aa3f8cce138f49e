/*
 * Guides the vehicle along an ordered route of waypoints. Start picks the waypoint set for the
 * active level, or in time trial builds one from many sets, and optionally reverses it. It then
 * places the parent at waypoint 0 facing waypoint 1 and spawns the first target. Update keeps this
 * object pointed at the current target, and SetNextWeyPoint advances the index, spawns the
 * matching prefab and ends the level after the last waypoint. Normal and finish markers get a
 * Waypoint component that refers to this Compass; super checkpoints do not.
 */
using UnityEngine;

public class Compass : MonoBehaviour {

	public Camera cam;
	public Transform[] activeWaypoint; 

	public GameObject [] waypointArray;
	public GameObject waypoints;

	public GameObject checkpoint_prefab;
	public GameObject meta_prefab;
	public GameObject dust_storm_prefab;
	public GameObject super_checkpoint_prefab;

	private WaypointCircuit circuit;
	private bool activeWaypointIsSuper = false;

	private int activeWeypointId = 0;
	public Transform[] medicalSuperPointPosition;
	public int[] medicalSuperPointId;

	public Transform[] medicalTentPosition;

	public Transform[] medicopterPosition;

	public Transform[] allFreeWaypoint;


	public bool inverted = true;


	private void Start()
	{
		if (GameSettings.TIME_TRIAL) {
			InitFree();
			return;
		}
		// A level of -1 falls back to the first set.
		if (Settings.GetActiveLevel () == -1) {
			waypoints = waypointArray [0];
		} else {
			waypoints = waypointArray [Settings.GetActiveLevel ()];
		}
		waypoints.SetActive (true);
		circuit =  waypoints.GetComponentInChildren<WaypointCircuit> ();
		activeWaypoint = circuit.Waypoints;
		// Reversal flips the direction of travel: with 4 waypoints, the order 0,1,2,3 becomes
		// 3,2,1,0.
		if (inverted) {
			int length = activeWaypoint.Length;
			Transform[] tempActivePoints = new Transform[length];
			for( int i=0; i<length; i++) {
				tempActivePoints [i] = activeWaypoint[length - 1 - i];
			}
			activeWaypoint = tempActivePoints;
				
		}

		SetStartPosition ();
		// Index 0 is the start and keeps its renderer; later markers are hidden, and spawned
		// prefabs mark the active one instead.
		HideCheckpoints ();
		SetNextWeyPoint ();
		// WE CHECK IF LEVEL HAVE MEDICAL CAR IF YES WE PUT MEDICAL TENT IN CORRZCT POSITION 
		if (GameSettings.MEDICAL_CAR) {
			AddMedicalTent ();
			AddMedicopter ();
		}
	}

	private void SetStartPosition ()
	{
		Transform parent = transform.parent;
		parent.position = activeWaypoint [0].gameObject.transform.position;
		// Needs at least two waypoints.
		parent.LookAt (activeWaypoint [1], cam.transform.up);
	}

	private void HideCheckpoints ()
	{
		for (int i=1; i<activeWaypoint.Length; i++) {
			Renderer marker = activeWaypoint [i].gameObject.GetComponent<Renderer> ();
			if (marker) {
				marker.enabled = false;
			}
		}
	}

	private void Update() 
	{
		// After the last waypoint the compass stops turning.
		if (activeWeypointId>= activeWaypoint.Length) {
			return;
		}
		gameObject.transform.LookAt (activeWaypoint [activeWeypointId], cam.transform.up);
	}

	/// <summary>
	/// Called once from Start to move from 0 to 1, then once for each target reached.
	/// </summary>
	public void SetNextWeyPoint()
	{
		if (GameSettings.TIME_TRIAL) {
			// In time trial every call adds 30 seconds, including the first call from InitFree.
			LevelClock.AddExtraTime(30);
		}
		activeWeypointId++;
		if (activeWeypointId>activeWaypoint.Length - 1) {
			//KAI ZUPYSOUME
			LevelCore.ShowEndLevel();
			return;
		}
		// The star sound plays from the second target reached onward. In 4x4Taxi it is skipped
		// when the target just reached was a super checkpoint, because activeWaypointIsSuper still
		// holds the previous spawn's flag at this point.
		if (activeWeypointId > 1) {
			if (GameSettings.getGameName () != "4x4Taxi" || !activeWaypointIsSuper) {
				SoundClass.PlayStar (0.0f);
			}
		}


		GameObject go;
		if (activeWeypointId == activeWaypoint.Length - 1) {
			go = Instantiate (meta_prefab, activeWaypoint [activeWeypointId].gameObject.transform.position, activeWaypoint [activeWeypointId].gameObject.transform.rotation) as GameObject;
						Waypoint waypoint = go.AddComponent<Waypoint> ();
						waypoint.compass = this;
		} else if (GameSettings.TIME_TRIAL) {
			// Odd indices get a super checkpoint facing the previous waypoint; even indices get a
			// finish-style marker.
			if (activeWeypointId % 2 == 1) {
				go = Instantiate (super_checkpoint_prefab, activeWaypoint [activeWeypointId].gameObject.transform.position, activeWaypoint [activeWeypointId].gameObject.transform.rotation) as GameObject;
				go.SetActive(true);
				go.gameObject.transform.LookAt (activeWaypoint [activeWeypointId - 1], cam.transform.up);
			} else {
				go = Instantiate (meta_prefab, activeWaypoint [activeWeypointId].gameObject.transform.position, activeWaypoint [activeWeypointId].gameObject.transform.rotation) as GameObject;
					Waypoint waypoint = go.AddComponent<Waypoint> ();
					waypoint.compass = this;
			}
		}else if (GameSettings.MEDICAL_CAR) {
			int activeLevel = Settings.GetActiveLevel();
			if(activeLevel < 0){
				activeLevel = 0;
			}
			// Each level has one configured super point index; activeWaypointIsSuper records the
			// choice for the sound check on the next call.
			if(medicalSuperPointId[activeLevel] == activeWeypointId){
				go = Instantiate (super_checkpoint_prefab, activeWaypoint [activeWeypointId].gameObject.transform.position, activeWaypoint [activeWeypointId].gameObject.transform.rotation) as GameObject;
				go.SetActive(true);
				go.gameObject.transform.LookAt (activeWaypoint [activeWeypointId - 1], cam.transform.up);		
				activeWaypointIsSuper = true;
			}else{
				go = Instantiate (checkpoint_prefab, activeWaypoint [activeWeypointId].gameObject.transform.position, activeWaypoint [activeWeypointId].gameObject.transform.rotation) as GameObject;
					Waypoint waypoint = go.AddComponent<Waypoint> ();
					waypoint.compass = this;
				activeWaypointIsSuper = false;
			}
		}else {
			go = Instantiate (checkpoint_prefab, activeWaypoint [activeWeypointId].gameObject.transform.position, activeWaypoint [activeWeypointId].gameObject.transform.rotation) as GameObject;
						Waypoint waypoint = go.AddComponent<Waypoint> ();
						waypoint.compass = this;
			activeWaypointIsSuper = false;
				}

	}

	private void AddMedicalTent()
	{
		Transform transformLine = null;
		// Levels above 0 use their own slot and leave the tent off if that slot is empty; levels 0
		// and -1 use slot 0.
		if(Settings.GetActiveLevel() > 0){
			if(medicalTentPosition[Settings.GetActiveLevel()]){
				transformLine = medicalTentPosition[Settings.GetActiveLevel()];
			}
		}else{
			transformLine = medicalTentPosition[0];
		}
		if(transformLine){	
			transformLine.gameObject.SetActive(true);
		}			
	}

	private void AddMedicopter()
	{
		
		Transform transformLine = null;
		if(Settings.GetActiveLevel() > 0){	
			transformLine = medicopterPosition[Settings.GetActiveLevel()];
		}else{
			transformLine = medicopterPosition[0];
		}
		if(transformLine){	
			transformLine.gameObject.SetActive(true);
		}			
	}


	private void AddDustStorm()
	{
		if(!dust_storm_prefab)
		{
			return;
		}

		int endWeyPoint = activeWaypoint.Length - 1;
		int randWayPoint = Mathf.FloorToInt( Random.Range(0, endWeyPoint));
		Instantiate (dust_storm_prefab, activeWaypoint [randWayPoint].gameObject.transform.position, activeWaypoint [randWayPoint].gameObject.transform.rotation);
	}

	private void InitFree()
	{
		// Collects every even-indexed waypoint from sets 2 through 22 into one route, e.g. a
		// 7-waypoint set adds 4; the total must fit the 85 slots. Each set is active only while it
		// is read.
		int max = 23;
		allFreeWaypoint = new Transform[85];
		int allMax = 0;
		for (int j=2; j<max; j++) {
			waypoints = waypointArray [j];
			waypoints.SetActive (true);
			WaypointCircuit allCircuit = waypoints.GetComponentInChildren<WaypointCircuit> ();
			int tempMax = allCircuit.Waypoints.Length;
			for (int i=0; i<tempMax; i++) {
				if(i%2==0){
					allFreeWaypoint [allMax] = allCircuit.Waypoints [i].gameObject.transform;
					allMax++;
				}
			}
			waypoints.SetActive(false);
		}
		activeWaypoint = allFreeWaypoint;

		SetStartPosition ();
		HideCheckpoints ();
		SetNextWeyPoint ();
	}
}
