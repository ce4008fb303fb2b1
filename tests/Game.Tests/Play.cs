using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the host on a fresh data folder, as a new player would, and plays its commands.</summary>
public abstract class Play
{
	protected Play()
	{
		var dir = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
		Environment.SetEnvironmentVariable("GAME_DATA_DIR", dir);
		Environment.SetEnvironmentVariable("GAME_SERVER_URL", null);
		AndroidJavaObject.PayAnswer = "0";
		Host.Echo = false;
		Host.Start();
	}

	protected static void Run(params string[] commands) { foreach (var c in commands) Host.Run(c); }
	protected static bool Logged(string text) => Host.Log.Any(l => l.Contains(text));
	protected static GUI.Entry Drawn(string name) => GUI.LastFrame.FirstOrDefault(e => e.Is(name));
}
