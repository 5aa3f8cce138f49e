// Shared start for the tests: a fresh game through the host example, with its output kept.
using System.Collections.Generic;
using System.Linq;
using Example;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	public class Game
	{
		public readonly List<string> Log = new List<string>();
		public readonly Host Host;

		public Game(RuntimePlatform platform = RuntimePlatform.WindowsPlayer)
		{
			GameCore.firstDisplay = true;
			GameSettings.SELECTED_LEVEL_ID = 0;
			Host = new Host(platform, null, Log.Add);
			Host.Frames(2);
		}

		/// <summary>Start, steering button (1 wheel, 2 halves, 3 tilt), the first car, into the level.</summary>
		public Game ToLevel(int steering = 1)
		{
			Run("press HUD_StartScreen", "frames 2", "press HUD_SteeringMenu " + steering, "frames 2", "press HUD_CarMenu 1", "frames 8");
			return this;
		}

		public void Run(params string[] lines) { foreach (string line in lines) Host.Run(line); }
		public bool Logged(string text) { return Log.Exists(l => l.Contains(text)); }
		public bool Drawn(string owner, string what = "") { return GUI.LastFrame.Any(d => d.owner == owner && d.what.Contains(what)); }
		public static Vector3 At(string path) { return Host.Find(path).transform.position; }
	}
}
