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

	/// <summary>Clicks the centre of the last frame's first button that fits: most HUD buttons have no name.</summary>
	protected static void ClickButton(Func<GUI.Entry, bool> fits)
	{
		var b = GUI.LastFrame.First(e => e.Kind == "button" && fits(e));
		Run($"click {b.Rect.x + b.Rect.width / 2:F0} {b.Rect.y + b.Rect.height / 2:F0}");
	}

	/// <summary>Taps an item on a tile (items answer a tap within 12 units).</summary>
	protected static string TapAt(string tile)
	{
		var p = Camera.main.WorldToScreenPoint(GameObject.Find(tile).transform.position);
		return $"click {p.x:F0} {Screen.height - p.y:F0}";
	}

	/// <summary>The middle button on a tile's item: its upgrade in one press (a double tap hangs on the wall clock).</summary>
	protected static string Upgrade(string tile) => TapAt(tile) + " 2";

	/// <summary>The pause button every HUD draws, unnamed, in the top-right corner; its menu slides open.</summary>
	protected static void OpenPauseMenu()
	{
		ClickButton(e => string.IsNullOrEmpty(e.Style) && e.Rect.y == 0 && e.Rect.x + e.Rect.width > Screen.width - 1);
		Run("frames 15");
	}
}
