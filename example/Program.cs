// Starts the game at the start screen and runs a script of commands (a file, or stdin), one a line.
// Usage: dotnet run --project example -- [--platform Android] [--prefs FILE] [script.txt]
using System;
using System.IO;
using UnityEngine;

namespace Example
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			RuntimePlatform platform = RuntimePlatform.WindowsPlayer;
			string prefs = "prefs.txt", script = null;
			for (int i = 0; i < args.Length; i++)
			{
				if (args[i] == "--platform") platform = (RuntimePlatform)Enum.Parse(typeof(RuntimePlatform), args[++i], true);
				else if (args[i] == "--prefs") prefs = args[++i];
				else script = args[i];
			}
			Host host = new Host(platform, prefs);
			TextReader input = script == null ? Console.In : new StreamReader(script);
			string line;
			while ((line = input.ReadLine()) != null)
			{
				if (line.Trim().Length > 0 && !line.TrimStart().StartsWith("#")) Console.WriteLine("> " + line.Trim());
				try
				{
					string output = host.Run(line);
					if (!string.IsNullOrEmpty(output)) Console.WriteLine(output);
				}
				catch (ArgumentException e) { Console.WriteLine("! " + e.Message); }
			}
			return Engine.Errors == 0 ? 0 : 1;
		}
	}
}
