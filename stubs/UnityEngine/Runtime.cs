// Stand-in of the Unity engine (not Unity itself): time, input, screen, application, saved
// settings, random numbers, logging, device id, resources and the orthographic camera.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public const float FrameLength = 1f / 30;
		public static float timeScale = 1;
		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static float realtimeSinceStartup { get; private set; }
		public static int frameCount { get; private set; }
		internal static void Reset() { timeScale = 1; time = deltaTime = realtimeSinceStartup = 0; frameCount = 0; }
		internal static void Step()
		{
			frameCount++;
			deltaTime = FrameLength * timeScale;
			time += deltaTime;
			realtimeSinceStartup += FrameLength;
		}
	}

	public static class Screen
	{
		// A phone held upright: the game lays itself out for a portrait screen.
		public static int width = 480;
		public static int height = 800;
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		static readonly bool[] down = new bool[3], held = new bool[3];
		static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		static Touch[] current = new Touch[0];
		public static Touch[] touches => current;
		public static int touchCount => current.Length;
		public static bool GetMouseButtonDown(int button) => down[button];
		public static bool GetMouseButton(int button) => held[button];
		public static bool GetKey(KeyCode key) => keys.Contains(key);

		/// <summary>Host: a click (mouse down and up in one frame) at a point, y up from the bottom.</summary>
		public static void Click(float x, float y, int button)
		{
			mousePosition = new Vector3(x, y, 0);
			down[button] = held[button] = true;
		}
		public static void Press(KeyCode key) => keys.Add(key);
		static readonly Queue<Touch[]> later = new Queue<Touch[]>();
		/// <summary>Host: a touch that begins at a point and, as a finger does, moves to the end point
		/// (Moved, with the movement since the last frame) and lifts there in the next frames.</summary>
		public static void BeginTouch(float x, float y, float endX, float endY)
		{
			// On a phone Unity also reports a touch as the left mouse button.
			Click(x, y, 0);
			current = new[] { new Touch { position = new Vector2(x, y), phase = TouchPhase.Began } };
			later.Clear();
			if (endX != x || endY != y)
				later.Enqueue(new[] { new Touch { position = new Vector2(endX, endY), deltaPosition = new Vector2(endX - x, endY - y), phase = TouchPhase.Moved } });
			later.Enqueue(new[] { new Touch { position = new Vector2(endX, endY), phase = TouchPhase.Ended } });
		}
		internal static void EndFrame()
		{
			Array.Clear(down); Array.Clear(held); keys.Clear(); current = later.Count > 0 ? later.Dequeue() : new Touch[0];
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static RuntimePlatform platform => RuntimePlatform.Android;
		public static string persistentDataPath => DataFolder;
		public static string dataPath => DataFolder;
		internal static string DataFolder
		{
			get
			{
				var d = Path.GetFullPath(Environment.GetEnvironmentVariable("GAME_DATA_DIR") is string s && s != "" ? s : "userdata");
				Directory.CreateDirectory(d);
				return d;
			}
		}
		public static void LoadLevel(int index) => Engine.LoadLevel(index);
		public static void Quit() { Engine.Quit = true; Engine.Log("quit", "the game asked to quit"); }
		/// <summary>Writes a blank placeholder image where the game will read it.</summary>
		public static void CaptureScreenshot(string filename)
		{
			var path = Path.IsPathRooted(filename) ? filename : Path.Combine(DataFolder, filename);
			File.WriteAllBytes(path, Texture2D.Blank);
			Engine.Log("screenshot", path);
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();
		static bool dirty;
		static string FilePath => Path.Combine(Application.DataFolder, "playerprefs.txt");
		internal static void Load()
		{
			values.Clear();
			if (!File.Exists(FilePath)) return;
			foreach (var line in File.ReadAllLines(FilePath))
			{
				var parts = line.Split('=');
				if (parts.Length == 2 && int.TryParse(parts[1], out var v)) values[parts[0]] = v;
			}
		}
		internal static void Flush()
		{
			if (!dirty) return;
			File.WriteAllLines(FilePath, values.Select(p => p.Key + "=" + p.Value));
			dirty = false;
		}
		public static IReadOnlyDictionary<string, int> All => values;
		public static bool HasKey(string key) => values.ContainsKey(key);
		public static int GetInt(string key) => GetInt(key, 0);
		public static int GetInt(string key, int defaultValue) => values.TryGetValue(key, out var v) ? v : defaultValue;
		public static void SetInt(string key, int value)
		{
			if (values.TryGetValue(key, out var old) && old == value) return;
			values[key] = value;
			dirty = true;
			Engine.Log("prefs", $"{key} = {value}");
		}
	}

	public static class Random
	{
		static System.Random rng = new System.Random();
		internal static void Seed()
		{
			rng = int.TryParse(Environment.GetEnvironmentVariable("GAME_SEED"), out var s) ? new System.Random(s) : new System.Random();
		}
		public static int Range(int min, int max) => max <= min ? min : rng.Next(min, max);
		public static float Range(float min, float max) => min + (float)rng.NextDouble() * (max - min);
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.Log("debug", message?.ToString());
		public static void LogError(object message) => Engine.Log("error", message?.ToString());
	}

	public static class SystemInfo
	{
		/// <summary>Stable per data folder: made once and kept there.</summary>
		public static string deviceUniqueIdentifier
		{
			get
			{
				var path = Path.Combine(Application.DataFolder, "device-id.txt");
				if (!File.Exists(path)) File.WriteAllText(path, Guid.NewGuid().ToString("N"));
				return File.ReadAllText(path).Trim();
			}
		}
	}

	public static class Resources
	{
		/// <summary>What the host registered under a name (the missing Resources folder).</summary>
		public static readonly Dictionary<string, Func<Object>> Registered = new Dictionary<string, Func<Object>>();
		public static Object Load(string path) => Registered.TryGetValue(path, out var make) ? make() : null;
	}

	/// <summary>An orthographic camera looking along +z; screen y is up from the bottom.</summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
		public static Camera main => Engine.Objects.FirstOrDefault(o => o.active && !o.destroyed && o.tag == "MainCamera")?.GetComponent<Camera>();
		float UnitsPerPixel => orthographicSize * 2 / Screen.height;
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			var c = transform.position;
			return new Vector3(c.x + (p.x - Screen.width / 2f) * UnitsPerPixel, c.y + (p.y - Screen.height / 2f) * UnitsPerPixel, c.z + p.z);
		}
		public Vector3 WorldToScreenPoint(Vector3 w)
		{
			var c = transform.position;
			return new Vector3((w.x - c.x) / UnitsPerPixel + Screen.width / 2f, (w.y - c.y) / UnitsPerPixel + Screen.height / 2f, w.z - c.z);
		}
	}
}
