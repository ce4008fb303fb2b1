/*
 * Spawns one enemy wave for the current GameProgress.TitleLevel and then removes itself. Start
 * rolls a random value once and, for levels 54 to 100, plays entry sounds from the audio00
 * component on the object named "sound". Update compares TitleLevel with fixed level numbers each
 * frame. On a match it instantiates that wave's prefabs at the assigned spawn points, gives each
 * new enemy a starting curDir, and destroys its own GameObject so the wave is created once. Levels
 * 101 and 102 use the rolled value to choose among several waves, and four levels also wait for
 * stop1.st to equal 0.
 */
using UnityEngine;

/// <summary>
/// Every spawn point and prefab used by the current level's wave must be assigned on the component.
/// If one is missing, Unity throws inside Update before Destroy is reached, so the same block is
/// tried again on the next frame. For level values that match no block, the component stays alive
/// and spawns nothing.
/// </summary>
public class BOSSLS : MonoBehaviour {
	/// <summary>
	/// Ten spawn points. In every wave, enemies placed on a Right-named point (odd number) get
	/// Vector3.left and those on a Left-named point (even number) get Vector3.right. Each ten-enemy
	/// wave puts exactly one enemy on each point, while smaller waves use a subset.
	/// </summary>
	public Transform RightSpawn01;
	public Transform LeftSpawn02;
	public Transform RightSpawn03;
	public Transform LeftSpawn04;
	public Transform RightSpawn05;
	public Transform LeftSpawn06;
	public Transform RightSpawn07;
	public Transform LeftSpawn08;
	public Transform RightSpawn09;
	public Transform LeftSpawn10;

	/// <summary>
	/// Each prefab reference is typed by its enemy component, so Instantiate returns that component
	/// directly and curDir can be set without a GetComponent call. Each family except
	/// BlackWalkerPrefab has an Alt partner with its own component type, and waves mix the Alt in
	/// at chosen spawn points.
	/// </summary>
	public Bheishu BlackWalkerPrefab;
	public Bbaishu WhiteWalkerPrefab;
	public Bbaishu02 WhiteWalkerAltPrefab;
	public Bmushu WoodWalkerPrefab;
	public Bmushu02 WoodWalkerAltPrefab;
	public Bchanchu HopperPrefab;
	public Bchanchu02 HopperAltPrefab;
	public Blougu LurkerPrefab;
	public Blougu02 LurkerAltPrefab;
	public SpiderEnemy SpiderPrefab;
	public SpiderEnemy2 SpiderAltPrefab;
	public WanderingBoss StomperPrefab;
	public ShoeMonster StomperAltPrefab;

	/// <summary>
	/// minP and maxP bound the roll made in Start. Update compares currentP with fixed thresholds
	/// between 0 and 1 for levels 101 and 102, so changing these bounds would make some branches
	/// unreachable or shift how often they are chosen.
	/// </summary>
	private float minP = 0;
	private float maxP = 1;
	/// <summary>
	/// Rolled once per instance in Start and never reassigned, so the wave chosen for level 101 or
	/// 102 stays fixed for this spawner's lifetime.
	/// </summary>
	private float currentP;

	/// <summary>
	/// Cached in Start and used again in Update for levels 101 and 102. GameObject.Find returns
	/// null when no active object named "sound" exists, and the GetComponent calls on it then
	/// throw.
	/// </summary>
	private GameObject sound;

	/// <summary>
	/// Unity calls Start before the first Update, so for levels 61 to 94 the family's entry sound
	/// is started before the wave is spawned.
	/// </summary>
	void Start () {
		// For floats, Unity's Random.Range includes both ends, so currentP lies in [0, 1]. The
		// closing currentP <= 1f tests in Update therefore also catch a roll of exactly 1.
		currentP=Random.Range(minP,maxP);	
		// Looked up every time a spawner starts, even for levels 31 to 53, where neither Start nor
		// Update plays anything from it.
		sound = GameObject.Find("sound");
		// The four bands overlap, and a level plays every clip whose band contains it. Example:
		// TitleLevel 66 satisfies 53<66<71 and 64<66<81, so yschusheng01, yschusheng02 and
		// zzchusheng all play. The lurker levels 61 to 64 fall in this band only, so they get just
		// the yschusheng pair.
		if(GameProgress.TitleLevel>53&&GameProgress.TitleLevel<71){
			sound.GetComponent<audio00>().yschusheng01.Play();
			sound.GetComponent<audio00>().yschusheng02.Play();
		}
		// Covers 65 to 80. The spider levels 71 to 74 fall in this band alone, because 64 fails
		// the strict > here and 71 fails TitleLevel<71 above.
		if(GameProgress.TitleLevel>64&&GameProgress.TitleLevel<81){
			sound.GetComponent<audio00>().zzchusheng.Play();
		}
		// Covers 75 to 90. The stomper levels 81 to 84 land here and nowhere else, since 81 fails
		// TitleLevel<81 above and 84 fails TitleLevel>84 below.
		if(GameProgress.TitleLevel>74&&GameProgress.TitleLevel<91){
			sound.GetComponent<audio00>().xzchusheng.Play();
		}
		// Covers 85 to 100, which matches the hopper levels 91 to 94. Levels 101 and 102 fall
		// outside every band, so their clips are played in Update, in the same step that picks the
		// random wave.
		if(GameProgress.TitleLevel>84&&GameProgress.TitleLevel<101){
			sound.GetComponent<audio00>().ccchusheng.Play();
		}
	}

