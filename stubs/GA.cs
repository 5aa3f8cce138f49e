// Stand-in for the analytics service: logs each design event and sends nothing.
using UnityEngine;

public static class GA
{
	public static class API
	{
		public static class Design
		{
			public static void NewEvent(string eventName) { Engine.Log("[analytics] " + eventName); }
			public static void NewEvent(string eventName, float value) { Engine.Log("[analytics] " + eventName + " " + value); }
		}
	}
}
