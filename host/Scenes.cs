// The host's stand-in for the project's missing Unity data: the build-settings table (scene index
// -> objects), the tag table, the prefab table (what a field's prefab carries), Resources and the
// plain board every play scene gets. No art, no scene files.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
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
		[typeof(mushu01)] = "mushu01", [typeof(ShuVariantA)] = "shu01", [typeof(WanderingCreature)] = "xiaoshu01",
		[typeof(RatController2)] = "zshu", [typeof(BearTrap)] = "jiazi", [typeof(TutorialBearTrap)] = "jiazi01",
		[typeof(Jiazilevel)] = "jiazilevel", [typeof(DirectionalTurret)] = "eee", [typeof(EyeEnemy)] = "eee03",
		[typeof(eeelevel)] = "eeelevel", [typeof(Barricade)] = "bd", [typeof(Crawler)] = "ciwei",
		[typeof(jiansu1)] = "jiansu1", [typeof(shikuai)] = "shikuai", [typeof(shikuai01)] = "shikuai", [typeof(shikuailevel)] = "shikuai",
		[typeof(speedskill)] = "speedskill", [typeof(projectile)] = "projectile", [typeof(projectileEE)] = "projectileEE",
		[typeof(projectileEEL)] = "proEEL", [typeof(projectileSZS)] = "szskill", [typeof(projectileSZS02)] = "szskill",
		[typeof(BLGfire)] = "lgfire", [typeof(ClampTrap)] = "jxshukill",
		[typeof(Bbaishu)] = "BOSS01", [typeof(Bbaishu02)] = "BOSS01", [typeof(Bheishu)] = "BOSS01", [typeof(Bmushu)] = "BOSS01",
		[typeof(Bmushu02)] = "BOSS01", [typeof(Bchanchu)] = "BOSS01", [typeof(Bchanchu02)] = "BOSS01", [typeof(Blougu)] = "BOSS01",
		[typeof(Blougu02)] = "BOSS01", [typeof(SpiderEnemy)] = "BOSS01", [typeof(SpiderEnemy2)] = "BOSS01",
		[typeof(WanderingBoss)] = "BOSS01", [typeof(ShoeMonster)] = "BOSS01",
	};

	/// <summary>Rats that meet goals and barricades in OnCollisionEnter: their boxes, the goals' and the barricade's are solid.</summary>
	static readonly HashSet<Type> Solid = new HashSet<Type>
	{
		typeof(mushu), typeof(mushu01), typeof(WanderingCreature), typeof(Bmushu), typeof(Bmushu02), typeof(RatController), typeof(Barricade),
	};

	/// <summary>Scripts and tag a field's prefab carries ("Class.field"), where the code shows it; effects
	/// carry the timed script whose comment fits. A field typed as a script gets that script.</summary>
	static readonly Dictionary<string, (string tag, Type[] scripts)> Fields = new Dictionary<string, (string, Type[])>();

	static void Carry(Type[] scripts, string tag, params string[] keys)
	{
		foreach (var k in keys) Fields[k] = (tag, scripts);
	}

	static Scenes()
	{
		Carry(new[] { typeof(BOSSLS) }, null, "GameHud.BOSL");
		Carry(new[] { typeof(jiangbaodes) }, null, "bonus.jiangbao");
		Carry(new[] { typeof(speedskill) }, "speedskill", "ShoeMonster.speedskill");
		Carry(new[] { typeof(SpriteAnimDestroyer) }, "liveskill", "Bchanchu02.liveskill");
		Carry(new[] { typeof(projectile) }, "DQprojectile", "Mine.forwardShot", "Mine.backShot", "Mine.rightShot", "Mine.leftShot");
		Carry(new[] { typeof(SpiderEnemy) }, "BOSS01", "ClickBall.SpiderPrefab", "TutorialBall.SpiderPrefab");
		Carry(new[] { typeof(TimedMarker) }, null, "UIxinshou01.InvalidPlacementMarker", "UIxinshou02.MissEffect", "UIxinshou03.missEffectPrefab",
			"UIxinshou04.missEffect", "UIxinshou05.MissEffectPrefab", "UIxinshou06.MissMarkPrefab", "UIxinshou07.MissMarker", "UIxinshou08.missPrefab",
			"UIxinshou09.FailedPlaceEffect", "UIxinshou010.missMarkerPrefab", "UIxinshou011.emptyMarker");
		Carry(new[] { typeof(globa10) }, null, "ClickBall.Drop10Prefab", "mushu01.DropPrefab");
		Carry(new[] { typeof(globa20) }, null, "ClickBall.Drop20Prefab");
		Carry(new[] { typeof(globa30) }, null, "ClickBall.Drop30Prefab", "SpiderEnemy.jb30Effect");
		Carry(new[] { typeof(globa40) }, null, "ClickBall.Drop40Prefab");
		Carry(new[] { typeof(globa50) }, null, "ClickBall.Drop50Prefab");
		Carry(new[] { typeof(globa60) }, null, "ClickBall.Drop60Prefab");
		Carry(new[] { typeof(globa) }, null, "globa10.CoinPrefab", "globa20.CoinPrefab", "globa30.CoinPrefab", "globa40.CoinPrefab",
			"globa50.CoinPrefab", "globa60.CoinPrefab", "jinbi.CoinPrefab");
		Carry(new[] { typeof(BSgloba01) }, null, "ClickBall.Drop10Effect", "ClickBall.Drop20Effect", "ClickBall.Drop30Effect",
			"ClickBall.Drop40Effect", "ClickBall.Drop50Effect", "ClickBall.Drop60Effect");
		Carry(new[] { typeof(TimedCardEffect) }, null, "Help09.SparkEffect", "Help014.SparkEffect", "Help015.SparkEffect", "Help010.SparkEffect", "Help011.SparkEffect", "Help012.SparkEffect", "Help013.SparkEffect");
		Carry(new[] { typeof(aniClick01), typeof(destory6) }, null, "TutorialBearTrap.click1", "shikuai01.click1");
		Carry(new[] { typeof(aniClick03), typeof(destory3) }, null, "eee01.click3");
		Carry(new[] { typeof(aniClick02), typeof(CwHelpDestroyer) }, null, "Crawler.trailLeft", "Crawler.trailRight");
		Carry(new[] { typeof(aniClick03), typeof(CwHelpDestroyer) }, null, "Crawler.trailUp", "Crawler.trailDown");
		Carry(new[] { typeof(aniClick04), typeof(destory00) }, null, "Help09.ToolPrefab");
		Carry(new[] { typeof(CardProjectile) }, null, "Help09.AlertPrefab");
		Carry(new[] { typeof(qpscard) }, null, "Help014.HintParticles", "Help015.HintParticles");
		Carry(new[] { typeof(cardhelp), typeof(destory7) }, null, "TutorialBall.HelpPrefab");
		Carry(new[] { typeof(TutorialHint) }, null, "WallTurret.helpPrefab");
		Carry(new[] { typeof(destory00) }, null, "Help001.BlockHintPrefab", "Help001.TrapHintPrefab", "Help010.PlaceHintPrefab");
		Carry(new[] { typeof(destory2) }, null, "Help002.GooseHintPrefab");
		Carry(new[] { typeof(LongTimedEffect) }, null, "Mine.fire");
		Carry(new[] { typeof(ElectricSparkDown) }, "szskill", "GameHud.QpsEffect1", "UIxinshou011.cardEffectLeft", "UIxinshou014.SpawnEffectA", "UIxinshou015.EffectPrefabA");
		Carry(new[] { typeof(ElectricSparkUp) }, "szskill", "GameHud.QpsEffect2", "UIxinshou011.cardEffectRight", "UIxinshou014.SpawnEffectB", "UIxinshou015.EffectPrefabB");
		// Effects named alike in many scripts: by field name.
		foreach (var t in ScriptTypes)
			foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public).Where(f => f.FieldType == typeof(GameObject)))
			{
				var key = t.Name + "." + f.Name;
				if (Fields.ContainsKey(key)) continue;
				var effect = EffectByName(f.Name);
				if (effect != null) Fields[key] = (null, new[] { effect });
			}
	}

	static Type EffectByName(string field)
	{
		string n = field.ToLowerInvariant();
		if (n == "clickfx") return typeof(clickfx);
		if (n == "destoryfx") return typeof(fxdes);
		if (n == "fxskill") return typeof(fxskill);
		if (n == "fxwang") return typeof(fxwang);
		if (n == "fxwang2") return typeof(fxwang2);
		if (n == "swwang") return typeof(BurstEffect);
		if (n == "baodai") return typeof(baodaide);
		if (n == "siwang") return typeof(SpriteAnimDestroyer);
		if (n == "siwangr" || n == "siwangu" || n == "siwangd" || n == "corpseprefab") return typeof(DelayedEffect);
		if (n == "siwang1" || n == "chentu" || n.EndsWith("deatheffect") && n != "deatheffect") return typeof(AshEffect);
		if (n.Contains("blood")) return typeof(TimedEffect);
		if (n == "goldspendeffect") return typeof(FadeEffect);
		if (n == "bflive" || n == "bfspeed" || n == "fire") return typeof(FadeEffectShort);
		if (n.Contains("hiteffect")) return typeof(CritEffect);
		if (n.Contains("explosion") || n.Contains("blast") || n.Contains("burst") && n != "burstprefab" || n.Contains("levelup") || n.Contains("upgradeeffect") || n == "rewardeffect")
			return typeof(BurstEffectLarge);
		if (n == "dropprefab" || n == "deathdrop" || n == "burstprefab" || n == "deathspawnprefab") return typeof(jinbi);
		if (n == "puffeffect" || n == "deatheffect" || n == "effectprefab" || n == "swoosheffect" || n == "killeffect" || n == "fxbz") return typeof(BurstEffect);
		return null;
	}

	/// <summary>Children of spawners and card anchors: the spawn points at the lane's two ends.</summary>
	static Vector3 ChildAt(string key)
	{
		string owner = key.Substring(0, key.IndexOf('.')), field = key.Substring(key.IndexOf('.') + 1);
		bool spawner = owner == "BOSSLS" || owner == "Help011" || owner == "Help012" || owner == "Help013" || owner == "Help014" || owner == "Help015";
		if (spawner && field.Contains("Right", StringComparison.OrdinalIgnoreCase)) return new Vector3(Edge, 0, 0);
		if (spawner && field.Contains("Left", StringComparison.OrdinalIgnoreCase)) return new Vector3(-Edge, 0, 0);
		// The screen-clearing card's sparks sweep to the lane from above and below.
		if (key == "GameHud.QpsSpawnA" || key == "UIxinshou011.leftSpawn" || key == "UIxinshou014.EffectSpawnLeft" || key == "UIxinshou015.EffectSpawnLeft") return new Vector3(0, 40, 0);
		if (key == "GameHud.QpsSpawnB" || key == "UIxinshou011.rightSpawn" || key == "UIxinshou014.EffectSpawnRight" || key == "UIxinshou015.EffectSpawnRight") return new Vector3(0, -40, 0);
		if (owner == "RandomDropSpawner" || owner == "ClickBall" && field.StartsWith("SpawnPoint"))
			return new Vector3(-70 + 20 * (field.Last() - '1'), 0, 0);
		return Vector3.zero;
	}

	/// <summary>The turrets' muzzles: a shot flies along the muzzle's +z, and the turret prefabs face left.</summary>
	static Quaternion ChildTurn(string key) =>
		key == "eee01.fire" || key == "WallTurret.fire" || key == "DirectionalTurret.fire" || key == "eeelevel.fire" ? Quaternion.Euler(0, 270, 0) : Quaternion.identity;

	static GameObject PrefabFor(string key, Type type)
	{
		if (Fields.TryGetValue(key, out var carried))
		{
			var p = Engine.Prefab(key, key.Substring(key.IndexOf('.') + 1), carried.tag ?? Tag(carried.scripts[0]), carried.scripts);
			// The screen-clearing sparks sweep the whole lane.
			if (carried.scripts[0] == typeof(ElectricSparkDown) || carried.scripts[0] == typeof(ElectricSparkUp))
				p.collider.size = new Vector3(2 * Edge, 10, 20);
			return p;
		}
		if (type == typeof(GameObject))
			return Engine.Prefab(key, key.Substring(key.IndexOf('.') + 1), null);
		return Engine.Prefab(type.FullName, type.Name, Tag(type), type);
	}

	static string Tag(Type t) => Tags.TryGetValue(t, out var tag) ? tag : "Untagged";

	static Dictionary<FieldInfo, object> statics;

	/// <summary>Puts every static of the game back to its value at the program's start (a fresh start in one process).</summary>
	static void ResetStatics()
	{
		var fields = typeof(GameHud).Assembly.GetTypes().Where(t => !t.ContainsGenericParameters)
			.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			.Where(f => !f.IsLiteral && !f.IsInitOnly);
		if (statics == null) statics = fields.ToDictionary(f => f, f => f.GetValue(null));
		else foreach (var p in statics) p.Key.SetValue(null, p.Value);
	}

	public static void Install()
	{
		ResetStatics();
		Engine.BuildScene = Build;
		Engine.PrefabFor = PrefabFor;
		Engine.ChildAt = ChildAt;
		Engine.ChildTurn = ChildTurn;
		Engine.Dress = Dress;
		// 7 deep: items at z -5..1 meet the rats at z 0 (and a hedgehog at 1 a block at -5), and a worn-out block
		// (8 back) or slow trap (7 forward) slides out of their boxes before it goes, so they get OnTriggerExit and walk on.
		Collider.DefaultSize = new Vector3(10, 10, 7);
		Resources.Registered["GameGlobal"] = () => Engine.Prefab("GameGlobal", "GameGlobal", null, typeof(GameGlobal), typeof(NotDestroyOnLoadLevel));
	}

	/// <summary>Objects carrying a game script get a sprite animator, as the art objects had. A prefab that
	/// meets others (it has trigger or collision methods, or others test its tag) gets a box: solid for the
	/// rats that listen for collisions, a trigger otherwise.</summary>
	static void Dress(GameObject go)
	{
		var scripts = go.components.OfType<MonoBehaviour>().ToList();
		if (scripts.Count == 0) return;
		if (go.GetComponent<aniSprite>() == null) go.Attach(new aniSprite());
		if (!go.isPrefab || go.collider != null) return;
		bool meets = go.tag != "Untagged" || scripts.Any(s => s.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
			.Any(m => m.Name.StartsWith("OnTrigger") || m.Name.StartsWith("OnCollision")));
		if (meets) go.Attach(new Collider { isTrigger = !scripts.Any(s => Solid.Contains(s.GetType())) });
	}

	// ---- the board ----
	/// <summary>Where the spawners stand: the lane's two ends, just inside the camera's view. beijing scales the
	/// background to 268 units high, the view's height (orthographic size 134): x -80..80 on the 480x800 screen.</summary>
	public const float Edge = 76;
	/// <summary>The slot tiles, 14 units apart: the items answer a tap within 12 units of them, so a tap on one
	/// tile reaches no item on the next.</summary>
	static readonly string[] TileNames = { "TDU", "TDD", "TDL", "TDRD", "TDRL", "TDDL", "TDURD", "TDURL", "TDUDL", "TDRDL", "TDURDL" };

	static GameObject Make(string name, params Type[] scripts) => Engine.Make(name, null, scripts);
	static GameObject Zone(string name, string tag, float x, float y, float z, Vector3 size, bool trigger = true)
	{
		var go = Engine.Make(name, tag).At(x, y, z);
		go.Attach(new Collider { size = size, isTrigger = trigger });
		return go;
	}
	static GameObject At(this GameObject go, float x, float y, float z = 0) { go.transform.position = new Vector3(x, y, z); return go; }

	/// <summary>A straight lane along y = 0: slot tiles on it (z = 1, depth 2, where a click's ray meets them),
	/// the goals at both ends ("lives", solid), the exits beyond them along +z ("des") and walls ("dangban").</summary>
	static void Board(string helpZone)
	{
		for (int i = 0; i < TileNames.Length; i++)
			Zone(TileNames[i], "Untagged", -70 + 14 * i, 0, 1, new Vector3(10, 10, 2));
		foreach (var side in new[] { -1, 1 })
		{
			Zone("lives", "lives", side * 88, 0, 0, new Vector3(6, 80, 20), false);
			Zone("des", "des", side * 88, 0, 40, new Vector3(10, 80, 20));
			Zone("dangban", "dangban", side * 98, 0, 0, new Vector3(6, 268, 20));
		}
		if (helpZone != null) Zone(helpZone, helpZone, -40, 0, 0, new Vector3(10, 10, 20));
	}

	static GameObject Camera(params Type[] hud)
	{
		var cam = Engine.Make("Main Camera", "MainCamera", typeof(Camera));
		cam.GetComponent<Camera>().orthographicSize = 134;
		foreach (var t in hud) cam.Attach((Component)Activator.CreateInstance(t));
		return cam;
	}

	static void Spawners(Type right, Type left)
	{
		if (right != null) Make(right.Name, right).At(Edge, 0);
		if (left != null) Make(left.Name, left).At(-Edge, 0);
	}

	/// <summary>A task level: its supports first (taskJB's Start comes before the HUD's), the board, its
	/// spawners and tutorial objects, then the HUD on "Main Camera".</summary>
	static void TaskLevel(Type hud, string helpZone, params Type[] extra)
	{
		foreach (var t in new[] { typeof(taskJB), typeof(PauseState), typeof(stop1), typeof(shuamt), typeof(custom), typeof(Help009) })
			Make(t.Name, t);
		Board(helpZone);
		foreach (var t in extra) Make(t.Name, t);
		Camera(hud);
	}

	/// <summary>An endless map (scenes 12 and 13).</summary>
	static void Endless(Type exit, Type spawner, float spawnerX)
	{
		foreach (var t in new[] { typeof(GameProgress), exit, typeof(bonus), typeof(bonusStart), typeof(fuli1), typeof(RandomDropSpawner),
			typeof(EffectState), typeof(shuamt), typeof(stop1), typeof(PauseState), typeof(custom), typeof(Help009) })
			Make(t.Name, t);
		Make(spawner.Name, spawner).At(spawnerX, 0);
		Board(null);
		Camera(typeof(GameHud));
	}

	/// <summary>The objects each scene starts with (Unity's build settings, see DESIGN.md).</summary>
	static void Build(int index)
	{
		Make("sound", typeof(audio00));
		switch (index)
		{
			case 0:
				Make("startUI", typeof(startUI));
				Make("startLS", typeof(startLS)).At(-Edge, 0);
				Make("GameStart", typeof(GameStart));
				Camera();
				break;
			case 1:
				Make("startLS", typeof(startLS)).At(-Edge, 0);
				TaskLevel(typeof(UIxinshou01), "Help", typeof(Help001), typeof(tishi), typeof(destory0), typeof(ZOrderOnHelpSix), typeof(ZOrderOnHelpEight));
				break;
			case 2:
				Spawners(typeof(aaaxinshou02), typeof(bbbxinshou02));
				TaskLevel(typeof(UIxinshou02), "Help02", typeof(Help002), typeof(destory1), typeof(destory2), typeof(destory3), typeof(destory6));
				break;
			case 3:
				Spawners(typeof(aaaxinshou03), typeof(bbbxinshou03));
				TaskLevel(typeof(UIxinshou03), "Help03", typeof(Help003), typeof(destory1), typeof(destory2), typeof(destory4), typeof(HelpWatcher));
				break;
			case 4:
				Spawners(typeof(aaaxinshou04), typeof(bbbxinshou04));
				TaskLevel(typeof(UIxinshou04), null, typeof(Help004), typeof(destory1));
				break;
			case 5:
				Spawners(typeof(aaaxinshou05), typeof(bbbxinshou05));
				Spawners(typeof(aaaxinshou05L), typeof(aaaxinshou05R));
				Make("aaaxinshou05U", typeof(aaaxinshou05U)).At(0, -60);
				Make("aaaxinshou05D", typeof(aaaxinshou05D)).At(0, 60);
				TaskLevel(typeof(UIxinshou05), "Help05", typeof(Help005), typeof(destory1), typeof(destory2), typeof(destory3), typeof(destorybz02),
					typeof(destory5), typeof(destorybz01), typeof(destorybz03));
				break;
			case 6:
				Spawners(typeof(aaaxinshou05), typeof(bbbxinshou05));
				TaskLevel(typeof(UIxinshou06), null, typeof(Help006), typeof(destorycw01), typeof(destorycw02));
				break;
			case 7:
				Spawners(typeof(aaaxinshou07), typeof(bbbxinshou07));
				TaskLevel(typeof(UIxinshou07), null);
				break;
			case 8:
				Spawners(typeof(aaaxinshou08), typeof(bbbxinshou08));
				TaskLevel(typeof(UIxinshou08), null);
				break;
			case 9:
				Spawners(typeof(aaaxinshou09), typeof(bbbxinshou09));
				TaskLevel(typeof(UIxinshou09), null, typeof(Help09));
				break;
			case 10:
				Spawners(typeof(aaaxinshou010), typeof(bbbxinshou010));
				TaskLevel(typeof(UIxinshou010), null, typeof(Help010));
				break;
			case 11:
				Spawners(typeof(aaaxinshou011), typeof(bbbxinshou011));
				TaskLevel(typeof(UIxinshou011), null, typeof(Help011));
				break;
			case 12:
				Endless(typeof(quit), typeof(EnemySpawner), Edge);
				break;
			case 13:
				Endless(typeof(quit02), typeof(EnemySpawner2), -Edge);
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
			case 16:
				TaskLevel(typeof(UIxinshou012), null, typeof(Help012));
				break;
			case 17:
				TaskLevel(typeof(UIxinshou013), null, typeof(Help013));
				break;
			case 18:
				TaskLevel(typeof(UIxinshou014), null, typeof(Help014));
				break;
			case 19:
				TaskLevel(typeof(UIxinshou015), null, typeof(Help015));
				break;
		}
	}
}