	/// <summary>
	/// Each block tests for one exact level value, so blocks for different values cannot both match
	/// the same value. The first frame in which a block completes also schedules this object's
	/// destruction. Level values with no block, for example 34 or 100, leave the spawner checking
	/// every frame without effect.
	/// </summary>
	void Update () {
		// Level 31: two black walkers, one at RightSpawn01 and one at LeftSpawn02. Levels 31 to 33
		// grow this wave to 2, 5 and 8 walkers.
		if (GameProgress.TitleLevel==31){
			// Instantiate clones the prefab at the spawn point's position and rotation, with no
			// parent, so the spawn points do not own the new enemies.
			Bheishu bheishuR01=Instantiate(BlackWalkerPrefab,RightSpawn01.transform.position,RightSpawn01.transform.rotation)as Bheishu;
			// curDir is set after the clone's Awake has run during Instantiate, but before its
			// Start and first Update.
			bheishuR01.curDir=Vector3.left;
			Bheishu bheishuL02=Instantiate(BlackWalkerPrefab,LeftSpawn02.transform.position,LeftSpawn02.transform.rotation)as Bheishu;
			bheishuL02.curDir=Vector3.right;
			// Destroy is deferred until the end of the frame, so the later level checks in this
			// Update still run. No further Update call follows, which stops the wave from being
			// spawned a second time.
			Destroy(gameObject);

		}
		
		// Level 32: five walkers, three on Right points 01, 05 and 07 and two on Left points 02
		// and 06. Points 03, 04 and 08 to 10 stay empty.
		if (GameProgress.TitleLevel==32){
			Bheishu bheishuR01=Instantiate(BlackWalkerPrefab,RightSpawn01.transform.position,RightSpawn01.transform.rotation)as Bheishu;
			bheishuR01.curDir=Vector3.left;
			Bheishu bheishuL02=Instantiate(BlackWalkerPrefab,LeftSpawn02.transform.position,LeftSpawn02.transform.rotation)as Bheishu;
			bheishuL02.curDir=Vector3.right;
			Bheishu bheishuR05=Instantiate(BlackWalkerPrefab,RightSpawn05.transform.position,RightSpawn05.transform.rotation)as Bheishu;
			bheishuR05.curDir=Vector3.left;
			Bheishu bheishuL06=Instantiate(BlackWalkerPrefab,LeftSpawn06.transform.position,LeftSpawn06.transform.rotation)as Bheishu;
			bheishuL06.curDir=Vector3.right;
			Bheishu bheishuR07=Instantiate(BlackWalkerPrefab,RightSpawn07.transform.position,RightSpawn07.transform.rotation)as Bheishu;
			bheishuR07.curDir=Vector3.left;
			Destroy(gameObject);
		}
		// Level 33: eight walkers on points 01 to 08, alternating Right and Left, with 09 and 10
		// unused.
		if (GameProgress.TitleLevel==33){
			Bheishu bheishuR01=Instantiate(BlackWalkerPrefab,RightSpawn01.transform.position,RightSpawn01.transform.rotation)as Bheishu;
			bheishuR01.curDir=Vector3.left;
			Bheishu bheishuL02=Instantiate(BlackWalkerPrefab,LeftSpawn02.transform.position,LeftSpawn02.transform.rotation)as Bheishu;
			bheishuL02.curDir=Vector3.right;
			Bheishu bheishuR03=Instantiate(BlackWalkerPrefab,RightSpawn03.transform.position,RightSpawn03.transform.rotation)as Bheishu;
			bheishuR03.curDir=Vector3.left;
			Bheishu bheishuL04=Instantiate(BlackWalkerPrefab,LeftSpawn04.transform.position,LeftSpawn04.transform.rotation)as Bheishu;
			bheishuL04.curDir=Vector3.right;
			Bheishu bheishuR05=Instantiate(BlackWalkerPrefab,RightSpawn05.transform.position,RightSpawn05.transform.rotation)as Bheishu;
			bheishuR05.curDir=Vector3.left;
			Bheishu bheishuL06=Instantiate(BlackWalkerPrefab,LeftSpawn06.transform.position,LeftSpawn06.transform.rotation)as Bheishu;
			bheishuL06.curDir=Vector3.right;
			Bheishu bheishuR07=Instantiate(BlackWalkerPrefab,RightSpawn07.transform.position,RightSpawn07.transform.rotation)as Bheishu;
			bheishuR07.curDir=Vector3.left;
			Bheishu bheishuL08=Instantiate(BlackWalkerPrefab,LeftSpawn08.transform.position,LeftSpawn08.transform.rotation)as Bheishu;
			bheishuL08.curDir=Vector3.right;
			Destroy(gameObject);
		}

		// Level 41: three white walkers. The Alt variant takes RightSpawn01, and the two base
		// walkers use RightSpawn03 and LeftSpawn02.
		if (GameProgress.TitleLevel==41){
			Bbaishu bbaishuR03=Instantiate(WhiteWalkerPrefab,RightSpawn03.transform.position,RightSpawn03.transform.rotation)as Bbaishu;
			bbaishuR03.curDir=Vector3.left;
			Bbaishu bbaishuL02=Instantiate(WhiteWalkerPrefab,LeftSpawn02.transform.position,LeftSpawn02.transform.rotation)as Bbaishu;
			bbaishuL02.curDir=Vector3.right;
			// The Alt prefab carries its own component type, Bbaishu02, so it needs its own typed
			// field and local even though it is placed and aimed the same way as the base walker.
			Bbaishu02 bbaishu02R01=Instantiate(WhiteWalkerAltPrefab,RightSpawn01.transform.position,RightSpawn01.transform.rotation)as Bbaishu02;
			bbaishu02R01.curDir=Vector3.left;
			Destroy(gameObject);
		}
		// Level 42: six base white walkers on Right 01, 03, 05 and 07 and Left 02 and 06, with no
		// Alt variant.
		if (GameProgress.TitleLevel==42){
			Bbaishu bbaishuR01=Instantiate(WhiteWalkerPrefab,RightSpawn01.transform.position,RightSpawn01.transform.rotation)as Bbaishu;
			bbaishuR01.curDir=Vector3.left;
			Bbaishu bbaishuL02=Instantiate(WhiteWalkerPrefab,LeftSpawn02.transform.position,LeftSpawn02.transform.rotation)as Bbaishu;
			bbaishuL02.curDir=Vector3.right;
			Bbaishu bbaishuR03=Instantiate(WhiteWalkerPrefab,RightSpawn03.transform.position,RightSpawn03.transform.rotation)as Bbaishu;
			bbaishuR03.curDir=Vector3.left;
			Bbaishu bbaishuR05=Instantiate(WhiteWalkerPrefab,RightSpawn05.transform.position,RightSpawn05.transform.rotation)as Bbaishu;
			bbaishuR05.curDir=Vector3.left;
			Bbaishu bbaishuL06=Instantiate(WhiteWalkerPrefab,LeftSpawn06.transform.position,LeftSpawn06.transform.rotation)as Bbaishu;
			bbaishuL06.curDir=Vector3.right;
			Bbaishu bbaishuR07=Instantiate(WhiteWalkerPrefab,RightSpawn07.transform.position,RightSpawn07.transform.rotation)as Bbaishu;
			bbaishuR07.curDir=Vector3.left;
			Destroy(gameObject);
		}
		
		// Level 43: nine white walkers, eight base ones plus the Alt at RightSpawn05. This is the
		// first wave to use RightSpawn09, and only LeftSpawn10 stays empty.
		if (GameProgress.TitleLevel==43){
			Bbaishu bbaishuR01=Instantiate(WhiteWalkerPrefab,RightSpawn01.transform.position,RightSpawn01.transform.rotation)as Bbaishu;
			bbaishuR01.curDir=Vector3.left;
			Bbaishu bbaishuL02=Instantiate(WhiteWalkerPrefab,LeftSpawn02.transform.position,LeftSpawn02.transform.rotation)as Bbaishu;
			bbaishuL02.curDir=Vector3.right;
			Bbaishu bbaishuR03=Instantiate(WhiteWalkerPrefab,RightSpawn03.transform.position,RightSpawn03.transform.rotation)as Bbaishu;
			bbaishuR03.curDir=Vector3.left;
			Bbaishu bbaishuL04=Instantiate(WhiteWalkerPrefab,LeftSpawn04.transform.position,LeftSpawn04.transform.rotation)as Bbaishu;
			bbaishuL04.curDir=Vector3.right;
			Bbaishu bbaishuR09=Instantiate(WhiteWalkerPrefab,RightSpawn09.transform.position,RightSpawn09.transform.rotation)as Bbaishu;
			bbaishuR09.curDir=Vector3.left;
			Bbaishu bbaishuL06=Instantiate(WhiteWalkerPrefab,LeftSpawn06.transform.position,LeftSpawn06.transform.rotation)as Bbaishu;
			bbaishuL06.curDir=Vector3.right;
			Bbaishu bbaishuR07=Instantiate(WhiteWalkerPrefab,RightSpawn07.transform.position,RightSpawn07.transform.rotation)as Bbaishu;
			bbaishuR07.curDir=Vector3.left;
			Bbaishu bbaishuL08=Instantiate(WhiteWalkerPrefab,LeftSpawn08.transform.position,LeftSpawn08.transform.rotation)as Bbaishu;
			bbaishuL08.curDir=Vector3.right;
			Bbaishu02 bbaishu02R05=Instantiate(WhiteWalkerAltPrefab,RightSpawn05.transform.position,RightSpawn05.transform.rotation)as Bbaishu02;
			bbaishu02R05.curDir=Vector3.left;	
			Destroy(gameObject);	
		}
		
		// Level 51: two wood walkers at RightSpawn05 and LeftSpawn06. Levels 51 to 53 add one
		// enemy each, giving 2, 3 and 4.
		if(GameProgress.TitleLevel==51){
			Bmushu bmushuR05=Instantiate(WoodWalkerPrefab,RightSpawn05.transform.position,RightSpawn05.transform.rotation)as Bmushu;
			bmushuR05.curDir=Vector3.left;
			Bmushu  bmushuL06=Instantiate(WoodWalkerPrefab , LeftSpawn06.transform.position ,LeftSpawn06.transform.rotation )as Bmushu ;
			bmushuL06.curDir=Vector3.right;
			Destroy(gameObject);
		}
		// Level 52: three wood walkers. The Alt variant takes LeftSpawn06, and base walkers stand
		// at RightSpawn05 and LeftSpawn04.
		if(GameProgress.TitleLevel==52){
			Bmushu bmushuR05=Instantiate(WoodWalkerPrefab,RightSpawn05.transform.position,RightSpawn05.transform.rotation)as Bmushu;
			bmushuR05.curDir=Vector3.left;
			Bmushu02  bmushu02L06=Instantiate(WoodWalkerAltPrefab , LeftSpawn06.transform.position ,LeftSpawn06.transform.rotation )as Bmushu02 ;
			bmushu02L06.curDir=Vector3.right;
			Bmushu  bmushuL04=Instantiate(WoodWalkerPrefab , LeftSpawn04.transform.position ,LeftSpawn04.transform.rotation )as Bmushu ;
			bmushuL04.curDir=Vector3.right;
			Destroy(gameObject);
		}

		// Level 53: four wood walkers on points 03 to 06, with the Alt at RightSpawn03. Start
		// plays nothing for this level because the lowest sound band begins above 53.
		if(GameProgress.TitleLevel==53){
			Bmushu bmushuR05=Instantiate(WoodWalkerPrefab,RightSpawn05.transform.position,RightSpawn05.transform.rotation)as Bmushu;
			bmushuR05.curDir=Vector3.left;
			Bmushu  bmushuL06=Instantiate(WoodWalkerPrefab , LeftSpawn06.transform.position ,LeftSpawn06.transform.rotation )as Bmushu ;
			bmushuL06.curDir=Vector3.right;
			Bmushu02  bmushu02R03=Instantiate(WoodWalkerAltPrefab , RightSpawn03.transform.position ,RightSpawn03.transform.rotation )as Bmushu02 ;
			bmushu02R03.curDir=Vector3.left;
			Bmushu  bmushuL04=Instantiate(WoodWalkerPrefab , LeftSpawn04.transform.position ,LeftSpawn04.transform.rotation )as Bmushu ;
			bmushuL04.curDir=Vector3.right;
			Destroy(gameObject);
		}


		// Level 61 spawns only while stop1.st equals 0. Otherwise the block is skipped, the
		// spawner is not destroyed, and the test repeats every frame until the value is 0; then
		// four lurkers appear on points 01, 02, 05 and 06. Levels 71, 81 and 91 carry the same
		// gate, while the levels that follow each of them do not.
		if(GameProgress.TitleLevel==61&&stop1.st==0){
			Blougu bloguR01=Instantiate(LurkerPrefab , RightSpawn01.transform.position ,RightSpawn01.transform.rotation )as Blougu ;
			bloguR01.curDir=Vector3.left;
			Blougu bloguL02=Instantiate(LurkerPrefab , LeftSpawn02.transform.position ,LeftSpawn02.transform.rotation )as Blougu ;
			bloguL02.curDir=Vector3.right;
			Blougu bloguR05=Instantiate(LurkerPrefab , RightSpawn05.transform.position ,RightSpawn05.transform.rotation )as Blougu ;
			bloguR05.curDir=Vector3.left;
			Blougu bloguL06=Instantiate(LurkerPrefab , LeftSpawn06.transform.position ,LeftSpawn06.transform.rotation )as Blougu ;
			bloguL06.curDir=Vector3.right;
			Destroy(gameObject);
		}
		// Level 62: six lurkers on points 01, 02 and 05 to 08, five base ones and the Alt at
		// RightSpawn05.
		if(GameProgress.TitleLevel==62){
			Blougu bloguR01=Instantiate(LurkerPrefab , RightSpawn01.transform.position ,RightSpawn01.transform.rotation )as Blougu ;
			bloguR01.curDir=Vector3.left;
			Blougu bloguL02=Instantiate(LurkerPrefab , LeftSpawn02.transform.position ,LeftSpawn02.transform.rotation )as Blougu ;
			bloguL02.curDir=Vector3.right;
			Blougu bloguR07=Instantiate(LurkerPrefab , RightSpawn07.transform.position ,RightSpawn07.transform.rotation )as Blougu ;
			bloguR07.curDir=Vector3.left;
			Blougu bloguL06=Instantiate(LurkerPrefab , LeftSpawn06.transform.position ,LeftSpawn06.transform.rotation )as Blougu ;
			bloguL06.curDir=Vector3.right;
			Blougu02 blougu02R05=Instantiate(LurkerAltPrefab , RightSpawn05.transform.position ,RightSpawn05.transform.rotation )as Blougu02 ;
			blougu02R05.curDir=Vector3.left;
			Blougu bloguL08=Instantiate(LurkerPrefab , LeftSpawn08.transform.position ,LeftSpawn08.transform.rotation )as Blougu ;
			bloguL08.curDir=Vector3.right;
			Destroy(gameObject);
		}
		// Level 63: eight lurkers on points 01 to 08, with the Alt on LeftSpawn08 this time
		// instead of a Right point.
		if(GameProgress.TitleLevel==63){
			Blougu bloguR01=Instantiate(LurkerPrefab , RightSpawn01.transform.position ,RightSpawn01.transform.rotation )as Blougu ;
			bloguR01.curDir=Vector3.left;
			Blougu bloguL02=Instantiate(LurkerPrefab , LeftSpawn02.transform.position ,LeftSpawn02.transform.rotation )as Blougu ;
			bloguL02.curDir=Vector3.right;
			Blougu bloguR03=Instantiate(LurkerPrefab , RightSpawn03.transform.position ,RightSpawn03.transform.rotation )as Blougu ;
			bloguR03.curDir=Vector3.left;
			Blougu bloguL04=Instantiate(LurkerPrefab , LeftSpawn04.transform.position ,LeftSpawn04.transform.rotation )as Blougu ;
			bloguL04.curDir=Vector3.right;
			Blougu bloguR05=Instantiate(LurkerPrefab , RightSpawn05.transform.position ,RightSpawn05.transform.rotation )as Blougu ;
			bloguR05.curDir=Vector3.left;
			Blougu bloguL06=Instantiate(LurkerPrefab , LeftSpawn06.transform.position ,LeftSpawn06.transform.rotation )as Blougu ;
			bloguL06.curDir=Vector3.right;
			Blougu bloguR07=Instantiate(LurkerPrefab , RightSpawn07.transform.position ,RightSpawn07.transform.rotation )as Blougu ;
			bloguR07.curDir=Vector3.left;
			Blougu02 blougu02L08=Instantiate(LurkerAltPrefab , LeftSpawn08.transform.position ,LeftSpawn08.transform.rotation )as Blougu02 ;
			blougu02L08.curDir=Vector3.right;
			Destroy(gameObject);
		}
		// Level 64: ten lurkers, one on every spawn point. Base lurkers fill 01 to 04 and 06 to
		// 09, and the two Alt lurkers take RightSpawn05 and LeftSpawn10. Levels 74, 84 and 94
		// repeat this layout and Alt placement with their own families.
		if(GameProgress.TitleLevel==64){
			Blougu bloguR01=Instantiate(LurkerPrefab , RightSpawn01.transform.position ,RightSpawn01.transform.rotation )as Blougu ;
			bloguR01.curDir=Vector3.left;
			Blougu bloguL02=Instantiate(LurkerPrefab , LeftSpawn02.transform.position ,LeftSpawn02.transform.rotation )as Blougu ;
			bloguL02.curDir=Vector3.right;
			Blougu bloguR09=Instantiate(LurkerPrefab , RightSpawn09.transform.position ,RightSpawn09.transform.rotation )as Blougu ;
			bloguR09.curDir=Vector3.left;
			Blougu bloguL06=Instantiate(LurkerPrefab , LeftSpawn06.transform.position ,LeftSpawn06.transform.rotation )as Blougu ;
			bloguL06.curDir=Vector3.right;
			Blougu bloguR07=Instantiate(LurkerPrefab , RightSpawn07.transform.position ,RightSpawn07.transform.rotation )as Blougu ;
			bloguR07.curDir=Vector3.left;
			Blougu bloguL08=Instantiate(LurkerPrefab , LeftSpawn08.transform.position ,LeftSpawn08.transform.rotation )as Blougu ;
			bloguL08.curDir=Vector3.right;
			Blougu bloguR03=Instantiate(LurkerPrefab , RightSpawn03.transform.position ,RightSpawn03.transform.rotation )as Blougu ;
			bloguR03.curDir=Vector3.left;
			Blougu bloguL04=Instantiate(LurkerPrefab , LeftSpawn04.transform.position ,LeftSpawn04.transform.rotation )as Blougu ;
			bloguL04.curDir=Vector3.right;
			Blougu02 blougu02R05=Instantiate(LurkerAltPrefab , RightSpawn05.transform.position ,RightSpawn05.transform.rotation )as Blougu02 ;
			blougu02R05.curDir=Vector3.left;
			Blougu02 blougu02L10=Instantiate(LurkerAltPrefab , LeftSpawn10.transform.position ,LeftSpawn10.transform.rotation )as Blougu02 ;
			blougu02L10.curDir=Vector3.right;
			Destroy(gameObject);
		}
		// Level 71: four spiders on points 01 to 04, gated on stop1.st being 0 like level 61.
		// Start has already played zzchusheng for this level.
		if(GameProgress.TitleLevel==71&&stop1.st==0){
			SpiderEnemy bzhizhuR01=Instantiate(SpiderPrefab , RightSpawn01.transform.position ,RightSpawn01.transform.rotation )as SpiderEnemy ;
			bzhizhuR01.curDir=Vector3.left;

			SpiderEnemy bzhizhuL02=Instantiate(SpiderPrefab , LeftSpawn02.transform.position ,LeftSpawn02.transform.rotation )as SpiderEnemy ;
			bzhizhuL02.curDir=Vector3.right;

			SpiderEnemy bzhizhuR03=Instantiate(SpiderPrefab , RightSpawn03.transform.position ,RightSpawn03.transform.rotation )as SpiderEnemy ;
			bzhizhuR03.curDir=Vector3.left;

			SpiderEnemy bzhizhuL04=Instantiate(SpiderPrefab , LeftSpawn04.transform.position ,LeftSpawn04.transform.rotation )as SpiderEnemy ;
			bzhizhuL04.curDir=Vector3.right;
			Destroy(gameObject);
		} 
		
		// Level 72: six spiders, with SpiderEnemy2 at LeftSpawn08 and SpiderEnemy at 01, 02, 05,
		// 06 and 07. Each if block is its own scope, so reusing local names such as bzhizhuR01
		// across blocks does not clash.
		if(GameProgress.TitleLevel==72){
			SpiderEnemy bzhizhuR01=Instantiate(SpiderPrefab , RightSpawn01.transform.position ,RightSpawn01.transform.rotation )as SpiderEnemy ;
			bzhizhuR01.curDir=Vector3.left;

			SpiderEnemy bzhizhuL02=Instantiate(SpiderPrefab , LeftSpawn02.transform.position ,LeftSpawn02.transform.rotation )as SpiderEnemy ;
			bzhizhuL02.curDir=Vector3.right;
			
			SpiderEnemy bzhizhuR05=Instantiate(SpiderPrefab , RightSpawn05.transform.position ,RightSpawn05.transform.rotation )as SpiderEnemy ;
			bzhizhuR05.curDir=Vector3.left;
			
			SpiderEnemy2 bzhizhu02L08=Instantiate(SpiderAltPrefab , LeftSpawn08.transform.position ,LeftSpawn08.transform.rotation )as SpiderEnemy2 ;
			bzhizhu02L08.curDir=Vector3.right;
			
			SpiderEnemy bzhizhuR07=Instantiate(SpiderPrefab , RightSpawn07.transform.position ,RightSpawn07.transform.rotation )as SpiderEnemy ;
			bzhizhuR07.curDir=Vector3.left;
			
			SpiderEnemy bzhizhuL06=Instantiate(SpiderPrefab , LeftSpawn06.transform.position ,LeftSpawn06.transform.rotation )as SpiderEnemy ;
			bzhizhuL06.curDir=Vector3.right;
			Destroy(gameObject);
		} 
		// Level 73: eight spiders on points 01 to 08, with the variant again at LeftSpawn08.
		if(GameProgress.TitleLevel==73){
			SpiderEnemy bzhizhuR01=Instantiate(SpiderPrefab , RightSpawn01.transform.position ,RightSpawn01.transform.rotation )as SpiderEnemy ;
			bzhizhuR01.curDir=Vector3.left;
			
			SpiderEnemy bzhizhuL02=Instantiate(SpiderPrefab , LeftSpawn02.transform.position ,LeftSpawn02.transform.rotation )as SpiderEnemy ;
			bzhizhuL02.curDir=Vector3.right;
			
			SpiderEnemy bzhizhuR03=Instantiate(SpiderPrefab , RightSpawn03.transform.position ,RightSpawn03.transform.rotation )as SpiderEnemy ;
			bzhizhuR03.curDir=Vector3.left;
			
			SpiderEnemy bzhizhuL04=Instantiate(SpiderPrefab , LeftSpawn04.transform.position ,LeftSpawn04.transform.rotation )as SpiderEnemy ;
			bzhizhuL04.curDir=Vector3.right;
			
			SpiderEnemy bzhizhuR05=Instantiate(SpiderPrefab , RightSpawn05.transform.position ,RightSpawn05.transform.rotation )as SpiderEnemy ;
			bzhizhuR05.curDir=Vector3.left;
			
			SpiderEnemy bzhizhuL06=Instantiate(SpiderPrefab , LeftSpawn06.transform.position ,LeftSpawn06.transform.rotation )as SpiderEnemy ;
			bzhizhuL06.curDir=Vector3.right;
			
			SpiderEnemy bzhizhuR07=Instantiate(SpiderPrefab , RightSpawn07.transform.position ,RightSpawn07.transform.rotation )as SpiderEnemy ;
			bzhizhuR07.curDir=Vector3.left;
			
			SpiderEnemy2 bzhizhu02L08=Instantiate(SpiderAltPrefab , LeftSpawn08.transform.position ,LeftSpawn08.transform.rotation )as SpiderEnemy2 ;
			bzhizhu02L08.curDir=Vector3.right;
			Destroy(gameObject);
		} 
		
		// Level 74: ten spiders in the level 64 layout, with SpiderEnemy2 at RightSpawn05 and
		// LeftSpawn10.
		if(GameProgress.TitleLevel==74){
			SpiderEnemy bzhizhuR01=Instantiate(SpiderPrefab , RightSpawn01.transform.position ,RightSpawn01.transform.rotation )as SpiderEnemy ;
			bzhizhuR01.curDir=Vector3.left;
			
			SpiderEnemy bzhizhuL02=Instantiate(SpiderPrefab , LeftSpawn02.transform.position ,LeftSpawn02.transform.rotation )as SpiderEnemy ;
			bzhizhuL02.curDir=Vector3.right;
			
			SpiderEnemy bzhizhuR09=Instantiate(SpiderPrefab , RightSpawn09.transform.position ,RightSpawn09.transform.rotation )as SpiderEnemy ;
			bzhizhuR09.curDir=Vector3.left;
			
			SpiderEnemy bzhizhuL06=Instantiate(SpiderPrefab , LeftSpawn06.transform.position ,LeftSpawn06.transform.rotation )as SpiderEnemy ;
			bzhizhuL06.curDir=Vector3.right;
			
			SpiderEnemy bzhizhuR07=Instantiate(SpiderPrefab , RightSpawn07.transform.position ,RightSpawn07.transform.rotation )as SpiderEnemy ;
			bzhizhuR07.curDir=Vector3.left;
			
			SpiderEnemy bzhizhuL08=Instantiate(SpiderPrefab , LeftSpawn08.transform.position ,LeftSpawn08.transform.rotation )as SpiderEnemy ;
			bzhizhuL08.curDir=Vector3.right;
			
			SpiderEnemy bzhizhuR03=Instantiate(SpiderPrefab , RightSpawn03.transform.position ,RightSpawn03.transform.rotation )as SpiderEnemy ;
			bzhizhuR03.curDir=Vector3.left;
			
			SpiderEnemy bzhizhuL04=Instantiate(SpiderPrefab , LeftSpawn04.transform.position ,LeftSpawn04.transform.rotation )as SpiderEnemy ;
			bzhizhuL04.curDir=Vector3.right;
			
			SpiderEnemy2 bzhizhu02R05=Instantiate(SpiderAltPrefab , RightSpawn05.transform.position ,RightSpawn05.transform.rotation )as SpiderEnemy2 ;
			bzhizhu02R05.curDir=Vector3.left;
			
			SpiderEnemy2 bzhizhu02L10=Instantiate(SpiderAltPrefab , LeftSpawn10.transform.position ,LeftSpawn10.transform.rotation )as SpiderEnemy2 ;
			bzhizhu02L10.curDir=Vector3.right;
			Destroy(gameObject);
		} 
		// Level 81: four WanderingBoss enemies on points 01 to 04. Like 61 and 71, it waits until
		// stop1.st is 0.
		if(GameProgress.TitleLevel==81&&stop1.st==0){
			WanderingBoss bxieziR01=Instantiate(StomperPrefab , RightSpawn01.transform.position ,RightSpawn01.transform.rotation )as WanderingBoss ;
			bxieziR01.curDir=Vector3.left;
			
			WanderingBoss bxieziL02=Instantiate(StomperPrefab , LeftSpawn02.transform.position ,LeftSpawn02.transform.rotation )as WanderingBoss ;
			bxieziL02.curDir=Vector3.right;
			
			WanderingBoss bxieziR03=Instantiate(StomperPrefab , RightSpawn03.transform.position ,RightSpawn03.transform.rotation )as WanderingBoss ;
			bxieziR03.curDir=Vector3.left;
			
			WanderingBoss bxieziL04=Instantiate(StomperPrefab , LeftSpawn04.transform.position ,LeftSpawn04.transform.rotation )as WanderingBoss ;
			bxieziL04.curDir=Vector3.right;
			Destroy(gameObject);
		}
		// Level 82: six enemies, the ShoeMonster at LeftSpawn08 and five WanderingBoss at 01, 02,
		// 05, 06 and 07. This is the same layout as levels 72 and 92.
		if(GameProgress.TitleLevel==82){
			WanderingBoss bxieziR01=Instantiate(StomperPrefab , RightSpawn01.transform.position ,RightSpawn01.transform.rotation )as WanderingBoss ;
			bxieziR01.curDir=Vector3.left;
			
			WanderingBoss bxieziL02=Instantiate(StomperPrefab , LeftSpawn02.transform.position ,LeftSpawn02.transform.rotation )as WanderingBoss ;
			bxieziL02.curDir=Vector3.right;
			
			WanderingBoss bxieziR05=Instantiate(StomperPrefab , RightSpawn05.transform.position ,RightSpawn05.transform.rotation )as WanderingBoss ;
			bxieziR05.curDir=Vector3.left;
			
			ShoeMonster bxiezi02L08=Instantiate(StomperAltPrefab , LeftSpawn08.transform.position ,LeftSpawn08.transform.rotation )as ShoeMonster ;
			bxiezi02L08.curDir=Vector3.right;
			
			WanderingBoss bxieziR07=Instantiate(StomperPrefab , RightSpawn07.transform.position ,RightSpawn07.transform.rotation )as WanderingBoss ;
			bxieziR07.curDir=Vector3.left;
			
			WanderingBoss bxieziL06=Instantiate(StomperPrefab , LeftSpawn06.transform.position ,LeftSpawn06.transform.rotation )as WanderingBoss ;
			bxieziL06.curDir=Vector3.right;
			Destroy(gameObject);
		}
		// Level 83: seven WanderingBoss on points 01 to 07 and the ShoeMonster on LeftSpawn08,
		// matching the layout of levels 63, 73 and 93.
		if(GameProgress.TitleLevel==83){
			WanderingBoss bxieziR01=Instantiate(StomperPrefab , RightSpawn01.transform.position ,RightSpawn01.transform.rotation )as WanderingBoss ;
			bxieziR01.curDir=Vector3.left;
			
			WanderingBoss bxieziL02=Instantiate(StomperPrefab , LeftSpawn02.transform.position ,LeftSpawn02.transform.rotation )as WanderingBoss ;
			bxieziL02.curDir=Vector3.right;
			
			WanderingBoss bxieziR03=Instantiate(StomperPrefab , RightSpawn03.transform.position ,RightSpawn03.transform.rotation )as WanderingBoss ;
			bxieziR03.curDir=Vector3.left;
			
			WanderingBoss bxieziL04=Instantiate(StomperPrefab , LeftSpawn04.transform.position ,LeftSpawn04.transform.rotation )as WanderingBoss ;
			bxieziL04.curDir=Vector3.right;
			
			WanderingBoss bxieziR05=Instantiate(StomperPrefab , RightSpawn05.transform.position ,RightSpawn05.transform.rotation )as WanderingBoss ;
			bxieziR05.curDir=Vector3.left;
			
			WanderingBoss bxieziL06=Instantiate(StomperPrefab , LeftSpawn06.transform.position ,LeftSpawn06.transform.rotation )as WanderingBoss ;
			bxieziL06.curDir=Vector3.right;
			
			WanderingBoss bxieziR07=Instantiate(StomperPrefab , RightSpawn07.transform.position ,RightSpawn07.transform.rotation )as WanderingBoss ;
			bxieziR07.curDir=Vector3.left;
			
			ShoeMonster bxiezi02L08=Instantiate(StomperAltPrefab , LeftSpawn08.transform.position ,LeftSpawn08.transform.rotation )as ShoeMonster ;
			bxiezi02L08.curDir=Vector3.right;
			Destroy(gameObject);
		}
		// Level 84: ten enemies, one per spawn point, with ShoeMonster at RightSpawn05 and
		// LeftSpawn10. The stomper branch of level 101 repeats this wave point for point.
		if(GameProgress.TitleLevel==84){
			WanderingBoss bxieziR01=Instantiate(StomperPrefab , RightSpawn01.transform.position ,RightSpawn01.transform.rotation )as WanderingBoss ;
			bxieziR01.curDir=Vector3.left;
			
			WanderingBoss bxieziL02=Instantiate(StomperPrefab , LeftSpawn02.transform.position ,LeftSpawn02.transform.rotation )as WanderingBoss ;
			bxieziL02.curDir=Vector3.right;
			
			WanderingBoss bxieziR09=Instantiate(StomperPrefab , RightSpawn09.transform.position ,RightSpawn09.transform.rotation )as WanderingBoss ;
			bxieziR09.curDir=Vector3.left;
			
			WanderingBoss bxieziL06=Instantiate(StomperPrefab , LeftSpawn06.transform.position ,LeftSpawn06.transform.rotation )as WanderingBoss ;
			bxieziL06.curDir=Vector3.right;
			
			WanderingBoss bxieziR07=Instantiate(StomperPrefab , RightSpawn07.transform.position ,RightSpawn07.transform.rotation )as WanderingBoss ;
			bxieziR07.curDir=Vector3.left;
			
			WanderingBoss bxieziL08=Instantiate(StomperPrefab , LeftSpawn08.transform.position ,LeftSpawn08.transform.rotation )as WanderingBoss ;
			bxieziL08.curDir=Vector3.right;
			
			WanderingBoss bxieziR03=Instantiate(StomperPrefab , RightSpawn03.transform.position ,RightSpawn03.transform.rotation )as WanderingBoss ;
			bxieziR03.curDir=Vector3.left;
			
			WanderingBoss bxieziL04=Instantiate(StomperPrefab , LeftSpawn04.transform.position ,LeftSpawn04.transform.rotation )as WanderingBoss ;
			bxieziL04.curDir=Vector3.right;
			
			ShoeMonster bxiezi02R05=Instantiate(StomperAltPrefab , RightSpawn05.transform.position ,RightSpawn05.transform.rotation )as ShoeMonster ;
			bxiezi02R05.curDir=Vector3.left;
			
			ShoeMonster bxiezi02L10=Instantiate(StomperAltPrefab , LeftSpawn10.transform.position ,LeftSpawn10.transform.rotation )as ShoeMonster ;
			bxiezi02L10.curDir=Vector3.right;
			Destroy(gameObject);
		}
		// Level 91: four hoppers on points 01 to 04. This is the last level gated on stop1.st
		// being 0.
		if(GameProgress.TitleLevel==91&&stop1.st==0){
			Bchanchu bchanchuR01=Instantiate(HopperPrefab , RightSpawn01.transform.position ,RightSpawn01.transform.rotation )as Bchanchu ;
			bchanchuR01.curDir=Vector3.left;
			
			Bchanchu bchanchuL02=Instantiate(HopperPrefab , LeftSpawn02.transform.position ,LeftSpawn02.transform.rotation )as Bchanchu ;
			bchanchuL02.curDir=Vector3.right;
			
			Bchanchu bchanchuR03=Instantiate(HopperPrefab , RightSpawn03.transform.position ,RightSpawn03.transform.rotation )as Bchanchu ;
			bchanchuR03.curDir=Vector3.left;
			
			Bchanchu bchanchuL04=Instantiate(HopperPrefab , LeftSpawn04.transform.position ,LeftSpawn04.transform.rotation )as Bchanchu ;
			bchanchuL04.curDir=Vector3.right;
			Destroy(gameObject);
		}
		// Level 92: six hoppers, with the Bchanchu02 variant at LeftSpawn08 and base hoppers at
		// 01, 02, 05, 06 and 07.
		if(GameProgress.TitleLevel==92){
			Bchanchu bchanchuR01=Instantiate(HopperPrefab , RightSpawn01.transform.position ,RightSpawn01.transform.rotation )as Bchanchu ;
			bchanchuR01.curDir=Vector3.left;
			
			Bchanchu bchanchuL02=Instantiate(HopperPrefab , LeftSpawn02.transform.position ,LeftSpawn02.transform.rotation )as Bchanchu ;
			bchanchuL02.curDir=Vector3.right;
			
			Bchanchu bchanchuR05=Instantiate(HopperPrefab , RightSpawn05.transform.position ,RightSpawn05.transform.rotation )as Bchanchu ;
			bchanchuR05.curDir=Vector3.left;
			
			Bchanchu02 bchanchu02L08=Instantiate(HopperAltPrefab , LeftSpawn08.transform.position ,LeftSpawn08.transform.rotation )as Bchanchu02 ;
			bchanchu02L08.curDir=Vector3.right;
			
			Bchanchu bchanchuR07=Instantiate(HopperPrefab , RightSpawn07.transform.position ,RightSpawn07.transform.rotation )as Bchanchu ;
			bchanchuR07.curDir=Vector3.left;
			
			Bchanchu bchanchuL06=Instantiate(HopperPrefab , LeftSpawn06.transform.position ,LeftSpawn06.transform.rotation )as Bchanchu ;
			bchanchuL06.curDir=Vector3.right;
			Destroy(gameObject);
		}
		// Level 93: eight hoppers on points 01 to 08, with the variant at LeftSpawn08.
		if(GameProgress.TitleLevel==93){
			Bchanchu bchanchuR01=Instantiate(HopperPrefab , RightSpawn01.transform.position ,RightSpawn01.transform.rotation )as Bchanchu ;
			bchanchuR01.curDir=Vector3.left;
			
			Bchanchu bchanchuL02=Instantiate(HopperPrefab , LeftSpawn02.transform.position ,LeftSpawn02.transform.rotation )as Bchanchu ;
			bchanchuL02.curDir=Vector3.right;
			
			Bchanchu bchanchuR03=Instantiate(HopperPrefab , RightSpawn03.transform.position ,RightSpawn03.transform.rotation )as Bchanchu ;
			bchanchuR03.curDir=Vector3.left;
			
			Bchanchu bchanchuL04=Instantiate(HopperPrefab , LeftSpawn04.transform.position ,LeftSpawn04.transform.rotation )as Bchanchu ;
			bchanchuL04.curDir=Vector3.right;
			
			Bchanchu bchanchuR05=Instantiate(HopperPrefab , RightSpawn05.transform.position ,RightSpawn05.transform.rotation )as Bchanchu ;
			bchanchuR05.curDir=Vector3.left;
			
			Bchanchu bchanchuL06=Instantiate(HopperPrefab , LeftSpawn06.transform.position ,LeftSpawn06.transform.rotation )as Bchanchu ;
			bchanchuL06.curDir=Vector3.right;
			
			Bchanchu bchanchuR07=Instantiate(HopperPrefab , RightSpawn07.transform.position ,RightSpawn07.transform.rotation )as Bchanchu ;
			bchanchuR07.curDir=Vector3.left;
			
			Bchanchu02 bchanchu02L08=Instantiate(HopperAltPrefab , LeftSpawn08.transform.position ,LeftSpawn08.transform.rotation )as Bchanchu02 ;
			bchanchu02L08.curDir=Vector3.right;
			Destroy(gameObject);
		}
		// Level 94: ten hoppers, one on each point, with Bchanchu02 at RightSpawn05 and
		// LeftSpawn10. This is the last fixed wave before the random levels.
		if(GameProgress.TitleLevel==94){
			Bchanchu bchanchuR01=Instantiate(HopperPrefab , RightSpawn01.transform.position ,RightSpawn01.transform.rotation )as Bchanchu ;
			bchanchuR01.curDir=Vector3.left;
			
			Bchanchu bchanchuL02=Instantiate(HopperPrefab , LeftSpawn02.transform.position ,LeftSpawn02.transform.rotation )as Bchanchu ;
			bchanchuL02.curDir=Vector3.right;
			
			Bchanchu bchanchuR09=Instantiate(HopperPrefab , RightSpawn09.transform.position ,RightSpawn09.transform.rotation )as Bchanchu ;
			bchanchuR09.curDir=Vector3.left;
			
			Bchanchu bchanchuL06=Instantiate(HopperPrefab , LeftSpawn06.transform.position ,LeftSpawn06.transform.rotation )as Bchanchu ;
			bchanchuL06.curDir=Vector3.right;
			
			Bchanchu bchanchuR07=Instantiate(HopperPrefab , RightSpawn07.transform.position ,RightSpawn07.transform.rotation )as Bchanchu ;
			bchanchuR07.curDir=Vector3.left;
			
			Bchanchu bchanchuL08=Instantiate(HopperPrefab , LeftSpawn08.transform.position ,LeftSpawn08.transform.rotation )as Bchanchu ;
			bchanchuL08.curDir=Vector3.right;
			
			Bchanchu bchanchuR03=Instantiate(HopperPrefab , RightSpawn03.transform.position ,RightSpawn03.transform.rotation )as Bchanchu ;
			bchanchuR03.curDir=Vector3.left;
			
			Bchanchu bchanchuL04=Instantiate(HopperPrefab , LeftSpawn04.transform.position ,LeftSpawn04.transform.rotation )as Bchanchu ;
			bchanchuL04.curDir=Vector3.right;
			
			Bchanchu02 bchanchu02R05=Instantiate(HopperAltPrefab , RightSpawn05.transform.position ,RightSpawn05.transform.rotation )as Bchanchu02 ;
			bchanchu02R05.curDir=Vector3.left;
			
			Bchanchu02 bchanchu02L10=Instantiate(HopperAltPrefab , LeftSpawn10.transform.position ,LeftSpawn10.transform.rotation )as Bchanchu02 ;
			bchanchu02L10.curDir=Vector3.right;
			Destroy(gameObject);
		}
		// Level 101 picks one of five waves from currentP using the thresholds 0.2, 0.4, 0.6, 0.8
		// and 1, so each band covers about a fifth of the range. Example: currentP 0.55 fails <0.2
		// and <0.4, then passes <0.6, which gives the stomper wave with xzchusheng. Four of the
		// five branches repeat the ten-enemy waves of levels 64, 74, 84 and 94, each with the clip
		// Start plays for that family.
		if (GameProgress.TitleLevel == 101) {
			// Band [0, 0.2): the level 64 lurker wave. The yschusheng pair is played here because
			// 101 lies outside every sound band in Start.
			if(currentP<0.2f){
				sound.GetComponent<audio00>().yschusheng01.Play();
				sound.GetComponent<audio00>().yschusheng02.Play();
				Blougu bloguR01 = Instantiate (LurkerPrefab, RightSpawn01.transform.position, RightSpawn01.transform.rotation)as Blougu;
				bloguR01.curDir = Vector3.left;
				Blougu bloguL02 = Instantiate (LurkerPrefab, LeftSpawn02.transform.position, LeftSpawn02.transform.rotation)as Blougu;
				bloguL02.curDir = Vector3.right;
				Blougu bloguR09 = Instantiate (LurkerPrefab, RightSpawn09.transform.position, RightSpawn09.transform.rotation)as Blougu;
				bloguR09.curDir = Vector3.left;
				Blougu bloguL06 = Instantiate (LurkerPrefab, LeftSpawn06.transform.position, LeftSpawn06.transform.rotation)as Blougu;
				bloguL06.curDir = Vector3.right;

				Blougu bloguR07 = Instantiate (LurkerPrefab, RightSpawn07.transform.position, RightSpawn07.transform.rotation)as Blougu;
				bloguR07.curDir = Vector3.left;
				Blougu bloguL08 = Instantiate (LurkerPrefab, LeftSpawn08.transform.position, LeftSpawn08.transform.rotation)as Blougu;
				bloguL08.curDir = Vector3.right;
				Blougu bloguR03 = Instantiate (LurkerPrefab, RightSpawn03.transform.position, RightSpawn03.transform.rotation)as Blougu;
				bloguR03.curDir = Vector3.left;
				Blougu bloguL04 = Instantiate (LurkerPrefab, LeftSpawn04.transform.position, LeftSpawn04.transform.rotation)as Blougu;
				bloguL04.curDir = Vector3.right;

				Blougu02 blougu02R05 = Instantiate (LurkerAltPrefab, RightSpawn05.transform.position, RightSpawn05.transform.rotation)as Blougu02;
				blougu02R05.curDir = Vector3.left;
				Blougu02 blougu02L10 = Instantiate (LurkerAltPrefab, LeftSpawn10.transform.position, LeftSpawn10.transform.rotation)as Blougu02;
				blougu02L10.curDir = Vector3.right;
			
				// Each branch ends with its own Destroy, so the spawner is removed after this
				// frame whichever branch runs. The else-if chain lets only one branch run.
				Destroy (gameObject);
			}else if(currentP<0.4f) {
				sound.GetComponent<audio00>().zzchusheng.Play();
				SpiderEnemy bzhizhuR01=Instantiate(SpiderPrefab , RightSpawn01.transform.position ,RightSpawn01.transform.rotation )as SpiderEnemy ;
				bzhizhuR01.curDir=Vector3.left;
					
				SpiderEnemy bzhizhuL02=Instantiate(SpiderPrefab , LeftSpawn02.transform.position ,LeftSpawn02.transform.rotation )as SpiderEnemy ;
				bzhizhuL02.curDir=Vector3.right;
				
				SpiderEnemy bzhizhuR09=Instantiate(SpiderPrefab , RightSpawn09.transform.position ,RightSpawn09.transform.rotation )as SpiderEnemy ;
				bzhizhuR09.curDir=Vector3.left;
				
				SpiderEnemy bzhizhuL06=Instantiate(SpiderPrefab , LeftSpawn06.transform.position ,LeftSpawn06.transform.rotation )as SpiderEnemy ;
				bzhizhuL06.curDir=Vector3.right;
				
				SpiderEnemy bzhizhuR07=Instantiate(SpiderPrefab , RightSpawn07.transform.position ,RightSpawn07.transform.rotation )as SpiderEnemy ;
				bzhizhuR07.curDir=Vector3.left;
				
				SpiderEnemy bzhizhuL08=Instantiate(SpiderPrefab , LeftSpawn08.transform.position ,LeftSpawn08.transform.rotation )as SpiderEnemy ;
				bzhizhuL08.curDir=Vector3.right;
				
				SpiderEnemy bzhizhuR03=Instantiate(SpiderPrefab , RightSpawn03.transform.position ,RightSpawn03.transform.rotation )as SpiderEnemy ;
				bzhizhuR03.curDir=Vector3.left;
				
				SpiderEnemy bzhizhuL04=Instantiate(SpiderPrefab , LeftSpawn04.transform.position ,LeftSpawn04.transform.rotation )as SpiderEnemy ;
				bzhizhuL04.curDir=Vector3.right;
				
				SpiderEnemy2 bzhizhu02R05=Instantiate(SpiderAltPrefab , RightSpawn05.transform.position ,RightSpawn05.transform.rotation )as SpiderEnemy2 ;
				bzhizhu02R05.curDir=Vector3.left;
				
				SpiderEnemy2 bzhizhu02L10=Instantiate(SpiderAltPrefab , LeftSpawn10.transform.position ,LeftSpawn10.transform.rotation )as SpiderEnemy2 ;
				bzhizhu02L10.curDir=Vector3.right;
				Destroy(gameObject);
			}else if(currentP<0.6f) {
				sound.GetComponent<audio00>().xzchusheng.Play();
				WanderingBoss bxieziR01=Instantiate(StomperPrefab , RightSpawn01.transform.position ,RightSpawn01.transform.rotation )as WanderingBoss ;
				bxieziR01.curDir=Vector3.left;
				
				WanderingBoss bxieziL02=Instantiate(StomperPrefab , LeftSpawn02.transform.position ,LeftSpawn02.transform.rotation )as WanderingBoss ;
				bxieziL02.curDir=Vector3.right;
				
				WanderingBoss bxieziR09=Instantiate(StomperPrefab , RightSpawn09.transform.position ,RightSpawn09.transform.rotation )as WanderingBoss ;
				bxieziR09.curDir=Vector3.left;
				
				WanderingBoss bxieziL06=Instantiate(StomperPrefab , LeftSpawn06.transform.position ,LeftSpawn06.transform.rotation )as WanderingBoss ;
				bxieziL06.curDir=Vector3.right;
				
				WanderingBoss bxieziR07=Instantiate(StomperPrefab , RightSpawn07.transform.position ,RightSpawn07.transform.rotation )as WanderingBoss ;
				bxieziR07.curDir=Vector3.left;
				
				WanderingBoss bxieziL08=Instantiate(StomperPrefab , LeftSpawn08.transform.position ,LeftSpawn08.transform.rotation )as WanderingBoss ;
				bxieziL08.curDir=Vector3.right;
				
				WanderingBoss bxieziR03=Instantiate(StomperPrefab , RightSpawn03.transform.position ,RightSpawn03.transform.rotation )as WanderingBoss ;
				bxieziR03.curDir=Vector3.left;
				
				WanderingBoss bxieziL04=Instantiate(StomperPrefab , LeftSpawn04.transform.position ,LeftSpawn04.transform.rotation )as WanderingBoss ;
				bxieziL04.curDir=Vector3.right;
				
				ShoeMonster bxiezi02R05=Instantiate(StomperAltPrefab , RightSpawn05.transform.position ,RightSpawn05.transform.rotation )as ShoeMonster ;
				bxiezi02R05.curDir=Vector3.left;
				
				ShoeMonster bxiezi02L10=Instantiate(StomperAltPrefab , LeftSpawn10.transform.position ,LeftSpawn10.transform.rotation )as ShoeMonster ;
				bxiezi02L10.curDir=Vector3.right;
				Destroy(gameObject);
			}else if(currentP<0.8f) {
				sound.GetComponent<audio00>().ccchusheng.Play();
				Bchanchu bchanchuR01=Instantiate(HopperPrefab , RightSpawn01.transform.position ,RightSpawn01.transform.rotation )as Bchanchu ;
				bchanchuR01.curDir=Vector3.left;
				
				Bchanchu bchanchuL02=Instantiate(HopperPrefab , LeftSpawn02.transform.position ,LeftSpawn02.transform.rotation )as Bchanchu ;
				bchanchuL02.curDir=Vector3.right;
				
				Bchanchu bchanchuR09=Instantiate(HopperPrefab , RightSpawn09.transform.position ,RightSpawn09.transform.rotation )as Bchanchu ;
				bchanchuR09.curDir=Vector3.left;
				
				Bchanchu bchanchuL06=Instantiate(HopperPrefab , LeftSpawn06.transform.position ,LeftSpawn06.transform.rotation )as Bchanchu ;
				bchanchuL06.curDir=Vector3.right;
				
				Bchanchu bchanchuR07=Instantiate(HopperPrefab , RightSpawn07.transform.position ,RightSpawn07.transform.rotation )as Bchanchu ;
				bchanchuR07.curDir=Vector3.left;
				
				Bchanchu bchanchuL08=Instantiate(HopperPrefab , LeftSpawn08.transform.position ,LeftSpawn08.transform.rotation )as Bchanchu ;
				bchanchuL08.curDir=Vector3.right;
				
				Bchanchu bchanchuR03=Instantiate(HopperPrefab , RightSpawn03.transform.position ,RightSpawn03.transform.rotation )as Bchanchu ;
				bchanchuR03.curDir=Vector3.left;
				
				Bchanchu bchanchuL04=Instantiate(HopperPrefab , LeftSpawn04.transform.position ,LeftSpawn04.transform.rotation )as Bchanchu ;
				bchanchuL04.curDir=Vector3.right;
				
				Bchanchu02 bchanchu02R05=Instantiate(HopperAltPrefab , RightSpawn05.transform.position ,RightSpawn05.transform.rotation )as Bchanchu02 ;
				bchanchu02R05.curDir=Vector3.left;
				
				Bchanchu02 bchanchu02L10=Instantiate(HopperAltPrefab , LeftSpawn10.transform.position ,LeftSpawn10.transform.rotation )as Bchanchu02 ;
				bchanchu02L10.curDir=Vector3.right;
				Destroy(gameObject);
			}else if(currentP<=1f) {
				Bmushu bmushuR05=Instantiate(WoodWalkerPrefab , RightSpawn05.transform.position ,RightSpawn05.transform.rotation )as Bmushu ;
				bmushuR05.curDir=Vector3.left;
				
				Bmushu bmushuL06=Instantiate(WoodWalkerPrefab , LeftSpawn06.transform.position ,LeftSpawn06.transform.rotation )as Bmushu ;
				bmushuL06.curDir=Vector3.right;
				
				Bmushu02 bmushu02R07=Instantiate(WoodWalkerAltPrefab , RightSpawn07.transform.position ,RightSpawn07.transform.rotation )as Bmushu02 ;
				bmushu02R07.curDir=Vector3.left;

				Bmushu02 bmushu02L04=Instantiate(WoodWalkerAltPrefab , LeftSpawn04.transform.position ,LeftSpawn04.transform.rotation )as Bmushu02 ;
				bmushu02L04.curDir=Vector3.right;
				Destroy(gameObject);
			}

		}
		// Level 102 splits the range into seven bands of unequal width: 0.08, then 0.12, then four
		// of 0.15, and 0.2 for the last. Example: currentP 0.3 fails <0.08 and <0.2, then passes
		// <0.35, which spawns the mixed hopper, wood walker and stomper wave with xzchusheng.
		// Every branch here places ten enemies, one on each spawn point.
		if (GameProgress.TitleLevel == 102) {
			// Band [0, 0.08), the rarest outcome: one enemy of each of the ten component types
			// other than the black and white walkers, each on a different point, with the
			// yschusheng pair.
			if(currentP<0.08f){
				sound.GetComponent<audio00>().yschusheng01.Play();
				sound.GetComponent<audio00>().yschusheng02.Play();
				Blougu bloguR01=Instantiate(LurkerPrefab , RightSpawn01.transform.position ,RightSpawn01.transform.rotation )as Blougu ;
				bloguR01.curDir=Vector3.left;
				
				SpiderEnemy bzhizhuL02=Instantiate(SpiderPrefab , LeftSpawn02.transform.position ,LeftSpawn02.transform.rotation )as SpiderEnemy ;
				bzhizhuL02.curDir=Vector3.right;
				
				WanderingBoss bxieziR03=Instantiate(StomperPrefab , RightSpawn03.transform.position ,RightSpawn03.transform.rotation )as WanderingBoss ;
				bxieziR03.curDir=Vector3.left;
				
				Bchanchu bchanchuL04=Instantiate(HopperPrefab , LeftSpawn04.transform.position ,LeftSpawn04.transform.rotation )as Bchanchu ;
				bchanchuL04.curDir=Vector3.right;
				
				Bmushu bmushuR05=Instantiate(WoodWalkerPrefab , RightSpawn05.transform.position ,RightSpawn05.transform.rotation )as Bmushu ;
				bmushuR05.curDir=Vector3.left;
				
				SpiderEnemy2 bzhizhu02L06=Instantiate(SpiderAltPrefab , LeftSpawn06.transform.position ,LeftSpawn06.transform.rotation )as SpiderEnemy2 ;
				bzhizhu02L06.curDir=Vector3.right;
				
				ShoeMonster bxiezi02R07=Instantiate(StomperAltPrefab , RightSpawn07.transform.position ,RightSpawn07.transform.rotation )as ShoeMonster ;
				bxiezi02R07.curDir=Vector3.left;
				
				Bchanchu02 bchanchu02L10=Instantiate(HopperAltPrefab , LeftSpawn10.transform.position ,LeftSpawn10.transform.rotation )as Bchanchu02 ;
				bchanchu02L10.curDir=Vector3.right;
				
				Bmushu02 bmushu02R09=Instantiate(WoodWalkerAltPrefab , RightSpawn09.transform.position ,RightSpawn09.transform.rotation )as Bmushu02 ;
				bmushu02R09.curDir=Vector3.left;
				
				Blougu02 blougu02L08=Instantiate(LurkerAltPrefab , LeftSpawn08.transform.position ,LeftSpawn08.transform.rotation )as Blougu02 ;
				blougu02L08.curDir=Vector3.right;
				Destroy(gameObject);
			}else if(currentP<0.2f) {
				sound.GetComponent<audio00>().zzchusheng.Play();
				Bchanchu bchanchuR01=Instantiate(HopperPrefab , RightSpawn01.transform.position ,RightSpawn01.transform.rotation )as Bchanchu ;
				bchanchuR01.curDir=Vector3.left;
				
				Bchanchu bchanchuL02=Instantiate(HopperPrefab , LeftSpawn02.transform.position ,LeftSpawn02.transform.rotation )as Bchanchu ;
				bchanchuL02.curDir=Vector3.right;
				
				Bchanchu02 bchanchu02R05=Instantiate(HopperAltPrefab , RightSpawn05.transform.position ,RightSpawn05.transform.rotation )as Bchanchu02 ;
				bchanchu02R05.curDir=Vector3.left;
				
				Bchanchu02 bchanchu02L06=Instantiate(HopperAltPrefab , LeftSpawn06.transform.position ,LeftSpawn06.transform.rotation )as Bchanchu02 ;
				bchanchu02L06.curDir=Vector3.right;
				
				WanderingBoss bxieziR07=Instantiate(StomperPrefab , RightSpawn07.transform.position ,RightSpawn07.transform.rotation )as WanderingBoss ;
				bxieziR07.curDir=Vector3.left;
				
				ShoeMonster bxiezi02L08=Instantiate(StomperAltPrefab , LeftSpawn08.transform.position ,LeftSpawn08.transform.rotation )as ShoeMonster ;
				bxiezi02L08.curDir=Vector3.right;
				
				Blougu bloguR03=Instantiate(LurkerPrefab , RightSpawn03.transform.position ,RightSpawn03.transform.rotation )as Blougu ;
				bloguR03.curDir=Vector3.left;
				
				Blougu02 blougu02L04=Instantiate(LurkerAltPrefab , LeftSpawn04.transform.position ,LeftSpawn04.transform.rotation )as Blougu02 ;
				blougu02L04.curDir=Vector3.right;
				
				Bmushu02 bmushu02R09=Instantiate(WoodWalkerAltPrefab , RightSpawn09.transform.position ,RightSpawn09.transform.rotation )as Bmushu02 ;
				bmushu02R09.curDir=Vector3.left;
				
				Bmushu bmushuL10=Instantiate(WoodWalkerPrefab , LeftSpawn10.transform.position ,LeftSpawn10.transform.rotation )as Bmushu ;
				bmushuL10.curDir=Vector3.right;
				Destroy(gameObject);
			}else if(currentP<0.35f) {
				sound.GetComponent<audio00>().xzchusheng.Play();
				Bchanchu bchanchuR01=Instantiate(HopperPrefab , RightSpawn01.transform.position ,RightSpawn01.transform.rotation )as Bchanchu ;
				bchanchuR01.curDir=Vector3.left;
				Bchanchu02 bchanchu02L02=Instantiate(HopperAltPrefab , LeftSpawn02.transform.position ,LeftSpawn02.transform.rotation )as Bchanchu02 ;
				bchanchu02L02.curDir=Vector3.right;


				Bchanchu bchanchuR05=Instantiate(HopperPrefab , RightSpawn05.transform.position ,RightSpawn05.transform.rotation )as Bchanchu ;
				bchanchuR05.curDir=Vector3.left;
				
				Bmushu bmushuL06=Instantiate(WoodWalkerPrefab , LeftSpawn06.transform.position ,LeftSpawn06.transform.rotation )as Bmushu ;
				bmushuL06.curDir=Vector3.right;


				Bmushu bmushuR07=Instantiate(WoodWalkerPrefab , RightSpawn07.transform.position ,RightSpawn07.transform.rotation )as Bmushu ;
				bmushuR07.curDir=Vector3.left;
				
				Bmushu02 bmushu02L08=Instantiate(WoodWalkerAltPrefab , LeftSpawn08.transform.position ,LeftSpawn08.transform.rotation )as Bmushu02 ;
				bmushu02L08.curDir=Vector3.right;
				
				WanderingBoss bxieziR03=Instantiate(StomperPrefab , RightSpawn03.transform.position ,RightSpawn03.transform.rotation )as WanderingBoss ;
				bxieziR03.curDir=Vector3.left;
				
				WanderingBoss bxieziL04=Instantiate(StomperPrefab , LeftSpawn04.transform.position ,LeftSpawn04.transform.rotation )as WanderingBoss ;
				bxieziL04.curDir=Vector3.right;
				
				ShoeMonster bxiezi02R09=Instantiate(StomperAltPrefab , RightSpawn09.transform.position ,RightSpawn09.transform.rotation )as ShoeMonster ;
				bxiezi02R09.curDir=Vector3.left;
				
				ShoeMonster bxiezi02L10=Instantiate(StomperAltPrefab , LeftSpawn10.transform.position ,LeftSpawn10.transform.rotation )as ShoeMonster ;
				bxiezi02L10.curDir=Vector3.right;
				Destroy(gameObject);
			}else if(currentP<0.5f) {
				sound.GetComponent<audio00>().ccchusheng.Play();
				Bmushu bmushuR01=Instantiate(WoodWalkerPrefab , RightSpawn01.transform.position ,RightSpawn01.transform.rotation )as Bmushu ;
				bmushuR01.curDir=Vector3.left;
				
				Bmushu bmushuL02=Instantiate(WoodWalkerPrefab , LeftSpawn02.transform.position ,LeftSpawn02.transform.rotation )as Bmushu ;
				bmushuL02.curDir=Vector3.right;


				Bmushu bmushuR05=Instantiate(WoodWalkerPrefab , RightSpawn05.transform.position ,RightSpawn05.transform.rotation )as Bmushu ;
				bmushuR05.curDir=Vector3.left;
				
				Bmushu02 bmushu02L06=Instantiate(WoodWalkerAltPrefab , LeftSpawn06.transform.position ,LeftSpawn06.transform.rotation )as Bmushu02 ;
				bmushu02L06.curDir=Vector3.right;

				WanderingBoss bxieziR07=Instantiate(StomperPrefab , RightSpawn07.transform.position ,RightSpawn07.transform.rotation )as WanderingBoss ;
				bxieziR07.curDir=Vector3.left;
				
				WanderingBoss bxieziL08=Instantiate(StomperPrefab , LeftSpawn08.transform.position ,LeftSpawn08.transform.rotation )as WanderingBoss ;
				bxieziL08.curDir=Vector3.right;
				
				WanderingBoss bxieziR03=Instantiate(StomperPrefab , RightSpawn03.transform.position ,RightSpawn03.transform.rotation )as WanderingBoss ;
				bxieziR03.curDir=Vector3.left;
				
				WanderingBoss bxieziL04=Instantiate(StomperPrefab , LeftSpawn04.transform.position ,LeftSpawn04.transform.rotation )as WanderingBoss ;
				bxieziL04.curDir=Vector3.right;
				
				ShoeMonster bxiezi02R09=Instantiate(StomperAltPrefab , RightSpawn09.transform.position ,RightSpawn09.transform.rotation )as ShoeMonster ;
				bxiezi02R09.curDir=Vector3.left;
				
				ShoeMonster bxiezi02L10=Instantiate(StomperAltPrefab , LeftSpawn10.transform.position ,LeftSpawn10.transform.rotation )as ShoeMonster ;
				bxiezi02L10.curDir=Vector3.right;
				Destroy(gameObject);
			}else if(currentP<0.65f) {
				sound.GetComponent<audio00>().ccchusheng.Play();
				Blougu bloguR01=Instantiate(LurkerPrefab , RightSpawn01.transform.position ,RightSpawn01.transform.rotation )as Blougu ;
				bloguR01.curDir=Vector3.left;
				
				Blougu bloguL02=Instantiate(LurkerPrefab , LeftSpawn02.transform.position ,LeftSpawn02.transform.rotation )as Blougu ;
				bloguL02.curDir=Vector3.right;
				
				Blougu bloguR05=Instantiate(LurkerPrefab , RightSpawn05.transform.position ,RightSpawn05.transform.rotation )as Blougu ;
				bloguR05.curDir=Vector3.left;

				Blougu02 blougu02L06=Instantiate(LurkerAltPrefab , LeftSpawn06.transform.position ,LeftSpawn06.transform.rotation )as Blougu02 ;
				blougu02L06.curDir=Vector3.right;
				
				WanderingBoss bxieziR07=Instantiate(StomperPrefab , RightSpawn07.transform.position ,RightSpawn07.transform.rotation )as WanderingBoss ;
				bxieziR07.curDir=Vector3.left;
				
				WanderingBoss bxieziL08=Instantiate(StomperPrefab , LeftSpawn08.transform.position ,LeftSpawn08.transform.rotation )as WanderingBoss ;
				bxieziL08.curDir=Vector3.right;
				
				WanderingBoss bxieziR03=Instantiate(StomperPrefab , RightSpawn03.transform.position ,RightSpawn03.transform.rotation )as WanderingBoss ;
				bxieziR03.curDir=Vector3.left;
				
				WanderingBoss bxieziL04=Instantiate(StomperPrefab , LeftSpawn04.transform.position ,LeftSpawn04.transform.rotation )as WanderingBoss ;
				bxieziL04.curDir=Vector3.right;
				
				ShoeMonster bxiezi02R09=Instantiate(StomperAltPrefab , RightSpawn09.transform.position ,RightSpawn09.transform.rotation )as ShoeMonster ;
				bxiezi02R09.curDir=Vector3.left;
				
				ShoeMonster bxiezi02L10=Instantiate(StomperAltPrefab , LeftSpawn10.transform.position ,LeftSpawn10.transform.rotation )as ShoeMonster ;
				bxiezi02L10.curDir=Vector3.right;
				Destroy(gameObject);
			}else if(currentP<0.8f) {
				sound.GetComponent<audio00>().ccchusheng.Play();
				Blougu bloguR01=Instantiate(LurkerPrefab , RightSpawn01.transform.position ,RightSpawn01.transform.rotation )as Blougu ;
				bloguR01.curDir=Vector3.left;
				
				Blougu bloguL02=Instantiate(LurkerPrefab , LeftSpawn02.transform.position ,LeftSpawn02.transform.rotation )as Blougu ;
				bloguL02.curDir=Vector3.right;
				
				Blougu bloguR05=Instantiate(LurkerPrefab , RightSpawn05.transform.position ,RightSpawn05.transform.rotation )as Blougu ;
				bloguR05.curDir=Vector3.left;
				
				Blougu02 blougu02L06=Instantiate(LurkerAltPrefab , LeftSpawn06.transform.position ,LeftSpawn06.transform.rotation )as Blougu02 ;
				blougu02L06.curDir=Vector3.right;

				Blougu bloguR07=Instantiate(LurkerPrefab , RightSpawn07.transform.position ,RightSpawn07.transform.rotation )as Blougu ;
				bloguR07.curDir=Vector3.left;
				
				Blougu bloguL08=Instantiate(LurkerPrefab , LeftSpawn08.transform.position ,LeftSpawn08.transform.rotation )as Blougu ;
				bloguL08.curDir=Vector3.right;

				Bmushu bmushuR03=Instantiate(WoodWalkerPrefab , RightSpawn03.transform.position ,RightSpawn03.transform.rotation )as Bmushu ;
				bmushuR03.curDir=Vector3.left;
				
				Bmushu bmushuL04=Instantiate(WoodWalkerPrefab , LeftSpawn04.transform.position ,LeftSpawn04.transform.rotation )as Bmushu ;
				bmushuL04.curDir=Vector3.right;
				
				Bmushu bmushuR09=Instantiate(WoodWalkerPrefab , RightSpawn09.transform.position ,RightSpawn09.transform.rotation )as Bmushu ;
				bmushuR09.curDir=Vector3.left;
				
				Bmushu02 bmushu02L10=Instantiate(WoodWalkerAltPrefab , LeftSpawn10.transform.position ,LeftSpawn10.transform.rotation )as Bmushu02 ;
				bmushu02L10.curDir=Vector3.right;
				Destroy(gameObject);
			}else if(currentP<=1f) {
				sound.GetComponent<audio00>().ccchusheng.Play();
				Blougu bloguR01=Instantiate(LurkerPrefab , RightSpawn01.transform.position ,RightSpawn01.transform.rotation )as Blougu ;
				bloguR01.curDir=Vector3.left;
				
				Blougu bloguL02=Instantiate(LurkerPrefab , LeftSpawn02.transform.position ,LeftSpawn02.transform.rotation )as Blougu ;
				bloguL02.curDir=Vector3.right;
				
				Blougu bloguR05=Instantiate(LurkerPrefab , RightSpawn05.transform.position ,RightSpawn05.transform.rotation )as Blougu ;
				bloguR05.curDir=Vector3.left;
				
				Blougu02 blougu02L06=Instantiate(LurkerAltPrefab , LeftSpawn06.transform.position ,LeftSpawn06.transform.rotation )as Blougu02 ;
				blougu02L06.curDir=Vector3.right;
				
				Blougu bloguR07=Instantiate(LurkerPrefab , RightSpawn07.transform.position ,RightSpawn07.transform.rotation )as Blougu ;
				bloguR07.curDir=Vector3.left;
				
				Blougu bloguL08=Instantiate(LurkerPrefab , LeftSpawn08.transform.position ,LeftSpawn08.transform.rotation )as Blougu ;
				bloguL08.curDir=Vector3.right;
				
				SpiderEnemy bzhizhuR03=Instantiate(SpiderPrefab , RightSpawn03.transform.position ,RightSpawn03.transform.rotation )as SpiderEnemy ;
				bzhizhuR03.curDir=Vector3.left;
				
				SpiderEnemy bzhizhuL04=Instantiate(SpiderPrefab , LeftSpawn04.transform.position ,LeftSpawn04.transform.rotation )as SpiderEnemy ;
				bzhizhuL04.curDir=Vector3.right;
				
				SpiderEnemy bzhizhuR09=Instantiate(SpiderPrefab , RightSpawn09.transform.position ,RightSpawn09.transform.rotation )as SpiderEnemy ;
				bzhizhuR09.curDir=Vector3.left;
				
				SpiderEnemy2 bzhizhu02L10=Instantiate(SpiderAltPrefab , LeftSpawn10.transform.position ,LeftSpawn10.transform.rotation )as SpiderEnemy2 ;
				bzhizhu02L10.curDir=Vector3.right;
				Destroy(gameObject);
			}
			
		}
		
	}
}
