// Shared start for the tests: a fresh game through the host example, with its output kept.
using System.Collections.Generic;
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
			Host = new Host(platform, null, Log.Add);
			Host.Frames(2);
		}

		public void Run(params string[] lines) { foreach (string line in lines) Host.Run(line); }
		public bool Logged(string text) { return Log.Exists(l => l.Contains(text)); }
	}
}
