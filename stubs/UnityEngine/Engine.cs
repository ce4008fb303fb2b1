// Stand-in of the Unity engine (not Unity itself): the player loop the host program drives.
// It keeps the live objects, runs Awake/Start/Update/coroutines/OnGUI/OnDestroy by method name,
// copies objects for Instantiate, fills the fields that Unity's missing scene and prefab data would
// fill, and loads scenes through the host's table.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Host")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Game.Tests")]

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly HashSet<GameObject> kept = new HashSet<GameObject>();
		static readonly List<(Object obj, float at)> doomed = new List<(Object, float)>();
		static readonly List<Routine> routines = new List<Routine>();
		/// <summary>Objects made from prefabs this frame: logged at its end, where their makers put them.</summary>
		static readonly List<GameObject> made = new List<GameObject>();
		static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
		static int? pendingLevel;

		/// <summary>Where every log line goes (the host prints it).</summary>
		public static Action<string> Output = Console.WriteLine;
		/// <summary>Exceptions thrown by game scripts; logged and kept, as Unity's console would.</summary>
		public static readonly List<Exception> Errors = new List<Exception>();
		/// <summary>The host's build settings: builds the objects of a scene index.</summary>
		public static Action<int> BuildScene;
		/// <summary>The host's prefab table: the prefab a GameObject or script field ("Class.field") holds.</summary>
		public static Func<string, Type, GameObject> PrefabFor = (key, type) => null;
		/// <summary>The host's placement of a Transform field's child ("Class.field"), relative to its parent.</summary>
		public static Func<string, Vector3> ChildAt = key => Vector3.zero;
		/// <summary>The host's turn of such a child, relative to its parent (a muzzle's aim).</summary>
		public static Func<string, Quaternion> ChildTurn = key => Quaternion.identity;
		/// <summary>The host's last touch on every made scene object or prefab (colliders and the like).</summary>
		public static Action<GameObject> Dress = go => { };
		public static bool Quit;

		public static void Log(string kind, string text) => Output($"[{Time.frameCount,5} {Time.time,7:F2}s] {kind}: {text}");
		public static IReadOnlyList<GameObject> Objects => objects;

		/// <summary>Forgets every object and setting of a previous run (a test's fresh start).</summary>
		public static void Reset()
		{
			objects.Clear(); kept.Clear(); doomed.Clear(); routines.Clear(); made.Clear(); prefabs.Clear(); Errors.Clear();
			pendingLevel = null; Quit = false; Application.loadedLevel = 0;
			Time.Reset(); Input.EndFrame(); GUI.Reset(); PlayerPrefs.Load(); Physics.Reset(); Random.Seed();
		}

		/// <summary>Makes a scene object (host side): its scripts wake up once the scene is complete.</summary>
		public static GameObject Make(string name, string tag, params Type[] scripts)
		{
			var go = new GameObject(name) { tag = tag ?? "Untagged" };
			foreach (var t in scripts) go.Attach((Component)Activator.CreateInstance(t));
			return go;
		}

		/// <summary>A template object, made once per key, its fields filled; it never runs itself.</summary>
		public static GameObject Prefab(string key, string name, string tag, params Type[] scripts)
		{
			if (prefabs.TryGetValue(key, out var p)) return p;
			p = new GameObject(name, true) { tag = tag ?? "Untagged" };
			prefabs[key] = p;
			foreach (var t in scripts) p.Attach((Component)Activator.CreateInstance(t));
			Fill(p);
			return p;
		}

		public static void LoadLevel(int index) => pendingLevel = index;

		/// <summary>Loads a scene now: everything not kept is destroyed, the host builds the scene.</summary>
		public static void Load(int index)
		{
			pendingLevel = null;
			for (int pass = 0; pass < 5; pass++)
			{
				var gone = objects.Where(o => !kept.Contains(Root(o))).ToList();
				if (gone.Count == 0) break;
				foreach (var o in gone) Kill(o);
			}
			doomed.RemoveAll(d => d.obj == null);
			Application.loadedLevel = index;
			int before = objects.Count;
			Log("scene", $"{index} loaded");
			BuildScene?.Invoke(index);
			var made = objects.Skip(before).ToList();
			foreach (var go in made) Fill(go);
			foreach (var go in made) foreach (var mb in go.components.OfType<MonoBehaviour>().ToList()) Awaken(mb);
		}

		static GameObject Root(GameObject o) { var t = o.transform; while (t.parent != null) t = t.parent; return t.gameObject; }

		internal static void Keep(Object o)
		{
			if (o is Component c) o = c.gameObject;
			if (o is GameObject go) kept.Add(go);
		}

		// ---- filling fields, as the missing scene and prefab data would ----
		static IEnumerable<FieldInfo> SerializedFields(Type t)
		{
			for (; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (f.IsPublic && !f.IsNotSerialized || f.IsDefined(typeof(SerializeField)))
						yield return f;
		}

		static void Fill(GameObject go)
		{
			// Every filled object gets a Renderer and an Animation if it has none, so GetComponent
			// for these never gives null here. Unity adds no components that an object was not
			// built with.
			if (go.GetComponent<Renderer>() == null) go.Attach(new Renderer());
			if (go.GetComponent<Animation>() == null) go.Attach(new Animation());
			Dress(go);
			foreach (var mb in go.components.OfType<MonoBehaviour>().ToList())
				foreach (var f in SerializedFields(mb.GetType()))
				{
					if (f.GetValue(mb) != null) continue;
					var v = FieldValue(go, mb.GetType().Name + "." + f.Name, f.FieldType);
					if (v != null) f.SetValue(mb, v);
				}
		}

		static object FieldValue(GameObject owner, string key, Type type)
		{
			string field = key.Substring(key.IndexOf('.') + 1);
			if (type == typeof(string)) return "";
			// Unity's serializer never leaves an array or list field null.
			if (type.IsArray) return Array.CreateInstance(type.GetElementType(), 0);
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) return Activator.CreateInstance(type);
			if (typeof(Texture).IsAssignableFrom(type)) return new Texture2D { name = field };
			if (type == typeof(Material)) return new Material { name = field };
			if (type == typeof(GUISkin)) return new GUISkin { name = field };
			if (type == typeof(AudioSource)) { var a = new AudioSource { clipName = field }; owner.Attach(a); return a; }
			if (type == typeof(Transform))
			{
				var child = new GameObject(field, owner.isPrefab);
				child.transform.parent = owner.transform;
				child.transform.localPosition = ChildAt(key);
				child.transform.localRot = ChildTurn(key);
				return child.transform;
			}
			if (type == typeof(GameObject)) return PrefabFor(key, type);
			if (typeof(MonoBehaviour).IsAssignableFrom(type) && !type.IsAbstract) return PrefabFor(key, type)?.GetComponent(type);
			return null;
		}

		// ---- Instantiate and Destroy ----
		internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject source = original as GameObject ?? (original as Component)?.gameObject;
			// Only GameObjects and components are copied. Any other Object, such as a Material,
			// comes back as the same instance, whereas Unity's Instantiate returns a new copy of
			// it.
			if (source == null) return original;
			var map = new Dictionary<Object, Object>();
			var copy = Copy(source, map, null);
			foreach (var pair in map.Where(p => p.Key is MonoBehaviour))
				CopyFields((MonoBehaviour)pair.Key, (MonoBehaviour)pair.Value, map);
			if (position.HasValue) copy.transform.position = position.Value;
			if (rotation.HasValue) copy.transform.rotation = rotation.Value;
			if (source.isPrefab) made.Add(copy);
			foreach (var o in map.Values.OfType<MonoBehaviour>()) Awaken(o);
			return original is Component c ? map[c] : copy;
		}

		static GameObject Copy(GameObject source, Dictionary<Object, Object> map, Transform parent)
		{
			// A copy of a prefab keeps the prefab's name, and only a copied scene object gets
			// "(Clone)". Unity appends "(Clone)" to the root copy in both cases.
			var go = new GameObject(source.isPrefab || parent != null ? source.name : source.name + "(Clone)") { tag = source.tag, activeSelf = source.activeSelf };
			map[source] = go;
			map[source.transform] = go.transform;
			go.transform.localPos = source.transform.localPos;
			go.transform.localRot = source.transform.localRot;
			go.transform.localScale = source.transform.localScale;
			if (parent != null) { go.transform.parent = parent; go.transform.localPos = source.transform.localPos; go.transform.localRot = source.transform.localRot; }
			foreach (var c in source.components.Where(c => !(c is Transform)))
			{
				var n = (Component)Activator.CreateInstance(c.GetType());
				if (!(c is MonoBehaviour)) CopyFields(c, n, null);
				go.Attach(n);
				map[c] = n;
			}
			foreach (var child in source.transform.children.ToList()) Copy(child.gameObject, map, go.transform);
			return go;
		}

		static void CopyFields(object from, object to, Dictionary<Object, Object> map)
		{
			IEnumerable<FieldInfo> fields = from is MonoBehaviour ? SerializedFields(from.GetType())
				: from.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			foreach (var f in fields)
			{
				if (f.Name.Contains("<gameObject>")) continue;
				var v = f.GetValue(from);
				if (map != null && v is Object o && map.TryGetValue(o, out var inCopy)) v = inCopy;
				else if (v is Array arr) v = arr.Clone();
				f.SetValue(to, v);
			}
			if (from is MonoBehaviour mb) ((MonoBehaviour)to).enabled = mb.enabled;
		}

		internal static void Destroy(Object obj, float t)
		{
			if (obj == null) return;
			doomed.Add((obj, Time.time + t));
		}

		static void Kill(Object obj)
		{
			if (obj == null) return;
			if (obj is GameObject go)
			{
				foreach (var child in go.transform.children.ToList()) Kill(child.gameObject);
				foreach (var c in go.components.ToList()) Kill(c);
				go.destroyed = true;
				objects.Remove(go);
				kept.Remove(go);
				go.transform.parent?.children.Remove(go.transform);
				if (!go.isPrefab && go.name != "") Log("destroyed", go.name);
			}
			else if (obj is Component c)
			{
				if (c is MonoBehaviour mb && mb.awoken) Call(mb, "OnDestroy");
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
			else obj.destroyed = true;
		}

		// ---- the player loop ----
		internal static void Awaken(MonoBehaviour mb)
		{
			// Awake runs here even on an inactive object, both after a scene load and on
			// Instantiate. Unity holds Awake back until such an object is first activated.
			if (mb.awoken) return;
			mb.awoken = true;
			Call(mb, "Awake");
		}

		static List<MonoBehaviour> Live() => objects.Where(o => o.active).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		static bool Runs(MonoBehaviour mb) => !mb.destroyed && mb.enabled && mb.gameObject.active && !mb.gameObject.destroyed;

		/// <summary>One frame of 1/30 s, as Unity's player loop runs it.</summary>
		public static void Frame()
		{
			Time.Step();
			foreach (var mb in Live().Where(m => !m.started && Runs(m)))
			{
				mb.started = true;
				if (Call(mb, "Start") is IEnumerator e) StartCoroutine(mb, e);
			}
			Physics.Step();
			foreach (var mb in Live().Where(m => m.started && Runs(m))) Call(mb, "Update");
			foreach (var r in routines.ToList())
			{
				if (r.owner.destroyed || r.owner.gameObject.destroyed) { routines.Remove(r); r.handle.done = true; continue; }
				// A routine whose object is inactive is only paused here and resumes when the
				// object is active again. Unity stops every coroutine of a GameObject when it is
				// deactivated.
				if (!r.owner.gameObject.active || !r.Ready()) continue;
				if (!Advance(r)) routines.Remove(r);
			}
			GUI.BeginFrame();
			// OnGUI is called once per frame here. Unity calls it at least twice per frame, once
			// to lay out and once to repaint, and once more for each input event.
			foreach (var mb in Live().Where(m => m.started && Runs(m))) Call(mb, "OnGUI");
			GUI.EndFrame();
			Input.EndFrame();
			foreach (var go in made) Log("made", $"{go.name} at {go.transform.position}");
			made.Clear();
			foreach (var d in doomed.Where(d => d.at <= Time.time || d.obj is GameObject g && g.destroyed).ToList())
			{
				doomed.Remove(d);
				Kill(d.obj);
			}
			PlayerPrefs.Flush();
			if (pendingLevel.HasValue) Load(pendingLevel.Value);
		}

		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		internal static object Call(MonoBehaviour mb, string name, params object[] args)
		{
			var key = (mb.GetType(), name + args.Length);
			if (!methods.TryGetValue(key, out var m))
			{
				for (var t = mb.GetType(); t != null && m == null; t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
				methods[key] = m;
			}
			if (m == null) return null;
			try { return m.Invoke(mb, args); }
			catch (TargetInvocationException e)
			{
				Errors.Add(e.InnerException);
				Log("exception", $"{mb.GetType().Name}.{name}: {e.InnerException}");
				return null;
			}
		}

		// ---- coroutines ----
		sealed class Routine
		{
			public MonoBehaviour owner;
			public readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
			public object wait;
			public float until;
			public Coroutine handle = new Coroutine();
			public bool Ready() => wait switch
			{
				WaitForSeconds _ => Time.time >= until,
				WWW w => w.isDone,
				Coroutine c => c.done,
				_ => true,
			};
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator e)
		{
			var r = new Routine { owner = owner };
			r.stack.Push(e);
			if (Advance(r)) routines.Add(r);
			return r.handle;
		}

		static bool Advance(Routine r)
		{
			try
			{
				while (true)
				{
					var top = r.stack.Peek();
					if (!top.MoveNext())
					{
						r.stack.Pop();
						if (r.stack.Count == 0) { r.handle.done = true; return false; }
						continue;
					}
					if (top.Current is IEnumerator inner) { r.stack.Push(inner); continue; }
					r.wait = top.Current;
					if (r.wait is WaitForSeconds w) r.until = Time.time + w.seconds;
					return true;
				}
			}
			catch (Exception e)
			{
				Errors.Add(e);
				Log("exception", $"{r.owner.GetType().Name} coroutine: {e}");
				r.handle.done = true;
				return false;
			}
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
