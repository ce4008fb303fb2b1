// The host's stand-in for the project's missing Unity data: the build-settings table (scene index
// -> objects), the tag table, the prefab table (what a GameObject field's prefab carries),
// Resources and the plain board every play scene gets. No art, no scene files.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Scenes
{
	/// <summary>Every script of the game's assembly.</summary>
	public static readonly Type[] ScriptTypes = typeof(GameHud).Assembly.GetTypes()
		.Where(t => typeof(MonoBehaviour).IsAssignableFrom(t) && !t.IsAbstract).ToArray();

	/// <summary>The tag of an object carrying a script, from what the scripts test.</summary>
	static readonly Dictionary<Type, string> Tags = new Dictionary<Type, string>
	{
		[typeof(GridMover)] = "shu", [typeof(mushu)] = "mushu", [typeof(RatController)] = "xiaoshu",
		[typeof(mushu01)] = "mushu01", [typeof(BearTrap)] = "jiazi", [typeof(TutorialBearTrap)] = "jiazi01",
		[typeof(Jiazilevel)] = "jiazilevel", [typeof(DirectionalTurret)] = "eee", [typeof(EyeEnemy)] = "eee03",
		[typeof(eeelevel)] = "eeelevel", [typeof(Barricade)] = "bd", [typeof(Crawler)] = "ciwei",
		[typeof(jiansu1)] = "jiansu1", [typeof(shikuai)] = "shikuai", [typeof(shikuai01)] = "shikuai",
		[typeof(speedskill)] = "speedskill", [typeof(projectile)] = "projectile", [typeof(projectileEE)] = "projectileEE",
		[typeof(projectileEEL)] = "proEEL", [typeof(projectileSZS)] = "szskill", [typeof(projectileSZS02)] = "szskill",
		[typeof(BLGfire)] = "lgfire", [typeof(ClampTrap)] = "jxshukill",
	};

	/// <summary>The scripts a GameObject field's prefab carries ("Class.field"), where the code shows it.</summary>
	static readonly Dictionary<string, Type[]> Carried = new Dictionary<string, Type[]>
	{
		["GameHud.BOSL"] = new[] { typeof(BOSSLS) },
		["bonus.jiangbao"] = new[] { typeof(jiangbaodes) },
		["ShoeMonster.speedskill"] = new[] { typeof(speedskill) },
	};

	static Dictionary<System.Reflection.FieldInfo, object> statics;

	/// <summary>Puts every static of the game back to its value at the program's start (a fresh start in one process).</summary>
	static void ResetStatics()
	{
		var fields = typeof(GameHud).Assembly.GetTypes().Where(t => !t.ContainsGenericParameters)
			.SelectMany(t => t.GetFields(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
			.Where(f => !f.IsLiteral && !f.IsInitOnly);
		if (statics == null) statics = fields.ToDictionary(f => f, f => f.GetValue(null));
		else foreach (var p in statics) p.Key.SetValue(null, p.Value);
	}

	public static void Install()
	{
		ResetStatics();
		Engine.BuildScene = Build;
		Engine.TagOf = t => Tags.TryGetValue(t, out var tag) ? tag : "Untagged";
		Engine.ScriptsOf = key => Carried.TryGetValue(key, out var s) ? s : Type.EmptyTypes;
		Engine.Dress = Dress;
		Resources.Registered["GameGlobal"] = () => Engine.Prefab("GameGlobal", "GameGlobal", null, typeof(GameGlobal), typeof(NotDestroyOnLoadLevel));
	}

	/// <summary>Objects carrying a game script get a sprite animator, prefabs also a box, as the art objects had.</summary>
	static void Dress(GameObject go)
	{
		if (!go.components.OfType<MonoBehaviour>().Any()) return;
		if (go.GetComponent<aniSprite>() == null) go.Attach(new aniSprite());
		if (go.isPrefab && go.GetComponent<Collider>() == null) go.Attach(new Collider());
	}

	static GameObject Make(string name, params Type[] scripts) => Engine.Make(name, null, scripts);
	static GameObject At(this GameObject go, float x, float y, float z = 0) { go.transform.position = new Vector3(x, y, z); return go; }
	static GameObject Box(this GameObject go, float w, float h, float d) { go.Attach(new Collider { size = new Vector3(w, h, d) }); return go; }

	/// <summary>The objects each scene starts with (Unity's build settings, see DESIGN.md).</summary>
	static void Build(int index)
	{
		Make("sound", typeof(audio00));
		switch (index)
		{
			case 0:
				Make("startUI", typeof(startUI));
				Make("startLS", typeof(startLS));
				Make("GameStart", typeof(GameStart));
				Camera();
				break;
			case 14:
				Make("custom", typeof(custom));
				Make("custom02", typeof(custom02));
				Camera();
				break;
			case 15:
				Make("customUI02", typeof(customUI02));
				Make("custom", typeof(custom));
				Camera();
				break;
			default:
				Camera();
				break;
		}
	}

	static GameObject Camera(params Type[] hud)
	{
		var cam = Engine.Make("Main Camera", "MainCamera", typeof(Camera));
		foreach (var t in hud) cam.Attach((Component)Activator.CreateInstance(t));
		return cam;
	}
}
