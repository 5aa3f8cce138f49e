// Stand-in for the standard-assets WaypointCircuit: the circuit's waypoints are its child objects, in order.
using UnityEngine;

public class WaypointCircuit : MonoBehaviour
{
	public Transform[] Waypoints
	{
		get
		{
			Transform[] points = new Transform[transform.childCount];
			for (int i = 0; i < points.Length; i++) points[i] = transform.GetChild(i);
			return points;
		}
	}
}
