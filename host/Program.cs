// The host program: plays Unity's part. It loads scene 0, then runs one input command a line from
// a script file or standard input (wait, frames, click, press, tap, touch, key, type, scene, show,
// quit), stepping frames of the engine stand-in and printing what happens.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Host
{
	public static readonly List<string> Log = new List<string>();

	/// <summary>A fresh start: settings from the environment, scene 0 loaded.</summary>
	public static void Start()
	{
		Log.Clear();
		Engine.Output = line => { Log.Add(line); if (Echo) Console.WriteLine(line); };
		Engine.Reset();
		Scenes.Install();
		Engine.Load(0);
		Frames(1);
	}
	public static bool Echo = true;

	public static void Frames(int n)
	{
		for (int i = 0; i < n && !Engine.Quit; i++) Engine.Frame();
	}

	static float F(string s) => float.Parse(s, CultureInfo.InvariantCulture);

	/// <summary>An input's frame, then one more so that what it opened is drawn for the next command.</summary>
	static void Input1() => Frames(2);

	/// <summary>Runs one command of the input script.</summary>
	public static void Run(string line)
	{
		var w = line.Trim().Split(' ', 2);
		if (w[0] == "" || w[0].StartsWith("#")) return;
		var rest = w.Length > 1 ? w[1].Trim() : "";
		var a = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (w[0])
		{
			case "wait": Frames((int)Math.Round(F(a[0]) / Time.FrameLength)); break;
			case "frames": Frames(int.Parse(a[0])); break;
			case "click":
				Input.Click(F(a[0]), Screen.height - F(a[1]), a.Length > 2 ? int.Parse(a[2]) : 0);
				GUI.Click(F(a[0]), F(a[1]));
				Input1();
				break;
			case "press":
				if (GUI.Press(a[0], a.Length > 1 ? int.Parse(a[1]) : 1)) Input1();
				else Engine.Log("host", $"no button '{a[0]}' was drawn in the last frame");
				break;
			case "tap":
				var target = Engine.Objects.FirstOrDefault(o => o.active && (o.name == a[0] || o.tag == a[0]));
				if (target == null) { Engine.Log("host", $"no active object '{a[0]}'"); break; }
				var p = Camera.main.WorldToScreenPoint(target.transform.position);
				Input.Click(p.x, p.y, 0);
				GUI.Click(p.x, Screen.height - p.y);
				Input1();
				break;
			case "touch":
				Input.BeginTouch(F(a[0]), Screen.height - F(a[1]), F(a[a.Length > 3 ? 2 : 0]), Screen.height - F(a[a.Length > 3 ? 3 : 1]));
				GUI.Click(F(a[0]), F(a[1]));
				Frames(a.Length > 3 ? 3 : 2);   // a swipe moves in the second frame and lifts in the third
				break;
			case "key": Input.Press(Enum.Parse<KeyCode>(a[0], true)); Input1(); break;
			case "type": GUI.Type(rest); Input1(); break;
			case "scene": Application.LoadLevel(int.Parse(a[0])); Input1(); break;
			case "show": Show(); break;
			case "quit": Engine.Quit = true; break;
			default: Engine.Log("host", "unknown command: " + line); break;
		}
	}

	static void Print(string s) { Log.Add(s); if (Echo) Console.WriteLine(s); }

	public static void Show()
	{
		Print($"== scene {Application.loadedLevel}, time {Time.time:F2}s, timeScale {Time.timeScale}");
		foreach (var e in GUI.LastFrame.Where(e => e.Kind != "texture")) Print("  " + e);
		Print("  objects:");
		var cam = Camera.main;
		foreach (var o in Engine.Objects.Where(o => o.active && o.transform.parent == null))
		{
			var scripts = string.Join(",", o.components.OfType<MonoBehaviour>().Select(c => c.GetType().Name));
			var p = cam == null ? Vector3.zero : cam.WorldToScreenPoint(o.transform.position);
			Print($"    {o.name} [{o.tag}] {scripts} at ({p.x:F0},{Screen.height - p.y:F0})");
		}
		Print("  prefs: " + string.Join(" ", PlayerPrefs.All.Select(kv => kv.Key + "=" + kv.Value)));
	}

	public static int Main(string[] args)
	{
		Start();
		using var input = args.Length > 0 ? File.OpenText(args[0]) : Console.In;
		string line;
		while (!Engine.Quit && (line = input.ReadLine()) != null) Run(line);
		Engine.Log("host", "end of input");
		return Engine.Errors.Count == 0 ? 0 : 1;
	}
}
