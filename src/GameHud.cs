/*
 * Runs the in-game HUD of a touch game: each frame it draws the counters, the progress bar and the
 * item slots, and it places whichever item the player has selected. Selecting a slot or card sets
 * one placement flag and clears all the others. Update then consumes that flag on the next touch
 * that raycasts onto a target, spawning the prefab and deducting goldcoin or Gems from the shared
 * GameProgress statics. A pause menu slides open and leads to the ranking, screenshot, help, audio
 * and recharge windows; these coordinate through Help009.window and Time.timeScale. Leaderboard
 * and share requests run as coroutines, and the ranking window parses the text they leave in info
 * on every GUI pass.
 */
using UnityEngine;
using System.Collections;

public class GameHud : MonoBehaviour {
	/// <summary>
	/// Prefabs spawned by Update when the matching placement flag is set. Each copy is moved to the
	/// x,y of the object the touch raycast hit, so items snap to existing targets rather than to
	/// the raw touch point.
	/// </summary>
	public BearTrap ClipTrapPrefab;
	public shikuai StoneBlockPrefab;
	public DirectionalTurret TurretPrefab;
	public Firecracker JewelPrefab;
	public jiansu1 SlowZonePrefab;
	public Barricade bingd;
	public Mine PoisonGasPrefab;
	public Crawler HedgehogPrefab;
	public ClampTrap ThornTreePrefab;
	public PlacedCard SandTrapPrefab;
	/// <summary>
	/// Textures drawn by OnGUI. The Available/Locked pairs, and the Y/X pairs for shikuai and
	/// jiansu, are swapped each frame depending on whether goldcoin covers that slot's price.
	/// </summary>
	public Texture ProgressBarBackground;
	public Texture ProgressBarFill;
	public Texture ClipTrapIcon;
	public Texture uishikuai;
	public Texture TurretIcon;
	public Texture SlowZoneIcon;
	public Texture PoisonGasIcon;
	public Texture JewelIcon;
	public Texture HedgehogIcon;
	public Texture zanting;
	public Texture kaishi;
	public Texture kill;
	public Texture chenghao;
	public Texture card;
	public Texture card00;
	public Texture card01;
	public Texture SandCardFull;
	public Texture SandCardEmpty;
	public Texture SandTrapCard;
	public Texture cardqps;
	public Texture cardqps00;
	public Texture chongzhi;
	public Texture RankBackground;
	public Texture beiban;
	public Texture killOFF;
	public Texture killON;
	public Texture quanOFF;
	public Texture quanON;
	public Texture rankOFF;
	public Texture rankON;
	public Texture riOFF;
	public Texture DayTabOn;
	public Texture MonthTabOff;
	public Texture MonthTabOn;
	public Texture zhouOFF;
	public Texture WeekTabOn;
	public Texture paimindb;
	public Texture paimindb2;
	public Texture inputNAME;
	public Texture shezhiban;
	public Texture audioOFF;
	public Texture audioON;
	public Texture close;
	public Texture HelpBackground;
	public Texture HelpMonsterPage;
	public Texture ItemTabOn;
	public Texture daojuOFF;
	public Texture MonsterTabOn;
	public Texture MonsterTabOff;
	public Texture mask;
	public Texture czlist;
	public Texture liveban;
	public Texture ClipTrapAvailable;
	public Texture ClipTrapLocked;
	public Texture shikuaiY;
	public Texture shikuaiX;
	public Texture TurretAvailable;
	public Texture TurretLocked;
	public Texture jiansuY;
	public Texture jiansuX;
	public Texture PoisonGasAvailable;
	public Texture PoisonGasLocked;
	public Texture JewelAvailable;
	public Texture JewelLocked;
	public Texture HedgehogAvailable;
	public Texture HedgehogLocked;
	/// <summary>
	/// The number in each cost icon's name matches the goldcoin amount Update deducts for its slot:
	/// 20 jiazi, 30 shk, 40 e, 10 jiansu1, 50 duqi, 60 baozhuuu, 55 cciwei. The Diamond icons match
	/// the Gems spent on jxs (3), szs (5) and qps (8).
	/// </summary>
	public Texture Cost40Icon;
	public Texture Cost30Icon;
	public Texture Cost10Icon;
	public Texture Cost60Icon;
	public Texture Cost55Icon;
	public Texture Cost20Icon;
	public Texture Cost50Icon;
	public Texture keng;
	public Texture DiamondCost3Icon;
	public Texture DiamondCost5Icon;
	public Texture DiamondCost8Icon;
	public Texture plus;
	public Texture plus02;
	public Texture tsban;
	/// <summary>
	/// SpawnPoint is where each BOSL copy appears. QpsSpawnA and QpsSpawnB are where the two qps
	/// effects appear.
	/// </summary>
	public Transform SpawnPoint;
	public Transform QpsSpawnA;
	public Transform QpsSpawnB;
	public GameObject QpsEffect1;
	public GameObject QpsEffect2;
	
	public GameObject BOSL;
	
	/// <summary>
	/// Start sets lives to 10 and OnGUI prints it. Once it drops below 1, Update sets killwindow,
	/// and that stops all item placement.
	/// </summary>
	public static int lives;
	/// <summary>
	/// Mirrors the private input flag as 1 or 0 on every Update, so code outside this class can
	/// tell whether the name-entry dialog is open.
	/// </summary>
	public static int inpt = 0;
	
	/// <summary>
	/// onPayResult case 0 sets chongqian to 1 and stamps LastAttemptTime. Update clears chongqian
	/// once more than one real-time second has passed, and OnGUI shows the failure banner while it
	/// is 1. Real time is used because the recharge window holds Time.timeScale at 0.
	/// </summary>
	public static float LastAttemptTime;
	public static int SavedY;
	public static int chongqian = 0;
	public static int JewelCount = 0;
	public static int bgoldcoin = 0;
	public static int buyjzamount = 0;
	public static int buyskamount = 0;
	public static int buyeeamount = 0;
	public static int buyjsamount = 0;
	public static int BuyPoisonGasAmount = 0;
	public static int buybzamount = 0;
	public static int buycwamount = 0;
	public static int buyjxsamount = 0;
	public static int BuySandTrapAmount = 0;
	public static int buyqpsamount = 0;
	
	/// <summary>
	/// Window flags. Update places items only while showwindow, shopwindow and killwindow are all
	/// false, and each flag drawn by OnGUI opens its own GUI.Window.
	/// </summary>
	private bool showwindow = false;
	private bool shopwindow = false;
	private bool killwindow = false;
	public bool PHBwindow = false;
	private bool audiowindow = false;
	public bool chizhiwindow = false;
	private bool helpwindow = false;
	private bool capture = false;
	
	/// <summary>
	/// Set by WaitForRequest when a request returns an error and cleared when one succeeds. While
	/// it is true, the ranking window shows a network-error label.
	/// </summary>
	private bool wang = false;
	/// <summary>
	/// Placement flags. Every selection button sets one of these ten and clears the other nine, so
	/// at most one is true. Update clears the flag again after it places the item.
	/// </summary>
	private bool jiazi = false;
	private bool shk = false;
	private bool e = false;
	private bool baozhuuu = false;
	private bool jiansu1 = false;
	private bool duqi = false;
	private bool cciwei = false;
	
	private bool jxs = false;
	private bool szs = false;
	private bool qps = false;
	
	/// <summary>
	/// input shows the name-entry overlay in the ranking window. rename is set when the insert
	/// request answers "-1" and shows a warning label.
	/// </summary>
	private bool input = false;
	private bool rename = false;
	
	/// <summary>
	/// Stays false until the player drags the ranking list. While it is false, Update keeps
	/// snapping the list so the player's own row is in view.
	/// </summary>
	public bool scrollPos = false;
	
	/// <summary>
	/// rankph and killamtph pick which ranking tab is drawn. ri, zhou, yue and quan pick the
	/// sub-tab inside the kill tab. The tab buttons always set exactly one of each group.
	/// </summary>
	private bool rankph = false;
	private bool killamtph = false;
	private bool ri = false;
	private bool zhou = false;
	private bool yue = false;
	private bool quan = false;
	
	/// <summary>
	/// killRate is the offset added to kill1 + kill2 in the boss threshold, and it grows by 150 or
	/// 200 per boss spawned. beibanh is the current height of the pause menu backdrop, which grows
	/// by 50 per Update.
	/// </summary>
	private float killRate = 0f;
	private float beibanh = 0;
	/// <summary>
	/// killamt is a per-frame copy of GameProgress.killamount. killposx is the x position of the
	/// kill counter label, picked from its digit count.
	/// </summary>
	private float killamt = 0;
	private float killposx = 0;
	
	public GUISkin customSkin;
	public Texture heiban;
	public Texture RankRowBackground;
	public Texture HighlightRowBackground;
	/// <summary>
	/// Raw reply text from the last finished Post call. OnGUI splits it into records on ';' and
	/// into fields on ','.
	/// </summary>
	public string info;
	/// <summary>
	/// Snapshot of heightKA and LEVEL, taken while the name dialog is open and sent as score and
	/// rank on upload.
	/// </summary>
	private static int score;
	private static int rank; 
	/// <summary>
	/// Number of ranking rows the scroll content is sized for. Every new query resets it to 0, and
	/// it then grows by one per GUI pass up to the record count (capped at 101 or 1001), so the
	/// list height expands row by row. Update's auto-scroll waits until it passes 20.
	/// </summary>
	private float f = 0;
	
	/// <summary>
	/// Device identifier read in Start and sent as the imei field with every leaderboard and share
	/// request.
	/// </summary>
	private string imei;

	private string inserturl;
	
	/// <summary>
	/// The player's 1-based position, parsed from the ranking reply; its row gets the highlight
	/// texture. minP stays at its default of 0 and maxP is 1, so currentP falls in [0, 1).
	/// </summary>
	private int paiming;
	private float minP;
	public float currentP;
	public Vector2 scrollPosition = Vector2.zero;
	private string username = string.Empty;
	private string NO1name = string.Empty;
	private float maxP = 1f;
	/// <summary>
	/// PlayRate is the gap in scaled seconds between random music picks, and nextPlay is the time
	/// of the next pick.
	/// </summary>
	private float PlayRate = 120f;
	private float nextPlay;
	/// <summary>
	/// The scene object named "sound", found in Start. Its audio00 component supplies every clip
	/// this class plays, so the HUD expects that object to exist in the scene.
	/// </summary>
	GameObject sound;
	/// <summary>
	/// Screenshot texture loaded by GetTexture and shown in the capture window. Closing or sharing
	/// clears it.
	/// </summary>
	public Texture2D imgTexture = null;
	
	/// <summary>
	/// These styles have their font sizes recomputed from Screen.height on every OnGUI call, using
	/// integer division. For example, at height 1280 the sizes are 58 for style0, 32 for style, 38
	/// for style1 and 40 for style2.
	/// </summary>
	private GUIStyle style0 = new GUIStyle();
	private GUIStyle style = new GUIStyle();
	private GUIStyle style1 = new GUIStyle();
	private GUIStyle style2 = new GUIStyle();
	
	/// <summary>
	/// The two empty captions give the help toolbar two tabs with no text. Its look comes from the
	/// texture drawn over it.
	/// </summary>
	public int toolbarInt = 0;
	private string[] toolbarStrings = new string[]{string.Empty,string.Empty};
	
	void Start() {
		// Time.timeScale is global and survives scene loads, and the windows here set it to 0, so
		// Start restores 1. The first random music pick is put 30 seconds out instead of a full
		// PlayRate.
		PauseState.Flag = 0;
		nextPlay = Time.time + 30f;
		sound = GameObject.Find("sound");
		sound.GetComponent<audio00>().beijing.Play();
		imei = SystemInfo.deviceUniqueIdentifier;
		lives = 10;
		Time.timeScale = 1f;
	}
	void Update () {
		// Real-time check that hides the payment-failure banner about one second after onPayResult
		// reported a failure.
		if(Time.realtimeSinceStartup > LastAttemptTime + 1)
		{
			chongqian = 0;
		}
		if(input)
		{
			inpt = 1;
		}else
		{
			inpt = 0;
		}
		// Scaled Time.time does not advance while a window holds timeScale at 0, so no music pick
		// happens while paused. A pick below 0.5 plays beijing02; any other value plays beijing03.
		if (Time.time > nextPlay) {
			currentP = Random.Range(minP, maxP);
			nextPlay = Time.time + PlayRate;
			if(currentP<0.5){
				sound.GetComponent<audio00>().beijing02.Play();
			}else if(currentP<=1){
				sound.GetComponent<audio00>().beijing03.Play();
			}
		}
		// -------------------------------------------------------------   killamt --------------------
		killamt = GameProgress.killamount;
		// Shifts the kill counter left as it gains digits so the number stays centred. On a
		// 720-wide screen the x is 72 for under 10 kills, about 65.5 under 100, about 62.6 under
		// 1000 and 60 under 10000. At 10000 or more, the last value is kept.
		if ( killamt < 10 )
		{
			killposx = Screen.width / 10f;
		}else if(killamt < 100){
			killposx = Screen.width / 11f;
		}else if(killamt < 1000){
			killposx = Screen.width / 11.5f;
		}else if(killamt < 10000){
			killposx = Screen.width / 12f;
		}
		// --------------------------------------------------------------------------    boss  --------
		
		if ( GameProgress.killamount > killRate + GameProgress.kill2 + GameProgress.kill1 && GameProgress.TitleLevel > 2 && GameProgress.killamount > 50 )
		{
			// The enclosing test fires once killamount passes killRate + kill2 + kill1, with
			// TitleLevel above 2 and more than 50 kills. Raising killRate moves the threshold, so
			// one boss spawns per step. For example, with kill1 + kill2 = 150 and killRate 0, a
			// boss appears at 151 kills and the next at 301. At TitleLevel 102 the step is 200,
			// and above 102 neither branch runs.
			if (GameProgress.TitleLevel < 102)
			{
				killRate += 150;
				Instantiate(BOSL,SpawnPoint.transform.position,SpawnPoint.transform.rotation);	
			}
			if (GameProgress.TitleLevel == 102)
			{
				killRate += 200;
				Instantiate(BOSL,SpawnPoint.transform.position,SpawnPoint.transform.rotation);	
			}
		}
		
		// While the ranking window is open and the player has not dragged yet, the list is pinned
		// so the player's row sits five rows down. For example, paiming 12 on a 720-wide screen
		// gives a scroll y of 7 × 72 = 504. A first-touch drag takes over and scales the finger
		// delta by 7.
		if(PHBwindow)
		{
			if(!scrollPos&&f>20&&paiming>5){
				scrollPosition.y = (paiming-5)*Screen.width/10;
			}
			if(Input.touchCount > 0){
				Touch touch = Input.touches[0];
				if(touch.phase == TouchPhase.Moved){
					scrollPos = true;
					scrollPosition.y += touch.deltaPosition.y * 7;
				}
			}
		}
		
		// The help, shop and recharge windows share scrollPosition with the ranking list, and here
		// a drag moves it by five times the finger delta.
		if(helpwindow||shopwindow||chizhiwindow){
			if(Input.touchCount > 0){
				Touch touch = Input.touches[0];
				if(touch.phase == TouchPhase.Moved){
					scrollPosition.y += touch.deltaPosition.y * 5;
				}
			}
		}
		
		if (lives < 1)
		{
			killwindow = true;
		}
		// Grows the pause menu backdrop by 50 pixels per frame up to Screen.height/1.3. Update
		// still runs while timeScale is 0, so the animation plays while paused, and OnGUI reveals
		// each menu button as the height passes it.
		if(showwindow&&beibanh<Screen.height / 1.3f)
		{
			beibanh += 50;
		}
		if(!showwindow&&!shopwindow&&!killwindow)
		{
			if(jxs)
			{
				// Converts the touch to a world point at z 0 and casts a ray 2 units along +z.
				// Only a hit object places a thorn tree at that object's x,y, in front at z -3. A
				// miss leaves jxs set, so the player can tap again.
				if (Input.GetMouseButton(0)) 
				{
					Vector3 mousePos = camera.ScreenToWorldPoint(Input.mousePosition);
					mousePos.z = 0f;
					RaycastHit hit; 
			
					if (Physics.Raycast(mousePos, Vector3.forward, out hit,2))
					{  
						ClampTrap m = Instantiate(ThornTreePrefab) as ClampTrap;
						m.transform.position = new Vector3(hit.transform.position.x,hit.transform.position.y,-3f); 
						GameProgress.Gems += -3;
						jxs = false;
					}
				}
			}
			// Same raycast placement as jxs, spawning the sand trap for 5 Gems. Here too the hit
			// object stays where it is.
			if(szs)
			{
				if (Input.GetMouseButton(0)) 
				{
					Vector3 mousePos = camera.ScreenToWorldPoint(Input.mousePosition);
					mousePos.z = 0f;
					RaycastHit hit; 
			
					if (Physics.Raycast(mousePos, Vector3.forward, out hit,2))
					{  
						PlacedCard m = Instantiate(SandTrapPrefab) as PlacedCard;
						m.transform.position = new Vector3(hit.transform.position.x,hit.transform.position.y,-3f); 
						GameProgress.Gems += -5;
						szs = false;
					}
				}
			}
			// Needs no target, so it fires on the first Update after selection. It spawns both
			// effects at their fixed points and spends 8 Gems.
			if(qps)
			{
				Instantiate(QpsEffect1,QpsSpawnA.transform.position,QpsSpawnA.transform.rotation);
				Instantiate(QpsEffect2,QpsSpawnB.transform.position,QpsSpawnB.transform.rotation);
				GameProgress.Gems += -8;
				qps = false;
			}
			if(jiazi)
			{
				if (Input.GetMouseButton(0)) 
				{
					Vector3 mousePos = camera.ScreenToWorldPoint(Input.mousePosition);
					mousePos.z = 0f;
					RaycastHit hit; 
			
					if (Physics.Raycast(mousePos, Vector3.forward, out hit,2))
					{  
						// After the trap is placed on the hit object's position, that object is
						// pushed to z 10. The ray only reaches z 0 to 2, so later taps there no
						// longer hit it and the same spot cannot take a second item.
						BearTrap xszu0 = (BearTrap) Instantiate(ClipTrapPrefab);
						xszu0.transform.position = hit.transform.position;
						hit.transform.position = new Vector3 (xszu0.transform.position.x,xszu0.transform.position.y, 10);
						GameProgress.goldcoin += -20;
						jiazi = false;
					}
				}
			}
			if(shk)
			{
				if (Input.GetMouseButton(0)) 
				{
					Vector3 mousePos = camera.ScreenToWorldPoint(Input.mousePosition);
					mousePos.z = 0f;
					RaycastHit hit; 
			
					if (Physics.Raycast(mousePos, Vector3.forward, out hit,2))
					{  
						// The stone block sits at z -5, and the hit object is pushed to z 10 as
						// with the trap. It costs 30 coins and plays the wood sound.
						shikuai xszu9 = (shikuai)Instantiate(StoneBlockPrefab);
						xszu9.transform.position = new Vector3(hit.transform.position.x,hit.transform.position.y,-5f); 
						hit.transform.position = new Vector3(xszu9.transform.position.x,xszu9.transform.position.y,10);	
						shk = false;
						GameProgress.goldcoin += -30;
						sound.GetComponent<audio00>().WoodBlockSound.Play();
					}
				}
			}
			if(e)
			{
				if (Input.GetMouseButton(0)) 
				{
					Vector3 mousePos = camera.ScreenToWorldPoint(Input.mousePosition);
					mousePos.z = 0f;
					RaycastHit hit; 
			
					if (Physics.Raycast(mousePos, Vector3.forward, out hit,2))
					{  
						// The turret goes at z -2 on the hit object's x,y, and the object is moved
						// to z 10 so the spot is used up.
						DirectionalTurret xszu3 = (DirectionalTurret)Instantiate(TurretPrefab);
						xszu3.transform.position = new Vector3(hit.transform.position.x,hit.transform.position.y,-2f); 
						hit.transform.position = new Vector3 (hit.transform.position.x,hit.transform.position.y, 10);
						e = false;
						GameProgress.goldcoin += -40;
					}
				}
			}
			if(jiansu1)
			{
				if (Input.GetMouseButton(0)) 
				{
					Vector3 mousePos = camera.ScreenToWorldPoint(Input.mousePosition);
					mousePos.z = 0f;
					RaycastHit hit; 
			
					if (Physics.Raycast(mousePos, Vector3.forward, out hit,2))
					{  
						// The slow zone copies the hit object's full position, z included, and the
						// object is pushed to z 15. It costs 10 coins and plays the water sound.
						jiansu1 xszu10 = (jiansu1)Instantiate(SlowZonePrefab);
						xszu10.transform.position = hit.transform.position;
						hit.transform.position = new Vector3  (xszu10.transform.position.x,xszu10.transform.position.y, 15);
						jiansu1 = false;
						GameProgress.goldcoin += -10;
						sound.GetComponent<audio00>().WaterSound.Play();
					}
				}
			}
			if(baozhuuu)
			{
				if (Input.GetMouseButton(0)) 
				{
					Vector3 mousePos = camera.ScreenToWorldPoint(Input.mousePosition);
					mousePos.z = 0f;
					RaycastHit hit; 
			
					if (Physics.Raycast(mousePos, Vector3.forward, out hit,2))
					{  
						// Placed at the hit object's position, after which the object moves to z
						// 10. Costs 60 coins.
						Firecracker xszu11 = (Firecracker)Instantiate(JewelPrefab);
						xszu11.transform.position = hit.transform.position;
						hit.transform.position = new Vector3 (xszu11.transform.position.x,xszu11.transform.position.y, 10);
						baozhuuu = false;
						GameProgress.goldcoin += -60;
					}
				}
			}
			if(duqi)
			{
				if (Input.GetMouseButton(0)) 
				{
					Vector3 mousePos = camera.ScreenToWorldPoint(Input.mousePosition);
					mousePos.z = 0f;
					RaycastHit hit; 
			
					if (Physics.Raycast(mousePos, Vector3.forward, out hit,2))
					{  
						// Placed at z -3, with the hit object pushed to z 10. Costs 50 coins.
						Mine xszu17 = (Mine)Instantiate(PoisonGasPrefab);
						xszu17.transform.position = new Vector3(hit.transform.position.x,hit.transform.position.y,-3f); 
						hit.transform.position = new Vector3 (xszu17.transform.position.x,xszu17.transform.position.y, 10);
						duqi = false;
						GameProgress.goldcoin += -50;
					}
				}
			}
			if(cciwei)
			{
				if (Input.GetMouseButton(0)) 
				{
					Vector3 mousePos = camera.ScreenToWorldPoint(Input.mousePosition);
					mousePos.z = 0f;
					RaycastHit hit; 
			
					if (Physics.Raycast(mousePos, Vector3.forward, out hit,2))
					{  
						// Placed at z -3, with the hit object pushed to z 10. Costs 55 coins.
						Crawler xszu18 = (Crawler)Instantiate(HedgehogPrefab);
						xszu18.transform.position = new Vector3(hit.transform.position.x,hit.transform.position.y,-3f); 
						hit.transform.position = new Vector3 (xszu18.transform.position.x,xszu18.transform.position.y, 10);
						cciwei = false;
						GameProgress.goldcoin += -55;
					}
				}
			}
		}
	}

	private void OnGUI () {
		// Styles are rebuilt here on every pass, not in Start, so font sizes follow the current
		// Screen.height.
		GUI.skin = customSkin;
		
		style0.fontSize = Screen.height/22;
		style0.normal.textColor = new Color (1f, 0.2f, 0.2f, 1.0f);
		style.fontSize = Screen.height/39;
		style.normal.textColor = new Color (1f, 1f, 1f, 1f);
		style1.fontSize = Screen.height/33;
		style1.normal.textColor = new Color (1f, 1f, 1f, 1f);
		style2.fontSize = Screen.height/32;
		style2.normal.textColor = new Color (1f, 1f, 1f, 0.8f);
		
		// Progress background, lives panel and the kill, coin, lives and gem numbers. The lives
		// label moves slightly between the one-digit and two-digit cases.
		GUI.DrawTexture (new Rect(0,0,Screen.width/2.6f,Screen.height/16f),ProgressBarBackground);
		GUI.DrawTexture (new Rect(Screen.width/1.3f,Screen.height/6.3f,Screen.width/5.2f,Screen.width/9f),liveban);
		GUI.Label(new Rect(killposx,Screen.height/16.2f,120,40),""+GameProgress.killamount.ToString(),style);
		GUI.Label(new Rect(Screen.width/13f,Screen.height/9.6f,120,40),""+GameProgress.goldcoin.ToString(),style);
		if(lives >9)
			GUI.Label(new Rect(Screen.width/1.25f,Screen.height/5.8f,120,40),""+lives.ToString(),style);
		if(lives < 10)
			GUI.Label(new Rect(Screen.width/1.24f,Screen.height/5.8f,120,40),""+lives.ToString(),style);
		GUI.Label(new Rect(Screen.width/12f,Screen.height/6.7f,120,40),""+GameProgress.Gems.ToString(),style);
		
		// Seven empty slot frames across the bottom, one per screen-width/7 column. Slot i starts
		// at (i + 0.1)/7 of the width and is 0.9/7 wide; on a 700-wide screen slot 2 starts at x
		// 210 and is 90 wide and 87.5 tall.
		GUI.DrawTexture(new Rect(Screen.width/7*0.1f,Screen.height - Screen.width/8f,Screen.width/7*0.9f, Screen.width/8f), keng);
		GUI.DrawTexture(new Rect(Screen.width/7*1.1f,Screen.height - Screen.width/8f,Screen.width/7*0.9f, Screen.width/8f), keng);
		GUI.DrawTexture(new Rect(Screen.width/7*2.1f,Screen.height - Screen.width/8f,Screen.width/7*0.9f, Screen.width/8f), keng);
		GUI.DrawTexture(new Rect(Screen.width/7*3.1f,Screen.height - Screen.width/8f,Screen.width/7*0.9f, Screen.width/8f), keng);
		GUI.DrawTexture(new Rect(Screen.width/7*4.1f,Screen.height - Screen.width/8f,Screen.width/7*0.9f, Screen.width/8f), keng);
		GUI.DrawTexture(new Rect(Screen.width/7*5.1f,Screen.height - Screen.width/8f,Screen.width/7*0.9f, Screen.width/8f), keng);
		GUI.DrawTexture(new Rect(Screen.width/7*6.1f,Screen.height - Screen.width/8f,Screen.width/7*0.9f, Screen.width/8f), keng);
		
		// Each slot is drawn over with its usable art and price when goldcoin reaches the price
		// (>19 means at least 20). Otherwise it gets the locked art and a plus badge, and tapping
		// that slot opens the recharge window further down.
		if(GameProgress.goldcoin > 19)
		{
			GUI.DrawTexture(new Rect(Screen.width/7*0.1f,Screen.height - Screen.width/8f,Screen.width/7*0.9f, Screen.width/8f), ClipTrapAvailable);	
			GUI.DrawTexture(new Rect(Screen.width/7*0.1f,Screen.height - Screen.height/45f,Screen.width/7*0.9f, Screen.height/45f),Cost20Icon);
		}else
		{
			GUI.DrawTexture(new Rect(Screen.width/7*0.1f,Screen.height - Screen.width/8f,Screen.width/7*0.9f, Screen.width/8f), ClipTrapLocked);
			GUI.DrawTexture(new Rect(Screen.width/7*0.2f,Screen.height - Screen.width/20f,Screen.width/25f,Screen.width/25f),plus02);
		}
		if(GameProgress.goldcoin > 29)
		{
			GUI.DrawTexture(new Rect(Screen.width/7*1.1f,Screen.height - Screen.width/8f,Screen.width/7*0.9f, Screen.width/8f), shikuaiY);
			GUI.DrawTexture(new Rect(Screen.width/7*1.1f,Screen.height - Screen.height/45f,Screen.width/7*0.9f, Screen.height/45f),Cost30Icon);
		}else
		{
			GUI.DrawTexture(new Rect(Screen.width/7*1.1f,Screen.height - Screen.width/8f,Screen.width/7*0.9f, Screen.width/8f), shikuaiX);
			GUI.DrawTexture(new Rect(Screen.width/7*1.2f,Screen.height - Screen.width/20f,Screen.width/25f,Screen.width/25f),plus02);
		}
		if(GameProgress.goldcoin > 39)
		{
			GUI.DrawTexture(new Rect(Screen.width/7*2.1f,Screen.height - Screen.width/8f,Screen.width/7*0.9f, Screen.width/8f), TurretAvailable);
			GUI.DrawTexture(new Rect(Screen.width/7*2.1f,Screen.height - Screen.height/45f,Screen.width/7*0.9f, Screen.height/45f),Cost40Icon);
		}else
		{
			GUI.DrawTexture(new Rect(Screen.width/7*2.1f,Screen.height - Screen.width/8f,Screen.width/7*0.9f, Screen.width/8f), TurretLocked);
			GUI.DrawTexture(new Rect(Screen.width/7*2.2f,Screen.height - Screen.width/20f,Screen.width/25f,Screen.width/25f),plus02);
		}
		if(GameProgress.goldcoin > 9)
		{
			GUI.DrawTexture(new Rect(Screen.width/7*3.1f,Screen.height - Screen.width/8f,Screen.width/7*0.9f, Screen.width/8f), jiansuY);
			GUI.DrawTexture(new Rect(Screen.width/7*3.1f,Screen.height - Screen.height/45f,Screen.width/7*0.9f, Screen.height/45f),Cost10Icon);
		}else
		{
			GUI.DrawTexture(new Rect(Screen.width/7*3.1f,Screen.height - Screen.width/8f,Screen.width/7*0.9f, Screen.width/8f), jiansuX);
			GUI.DrawTexture(new Rect(Screen.width/7*3.2f,Screen.height - Screen.width/20f,Screen.width/25f,Screen.width/25f),plus02);
		}
		if(GameProgress.goldcoin > 49)
		{
			GUI.DrawTexture(new Rect(Screen.width/7*4.1f,Screen.height - Screen.width/8f,Screen.width/7*0.9f, Screen.width/8f), PoisonGasAvailable);
			GUI.DrawTexture(new Rect(Screen.width/7*4.1f,Screen.height - Screen.height/45f,Screen.width/7*0.9f, Screen.height/45f),Cost50Icon);
		}else
		{
			GUI.DrawTexture(new Rect(Screen.width/7*4.1f,Screen.height - Screen.width/8f,Screen.width/7*0.9f, Screen.width/8f), PoisonGasLocked);
			GUI.DrawTexture(new Rect(Screen.width/7*4.2f,Screen.height - Screen.width/20f,Screen.width/25f,Screen.width/25f),plus02);
		}
		if(GameProgress.goldcoin > 59)
		{
			GUI.DrawTexture(new Rect(Screen.width/7*5.1f,Screen.height - Screen.width/8f,Screen.width/7*0.9f, Screen.width/8f), JewelAvailable);
			GUI.DrawTexture(new Rect(Screen.width/7*5.1f,Screen.height - Screen.height/45f,Screen.width/7*0.9f, Screen.height/45f),Cost60Icon);
		}else
		{
			GUI.DrawTexture(new Rect(Screen.width/7*5.1f,Screen.height - Screen.width/8f,Screen.width/7*0.9f, Screen.width/8f), JewelLocked);
			GUI.DrawTexture(new Rect(Screen.width/7*5.2f,Screen.height - Screen.width/20f,Screen.width/25f,Screen.width/25f),plus02);
		}
		if(GameProgress.goldcoin > 54)
		{
			GUI.DrawTexture(new Rect(Screen.width/7*6.1f,Screen.height - Screen.width/8f,Screen.width/7*0.9f, Screen.width/8f), HedgehogAvailable);
			GUI.DrawTexture(new Rect(Screen.width/7*6.1f,Screen.height - Screen.height/45f,Screen.width/7*0.9f, Screen.height/45f),Cost55Icon);
		}else
		{
			GUI.DrawTexture(new Rect(Screen.width/7*6.1f,Screen.height - Screen.width/8f,Screen.width/7*0.9f, Screen.width/8f), HedgehogLocked);
			GUI.DrawTexture(new Rect(Screen.width/7*6.2f,Screen.height - Screen.width/20f,Screen.width/25f,Screen.width/25f),plus02);
		}
		
		// Fill width is width/3.3 times the kills made in the current title stage, divided by that
		// stage's span. On a 660-wide screen at TitleLevel 1 with 25 kills, that is 200 × 25 / 50
		// = 100 px. Later stages subtract the stored kill values of every earlier TitleLevel and
		// add 150 per sub-level step.
		if(GameProgress.TitleLevel == 1)
		GUI.DrawTexture(new Rect(Screen.width/15f,0,Screen.width/3.3f*(GameProgress.killamount)/50,Screen.height/16.5f),ProgressBarFill);
		
		if(GameProgress.TitleLevel ==2)
		GUI.DrawTexture(new Rect(Screen.width/15f,0,Screen.width/3.3f*(GameProgress.killamount-GameProgress.kill1)/100,Screen.height/16.5f),ProgressBarFill);
		
		if(GameProgress.TitleLevel ==31)
		GUI.DrawTexture(new Rect(Screen.width/15f,0,Screen.width/3.3f*(GameProgress.killamount-GameProgress.kill1-GameProgress.kill2)/450,Screen.height/16.5f),ProgressBarFill);
		if(GameProgress.TitleLevel ==32)
		GUI.DrawTexture(new Rect(Screen.width/15f,0,Screen.width/3.3f*(GameProgress.killamount+150-GameProgress.kill1-GameProgress.kill2-GameProgress.kill31)/450,Screen.height/16.5f),ProgressBarFill);
		if(GameProgress.TitleLevel ==33)
		GUI.DrawTexture(new Rect(Screen.width/15f,0,Screen.width/3.3f*(GameProgress.killamount+300-GameProgress.kill1-GameProgress.kill2-GameProgress.kill31-GameProgress.kill32)/450,Screen.height/16.5f),ProgressBarFill);
		
		if(GameProgress.TitleLevel ==41)
		GUI.DrawTexture(new Rect(Screen.width/15f,0,Screen.width/3.3f*(GameProgress.killamount-GameProgress.kill1-GameProgress.kill2-GameProgress.kill31-GameProgress.kill32-GameProgress.kill33)/450,Screen.height/16.5f),ProgressBarFill);
		if(GameProgress.TitleLevel ==42)
		GUI.DrawTexture(new Rect(Screen.width/15f,0,Screen.width/3.3f*(GameProgress.killamount+150-GameProgress.kill1-GameProgress.kill2-GameProgress.kill31-GameProgress.kill32-GameProgress.kill33-GameProgress.kill41)/450,Screen.height/16.5f),ProgressBarFill);
		if(GameProgress.TitleLevel ==43)
		GUI.DrawTexture(new Rect(Screen.width/15f,0,Screen.width/3.3f*(GameProgress.killamount+300-GameProgress.kill1-GameProgress.kill2-GameProgress.kill31-GameProgress.kill32-GameProgress.kill33-GameProgress.kill41-GameProgress.kill42)/450,Screen.height/16.5f),ProgressBarFill);
		
		if(GameProgress.TitleLevel ==51)
		GUI.DrawTexture(new Rect(Screen.width/15f,0,Screen.width/3.3f*(GameProgress.killamount-GameProgress.kill1-GameProgress.kill2-GameProgress.kill31-GameProgress.kill32-GameProgress.kill33-GameProgress.kill41-GameProgress.kill42-GameProgress.kill43)/450,Screen.height/16.5f),ProgressBarFill);
		if(GameProgress.TitleLevel ==52)
		GUI.DrawTexture(new Rect(Screen.width/15f,0,Screen.width/3.3f*(GameProgress.killamount+150-GameProgress.kill1-GameProgress.kill2-GameProgress.kill31-GameProgress.kill32-GameProgress.kill33-GameProgress.kill41-GameProgress.kill42-GameProgress.kill43-GameProgress.kill51)/450,Screen.height/16.5f),ProgressBarFill);
		if(GameProgress.TitleLevel ==53)
		GUI.DrawTexture(new Rect(Screen.width/15f,0,Screen.width/3.3f*(GameProgress.killamount+300-GameProgress.kill1-GameProgress.kill2-GameProgress.kill31-GameProgress.kill32-GameProgress.kill33-GameProgress.kill41-GameProgress.kill42-GameProgress.kill43-GameProgress.kill51-GameProgress.kill52)/450,Screen.height/16.5f),ProgressBarFill);
		
		if(GameProgress.TitleLevel ==61)
		GUI.DrawTexture(new Rect(Screen.width/15f,0,Screen.width/3.3f*(GameProgress.killamount-GameProgress.kill1-GameProgress.kill2-GameProgress.kill31-GameProgress.kill32-GameProgress.kill33-GameProgress.kill41-GameProgress.kill42-GameProgress.kill43-GameProgress.kill51-GameProgress.kill52-GameProgress.kill53)/600,Screen.height/16.5f),ProgressBarFill);
		if(GameProgress.TitleLevel ==62)
		GUI.DrawTexture(new Rect(Screen.width/15f,0,Screen.width/3.3f*(GameProgress.killamount+150-GameProgress.kill1-GameProgress.kill2-GameProgress.kill31-GameProgress.kill32-GameProgress.kill33-GameProgress.kill41-GameProgress.kill42-GameProgress.kill43-GameProgress.kill51-GameProgress.kill52-GameProgress.kill53-GameProgress.kill61)/600,Screen.height/16.5f),ProgressBarFill);
		if(GameProgress.TitleLevel ==63)
		GUI.DrawTexture(new Rect(Screen.width/15f,0,Screen.width/3.3f*(GameProgress.killamount+300-GameProgress.kill1-GameProgress.kill2-GameProgress.kill31-GameProgress.kill32-GameProgress.kill33-GameProgress.kill41-GameProgress.kill42-GameProgress.kill43-GameProgress.kill51-GameProgress.kill52-GameProgress.kill53-GameProgress.kill61-GameProgress.kill62)/600,Screen.height/16.5f),ProgressBarFill);
		if(GameProgress.TitleLevel ==64)
		GUI.DrawTexture(new Rect(Screen.width/15f,0,Screen.width/3.3f*(GameProgress.killamount+450-GameProgress.kill1-GameProgress.kill2-GameProgress.kill31-GameProgress.kill32-GameProgress.kill33-GameProgress.kill41-GameProgress.kill42-GameProgress.kill43-GameProgress.kill51-GameProgress.kill52-GameProgress.kill53-GameProgress.kill61-GameProgress.kill62-GameProgress.kill63)/600,Screen.height/16.5f),ProgressBarFill);
		
		if(GameProgress.TitleLevel ==71)
		GUI.DrawTexture(new Rect(Screen.width/15f,0,Screen.width/3.3f*(GameProgress.killamount-GameProgress.kill1-GameProgress.kill2-GameProgress.kill31-GameProgress.kill32-GameProgress.kill33-GameProgress.kill41-GameProgress.kill42-GameProgress.kill43-GameProgress.kill51-GameProgress.kill52-GameProgress.kill53-GameProgress.kill61-GameProgress.kill62-GameProgress.kill63-GameProgress.kill64)/600,Screen.height/16.5f),ProgressBarFill);
		if(GameProgress.TitleLevel ==72)
		GUI.DrawTexture(new Rect(Screen.width/15f,0,Screen.width/3.3f*(GameProgress.killamount+150-GameProgress.kill1-GameProgress.kill2-GameProgress.kill31-GameProgress.kill32-GameProgress.kill33-GameProgress.kill41-GameProgress.kill42-GameProgress.kill43-GameProgress.kill51-GameProgress.kill52-GameProgress.kill53-GameProgress.kill61-GameProgress.kill62-GameProgress.kill63-GameProgress.kill64-GameProgress.kill71)/600,Screen.height/16.5f),ProgressBarFill);
		if(GameProgress.TitleLevel ==73)
		GUI.DrawTexture(new Rect(Screen.width/15f,0,Screen.width/3.3f*(GameProgress.killamount+300-GameProgress.kill1-GameProgress.kill2-GameProgress.kill31-GameProgress.kill32-GameProgress.kill33-GameProgress.kill41-GameProgress.kill42-GameProgress.kill43-GameProgress.kill51-GameProgress.kill52-GameProgress.kill53-GameProgress.kill61-GameProgress.kill62-GameProgress.kill63-GameProgress.kill64-GameProgress.kill71-GameProgress.kill72)/600,Screen.height/16.5f),ProgressBarFill);
		if(GameProgress.TitleLevel ==74)
		GUI.DrawTexture(new Rect(Screen.width/15f,0,Screen.width/3.3f*(GameProgress.killamount+450-GameProgress.kill1-GameProgress.kill2-GameProgress.kill31-GameProgress.kill32-GameProgress.kill33-GameProgress.kill41-GameProgress.kill42-GameProgress.kill43-GameProgress.kill51-GameProgress.kill52-GameProgress.kill53-GameProgress.kill61-GameProgress.kill62-GameProgress.kill63-GameProgress.kill64-GameProgress.kill71-GameProgress.kill72-GameProgress.kill73)/600,Screen.height/16.5f),ProgressBarFill);
		
		if(GameProgress.TitleLevel ==81)
		GUI.DrawTexture(new Rect(Screen.width/15f,0,Screen.width/3.3f*(GameProgress.killamount-GameProgress.kill1-GameProgress.kill2-GameProgress.kill31-GameProgress.kill32-GameProgress.kill33-GameProgress.kill41-GameProgress.kill42-GameProgress.kill43-GameProgress.kill51-GameProgress.kill52-GameProgress.kill53-GameProgress.kill61-GameProgress.kill62-GameProgress.kill63-GameProgress.kill64-GameProgress.kill71-GameProgress.kill72-GameProgress.kill73-GameProgress.kill74)/600,Screen.height/16.5f),ProgressBarFill);
		if(GameProgress.TitleLevel ==82)
		GUI.DrawTexture(new Rect(Screen.width/15f,0,Screen.width/3.3f*(GameProgress.killamount+150-GameProgress.kill1-GameProgress.kill2-GameProgress.kill31-GameProgress.kill32-GameProgress.kill33-GameProgress.kill41-GameProgress.kill42-GameProgress.kill43-GameProgress.kill51-GameProgress.kill52-GameProgress.kill53-GameProgress.kill61-GameProgress.kill62-GameProgress.kill63-GameProgress.kill64-GameProgress.kill71-GameProgress.kill72-GameProgress.kill73-GameProgress.kill74-GameProgress.kill81)/600,Screen.height/16.5f),ProgressBarFill);
		if(GameProgress.TitleLevel ==83)
		GUI.DrawTexture(new Rect(Screen.width/15f,0,Screen.width/3.3f*(GameProgress.killamount+300-GameProgress.kill1-GameProgress.kill2-GameProgress.kill31-GameProgress.kill32-GameProgress.kill33-GameProgress.kill41-GameProgress.kill42-GameProgress.kill43-GameProgress.kill51-GameProgress.kill52-GameProgress.kill53-GameProgress.kill61-GameProgress.kill62-GameProgress.kill63-GameProgress.kill64-GameProgress.kill71-GameProgress.kill72-GameProgress.kill73-GameProgress.kill74-GameProgress.kill81-GameProgress.kill82)/600,Screen.height/16.5f),ProgressBarFill);
		if(GameProgress.TitleLevel ==84)
		GUI.DrawTexture(new Rect(Screen.width/15f,0,Screen.width/3.3f*(GameProgress.killamount+450-GameProgress.kill1-GameProgress.kill2-GameProgress.kill31-GameProgress.kill32-GameProgress.kill33-GameProgress.kill41-GameProgress.kill42-GameProgress.kill43-GameProgress.kill51-GameProgress.kill52-GameProgress.kill53-GameProgress.kill61-GameProgress.kill62-GameProgress.kill63-GameProgress.kill64-GameProgress.kill71-GameProgress.kill72-GameProgress.kill73-GameProgress.kill74-GameProgress.kill81-GameProgress.kill82-GameProgress.kill83)/600,Screen.height/16.5f),ProgressBarFill);
		
		if(GameProgress.TitleLevel ==91)
		GUI.DrawTexture(new Rect(Screen.width/15f,0,Screen.width/3.3f*(GameProgress.killamount-GameProgress.kill1-GameProgress.kill2-GameProgress.kill31-GameProgress.kill32-GameProgress.kill33-GameProgress.kill41-GameProgress.kill42-GameProgress.kill43-GameProgress.kill51-GameProgress.kill52-GameProgress.kill53-GameProgress.kill61-GameProgress.kill62-GameProgress.kill63-GameProgress.kill64-GameProgress.kill71-GameProgress.kill72-GameProgress.kill73-GameProgress.kill74-GameProgress.kill81-GameProgress.kill82-GameProgress.kill83-GameProgress.kill84)/600,Screen.height/16.5f),ProgressBarFill);
		if(GameProgress.TitleLevel ==92)
		GUI.DrawTexture(new Rect(Screen.width/15f,0,Screen.width/3.3f*(GameProgress.killamount+150-GameProgress.kill1-GameProgress.kill2-GameProgress.kill31-GameProgress.kill32-GameProgress.kill33-GameProgress.kill41-GameProgress.kill42-GameProgress.kill43-GameProgress.kill51-GameProgress.kill52-GameProgress.kill53-GameProgress.kill61-GameProgress.kill62-GameProgress.kill63-GameProgress.kill64-GameProgress.kill71-GameProgress.kill72-GameProgress.kill73-GameProgress.kill74-GameProgress.kill81-GameProgress.kill82-GameProgress.kill83-GameProgress.kill84-GameProgress.kill91)/600,Screen.height/16.5f),ProgressBarFill);
		if(GameProgress.TitleLevel ==93)
		GUI.DrawTexture(new Rect(Screen.width/15f,0,Screen.width/3.3f*(GameProgress.killamount+300-GameProgress.kill1-GameProgress.kill2-GameProgress.kill31-GameProgress.kill32-GameProgress.kill33-GameProgress.kill41-GameProgress.kill42-GameProgress.kill43-GameProgress.kill51-GameProgress.kill52-GameProgress.kill53-GameProgress.kill61-GameProgress.kill62-GameProgress.kill63-GameProgress.kill64-GameProgress.kill71-GameProgress.kill72-GameProgress.kill73-GameProgress.kill74-GameProgress.kill81-GameProgress.kill82-GameProgress.kill83-GameProgress.kill84-GameProgress.kill91-GameProgress.kill92)/600,Screen.height/16.5f),ProgressBarFill);
		if(GameProgress.TitleLevel ==94)
		GUI.DrawTexture(new Rect(Screen.width/15f,0,Screen.width/3.3f*(GameProgress.killamount+450-GameProgress.kill1-GameProgress.kill2-GameProgress.kill31-GameProgress.kill32-GameProgress.kill33-GameProgress.kill41-GameProgress.kill42-GameProgress.kill43-GameProgress.kill51-GameProgress.kill52-GameProgress.kill53-GameProgress.kill61-GameProgress.kill62-GameProgress.kill63-GameProgress.kill64-GameProgress.kill71-GameProgress.kill72-GameProgress.kill73-GameProgress.kill74-GameProgress.kill81-GameProgress.kill82-GameProgress.kill83-GameProgress.kill84-GameProgress.kill91-GameProgress.kill92-GameProgress.kill93)/600,Screen.height/16.5f),ProgressBarFill);
		
		if(GameProgress.TitleLevel ==101)
		GUI.DrawTexture(new Rect(Screen.width/15f,0,Screen.width/3.3f*(GameProgress.killamount-GameProgress.kill1-GameProgress.kill2-GameProgress.kill31-GameProgress.kill32-GameProgress.kill33-GameProgress.kill41-GameProgress.kill42-GameProgress.kill43-GameProgress.kill51-GameProgress.kill52-GameProgress.kill53-GameProgress.kill61-GameProgress.kill62-GameProgress.kill63-GameProgress.kill64-GameProgress.kill71-GameProgress.kill72-GameProgress.kill73-GameProgress.kill74-GameProgress.kill81-GameProgress.kill82-GameProgress.kill83-GameProgress.kill84-GameProgress.kill91-GameProgress.kill92-GameProgress.kill93-GameProgress.kill94)/1000,Screen.height/16.5f),ProgressBarFill);
		
		// Past the last titled stage, level 11 still measures against the summed stage kills,
		// while levels above 11 measure from GameProgress.TotalKills. Both use a 1000-kill span.
		if(GameProgress.LEVEL == 11 && GameProgress.TitleLevel == 102) 
		GUI.DrawTexture(new Rect(Screen.width/15f,0,Screen.width/3.3f*(GameProgress.killamount-GameProgress.kill1-GameProgress.kill2-GameProgress.kill31-GameProgress.kill32-GameProgress.kill33-GameProgress.kill41-GameProgress.kill42-GameProgress.kill43-GameProgress.kill51-GameProgress.kill52-GameProgress.kill53-GameProgress.kill61-GameProgress.kill62-GameProgress.kill63-GameProgress.kill64-GameProgress.kill71-GameProgress.kill72-GameProgress.kill73-GameProgress.kill74-GameProgress.kill81-GameProgress.kill82-GameProgress.kill83-GameProgress.kill84-GameProgress.kill91-GameProgress.kill92-GameProgress.kill93-GameProgress.kill101)/1000,Screen.height/16.5f),ProgressBarFill);
		
		if(GameProgress.LEVEL > 11) 
		GUI.DrawTexture(new Rect(Screen.width/15f,0,Screen.width/3.3f*(GameProgress.killamount-GameProgress.TotalKills)/1000,Screen.height/16.5f),ProgressBarFill);
		
		// The title frame is drawn after the fill so it overlays the bar edges.
		GUI.DrawTexture (new Rect(0,0,Screen.width/2.6f,Screen.height/16f),chenghao);
		
		// Two-digit levels start further left so the number stays inside its badge.
		if(GameProgress.LEVEL > 9)
		GUI.Label(new Rect(Screen.width/42f,Screen.height/65f,120,40),""+GameProgress.LEVEL.ToString(),style);
		else 
		GUI.Label(new Rect(Screen.width/28f,Screen.height/65f,120,40),""+GameProgress.LEVEL.ToString(),style);
		
		// Picks the title text by TitleLevel band. The bounds match the stage numbers used for the
		// progress bar.
		if(GameProgress.TitleLevel <2)
		GUI.Label(new Rect(Screen.width/9f,Screen.height/60f,120,40),"喵 喵 喵",style1);
		else if(GameProgress.TitleLevel <31)
		GUI.Label(new Rect(Screen.width/9f,Screen.height/60f,120,40),"见习小喵",style1);
		else if(GameProgress.TitleLevel <41)
		GUI.Label(new Rect(Screen.width/9f,Screen.height/60f,120,40),"实习新喵",style1);
		else if(GameProgress.TitleLevel <51)
		GUI.Label(new Rect(Screen.width/9f,Screen.height/60f,120,40),"捕鼠能喵",style1);
		else if(GameProgress.TitleLevel <61)
		GUI.Label(new Rect(Screen.width/9f,Screen.height/60f,120,40),"灭鼠达喵",style1);
		else if(GameProgress.TitleLevel <71)
		GUI.Label(new Rect(Screen.width/9f,Screen.height/60f,120,40),"杀鼠超喵",style1);
		else if(GameProgress.TitleLevel <81)
		GUI.Label(new Rect(Screen.width/9f,Screen.height/60f,120,40),"鼹鼠怕怕",style1);
		else if(GameProgress.TitleLevel <91)
		GUI.Label(new Rect(Screen.width/9f,Screen.height/60f,120,40),"蜘蛛克星",style1);
		else if(GameProgress.TitleLevel <101)
		GUI.Label(new Rect(Screen.width/9f,Screen.height/60f,120,40),"蝎子杀手",style1);
		else if(GameProgress.TitleLevel <102)
		GUI.Label(new Rect(Screen.width/9f,Screen.height/60f,120,40),"蛙见愁",style1);
		else if(GameProgress.TitleLevel ==102)
		GUI.Label(new Rect(Screen.width/9f,Screen.height/60f,120,40),"喵  王",style1);
		
		// The selected item is redrawn enlarged over its slot, with its price, as a visual marker
		// of the active placement flag.
		if(jiazi)
		{
			GUI.DrawTexture(new Rect(0,Screen.height - Screen.width/5.8f,Screen.width/5.6f, Screen.width/5.6f), ClipTrapIcon);
			GUI.DrawTexture(new Rect(Screen.width/7*0.1f,Screen.height - Screen.height/45f,Screen.width/7*0.9f, Screen.height/45f),Cost20Icon);
		}
		if(shk)
		{
			GUI.DrawTexture(new Rect(Screen.width/7f * 0.95f,Screen.height - Screen.width/5.8f,Screen.width/5.6f, Screen.width/5.6f), uishikuai);
			GUI.DrawTexture(new Rect(Screen.width/7*1.1f,Screen.height - Screen.height/45f,Screen.width/7*0.9f, Screen.height/45f),Cost30Icon);
		}
		if(e)
		{
			GUI.DrawTexture(new Rect(Screen.width/7*1.9f,Screen.height - Screen.width/5.8f,Screen.width/5.6f, Screen.width/5.6f), TurretIcon);
			GUI.DrawTexture(new Rect(Screen.width/7*2.1f,Screen.height - Screen.height/45f,Screen.width/7*0.9f, Screen.height/45f),Cost40Icon);
		}
		
		if(jiansu1)
		{
			GUI.DrawTexture(new Rect(Screen.width/7*2.9f,Screen.height - Screen.width/5.8f,Screen.width/5.6f, Screen.width/5.6f), SlowZoneIcon);
			GUI.DrawTexture(new Rect(Screen.width/7*3.1f,Screen.height - Screen.height/45f,Screen.width/7*0.9f, Screen.height/45f),Cost10Icon);
		}
		if(duqi)
		{
			GUI.DrawTexture(new Rect(Screen.width/7*3.95f,Screen.height - Screen.width/5.8f,Screen.width/5.6f, Screen.width/5.6f), PoisonGasIcon);
			GUI.DrawTexture(new Rect(Screen.width/7*4.1f,Screen.height - Screen.height/45f,Screen.width/7*0.9f, Screen.height/45f),Cost50Icon);
		}
		if(baozhuuu)
		{
			GUI.DrawTexture(new Rect(Screen.width/7*4.9f,Screen.height - Screen.width/5.8f,Screen.width/5.6f, Screen.width/5.6f), JewelIcon);
			GUI.DrawTexture(new Rect(Screen.width/7*5.1f,Screen.height - Screen.height/45f,Screen.width/7*0.9f, Screen.height/45f),Cost60Icon);
		}
		
		if(cciwei)
		{
			GUI.DrawTexture(new Rect(Screen.width/7*5.9f,Screen.height - Screen.width/5.8f,Screen.width/5.6f, Screen.width/5.6f), HedgehogIcon);
			GUI.DrawTexture(new Rect(Screen.width/7*6.1f,Screen.height - Screen.height/45f,Screen.width/7*0.9f, Screen.height/45f),Cost55Icon);
		}
		
		// Payment-failure banner, shown until Update clears chongqian about a second later.
		if(chongqian == 1){
			GUI.DrawTexture(new Rect(Screen.width * 0.2f,Screen.height * 0.65f,Screen.width * 0.6f,Screen.width * 0.12f),heiban);
			GUI.Label(new Rect(Screen.width * 0.3f,Screen.height * 0.665f,Screen.width * 0.5f,Screen.height * 0.15f),"支 付 失 败 !",style0);
		}
		
		// GUI.Button is evaluated first, so the tap is consumed even when killwindow or shopwindow
		// blocks the action. Progress is saved before toggling. Help009.window becomes 2 while the
		// menu is open; the menu buttons below require that value, and the other windows set it to
		// 1.
		if(GUI.Button (new Rect(Screen.width - Screen.width/7.2f,0,Screen.width/7.2f,Screen.width/7.2f),string.Empty)&&!killwindow&&!shopwindow){
			sound.GetComponent<audio00>().click.Play();
			PlayerPrefs.SetInt("goldcoin",GameProgress.goldcoin);
			PlayerPrefs.SetInt("zs",GameProgress.Gems);
			PlayerPrefs.SetInt("chenghao",GameProgress.TitleLevel);
			PlayerPrefs.SetInt("level",GameProgress.LEVEL);
			if(GameProgress.killamount > GameProgress.heightKA)
			{
				PlayerPrefs.SetInt("heightKA",GameProgress.killamount);
			}
			if(!showwindow)
			{
				showwindow = true;
				Help009.window = 2;
				Time.timeScale = 0f;
			}else
			{
				showwindow = false;
				Help009.window = 0;
				beibanh = 0;
				Time.timeScale = 1f;
			}
		}
		if(!showwindow)
		GUI.DrawTexture(new Rect(Screen.width - Screen.width/7.2f,0,Screen.width/8f,Screen.width/8f),zanting);
		// While the menu is open, timeScale is forced to 0 every pass. Each button appears once
		// beibanh passes its bottom edge. With k = width/7.2 (100 on a 720 screen), the thresholds
		// are 250, 375, 500, 625 and 700.
		if(showwindow)
		{
			GUI.DrawTexture(new Rect(Screen.width - Screen.width/7.2f,0,Screen.width/7.2f, beibanh), beiban);
			GUI.DrawTexture(new Rect(Screen.width - Screen.width/7.2f,0,Screen.width/7.2f,Screen.width/7.2f),kaishi);
			Time.timeScale = 0f;
			if(beibanh>Screen.width/7.2f*2.5f)
				if( GUI.Button(new Rect(Screen.width - Screen.width/7.2f,Screen.width/7.2f*1.25f,Screen.width/7.2f,Screen.width/7.2f),string.Empty,GUI.skin.GetStyle("bang"))&&Help009.window == 2)
				{
					// Requests the overall ranking (type 3, index 1), switches to the rank tab and
					// resets f and scrollPos, so the list regrows and re-centres on the player.
					sound.GetComponent<audio00>().click.Play();
					
					string url = "http://scores.example/query.php";
					WWWForm form = new WWWForm();
					form.AddField ( "type", 3 );
					form.AddField ( "imei", imei );
					form.AddField ( "index", 1 );
					Post (url, form);
					rankph = true;
					killamtph = false;
					f = 0;
					
					scrollPos = false;
					
					PHBwindow = true;	
					showwindow = false;
				}
			if(beibanh>Screen.width/7.2f*3.75f)
				
				if(GUI.Button(new Rect(Screen.width - Screen.width/7.2f,Screen.width/7.2f*2.5f,Screen.width/7.2f,Screen.width/7.2f),string.Empty,GUI.skin.GetStyle("paizhao"))&&Help009.window == 2)
				{
					// Time is resumed before the capture so the WaitForSeconds in gettimego can
					// elapse. The capture window opens later, when the image has loaded.
					Time.timeScale = 1f;
					showwindow = false;
					StartCoroutine(CaptureImage());
					sound.GetComponent<audio00>().paizhao.Play();
					Debug.Log("000");
					
				}
			if(beibanh>Screen.width/7.2f*5f)
				if(GUI.Button(new Rect(Screen.width - Screen.width/7.2f,Screen.width/7.2f*3.75f,Screen.width/7.2f,Screen.width/7.2f),string.Empty,GUI.skin.GetStyle("help"))&&Help009.window == 2)
				{
					// Opening help or audio resumes time here, but the window's own callback sets
					// timeScale back to 0 on its first draw.
					Time.timeScale = 1f;
					helpwindow = true;
					showwindow = false;
					sound.GetComponent<audio00>().click.Play();
				}
			if(beibanh>Screen.width/7.2f*6.25f)
				if(GUI.Button(new Rect(Screen.width - Screen.width/7.2f,Screen.width/7.2f*5f,Screen.width/7.2f,Screen.width/7.2f),string.Empty,GUI.skin.GetStyle("shezhi"))&&Help009.window == 2)
				{
					Time.timeScale = 1f;
					audiowindow = true;
					showwindow = false;
					sound.GetComponent<audio00>().click.Play();
				}	
			if(beibanh>Screen.width/7.2f*7)
				if(GUI.Button(new Rect(Screen.width - Screen.width/7.2f,Screen.width/7.2f*6.25f,Screen.width/7.2f,Screen.width/7.2f),string.Empty,GUI.skin.GetStyle("custom"))&&Help009.window == 2 && baodai.wind == 0)
				{
					sound.GetComponent<audio00>().click.Play();
					Time.timeScale = 1f;
					Application.LoadLevel(15);
					PlayerPrefs.SetInt("goldcoin",GameProgress.goldcoin);
					PlayerPrefs.SetInt("zs",GameProgress.Gems);
					PlayerPrefs.SetInt("chenghao",GameProgress.TitleLevel);
					PlayerPrefs.SetInt("level",GameProgress.LEVEL);
					if(GameProgress.killamount > GameProgress.heightKA)
					{
						PlayerPrefs.SetInt("heightKA",GameProgress.killamount);
					}
				}
		}
		
		// Recharge button, active only when no window is marked in Help009.window and baodai.wind
		// is 0.
		if(GUI.Button(new Rect(Screen.width - Screen.width/3.8f ,0,Screen.width/8f,Screen.width/8f),string.Empty,GUI.skin.GetStyle("qian"))&&Help009.window == 0 && baodai.wind == 0)
		{
				Time.timeScale = 1f;
				chizhiwindow = true;
				showwindow = false;
				sound.GetComponent<audio00>().click.Play();
		}
		
		// Every window draws only while Help009.quit is 0, and each uses its own window id from 2
		// to 6.
		if(chizhiwindow&&Help009.quit == 0){
				GUI.Window(2,new Rect(0,0,Screen.width ,Screen.height),DochizhiWindow,string.Empty);
		    }
		if(audiowindow&&Help009.quit == 0){
				GUI.Window(3,new Rect(-5,Screen.height/3.5f,Screen.width+10,Screen.width /1.8f),DoAudioWindow,string.Empty);
		}
		if(helpwindow&&Help009.quit == 0){
				GUI.Window(4,new Rect(0,0,Screen.width ,Screen.height),DohelpWindow,string.Empty);
		}
		if(capture&&Help009.quit == 0){
				GUI.Window(5,new Rect(0,0,Screen.width ,Screen.height),DoCaptureWindow,string.Empty);
		}
		
		// Before drawing the ranking, a new personal best is copied into heightKA and saved, so
		// the window and any upload show the current run.
		if(PHBwindow&&Help009.quit == 0){
			if(GameProgress.killamount > GameProgress.heightKA)
			{
				GameProgress.heightKA = GameProgress.killamount;
				PlayerPrefs.SetInt("heightKA",GameProgress.killamount);
			}
				GUI.Window(6,new Rect(0,0,Screen.width ,Screen.height),DoPHBWindow,string.Empty);
		}
		
		// Gem cards mirror the coin slots: the usable art and price appear when Gems cover the
		// cost (3, 5 or 8), otherwise the empty art with a plus badge.
		if(GameProgress.Gems>2){
			GUI.DrawTexture (new Rect(5,Screen.height/4.7f,Screen.width/10f,Screen.width/7f),card);
			GUI.DrawTexture (new Rect(5,Screen.height/3.6f,Screen.width/7f,Screen.height/45f),DiamondCost3Icon);
		}else{
			GUI.DrawTexture (new Rect(5,Screen.height/4.7f,Screen.width/10f,Screen.width/7f),card00);
			GUI.DrawTexture (new Rect(Screen.width/55f,Screen.height/3.66f,Screen.width/25f,Screen.width/25f),plus);
		}
		if(GameProgress.Gems>4){
			GUI.DrawTexture (new Rect(10 + Screen.width/10f,Screen.height/4.7f,Screen.width/10f,Screen.width/7f),SandCardFull);
			GUI.DrawTexture (new Rect(Screen.width/8.6f,Screen.height/3.6f,Screen.width/7f,Screen.height/45f),DiamondCost5Icon);
		}else{
			GUI.DrawTexture (new Rect(10+Screen.width/10f,Screen.height/4.7f,Screen.width/10f,Screen.width/7f),SandCardEmpty);
			GUI.DrawTexture (new Rect(Screen.width/8.05f,Screen.height/3.66f,Screen.width/25f,Screen.width/25f),plus);
		}
		if(GameProgress.Gems>7){
			GUI.DrawTexture (new Rect(15 + Screen.width/5f,Screen.height/4.7f,Screen.width/10f,Screen.width/7f),cardqps);
			GUI.DrawTexture (new Rect(15+Screen.width/5f,Screen.height/3.6f,Screen.width/7f,Screen.height/45f),DiamondCost8Icon);
		}else{
			GUI.DrawTexture (new Rect(15 + Screen.width/5f,Screen.height/4.7f,Screen.width/10f,Screen.width/7f),cardqps00);
			GUI.DrawTexture (new Rect(Screen.width/4.25f,Screen.height/3.66f,Screen.width/25f,Screen.width/25f),plus);
		}

		// The selected gem card is drawn slightly larger over its slot, with its price.
		if(jxs){
			GUI.DrawTexture (new Rect(2,Screen.height/4.9f,Screen.width/8.5f,Screen.width/6.4f),card01);
			GUI.DrawTexture (new Rect(5,Screen.height/3.6f,Screen.width/7f,Screen.height/45f),DiamondCost3Icon);
		}
		if(szs){
			GUI.DrawTexture (new Rect(6 + Screen.width/10f,Screen.height/4.9f,Screen.width/8.5f,Screen.width/6.4f),SandTrapCard);
			GUI.DrawTexture (new Rect(Screen.width/8.6f,Screen.height/3.6f,Screen.width/7f,Screen.height/45f),DiamondCost5Icon);
		}
		
		// Selection buttons work only when no menu or window is active. Each one either selects
		// its item, clearing every other flag, or opens the recharge window when funds are short.
		// Money is checked here but spent only in Update, after placement.
		if(!showwindow&&!shopwindow&&baodai.wind == 0&&Help009.window == 0){
			if(GUI.Button (new Rect(5,Screen.height/4.7f,Screen.width/10f,Screen.width/7f),string.Empty))
			{
				if(GameProgress.Gems>2){
						jxs = true;szs = false;qps = false;jiazi = false;shk = false;e = false;baozhuuu = false;jiansu1 = false;duqi = false;cciwei = false;
						sound.GetComponent<audio00>().dianji.Play();
					}else
					{
						chizhiwindow = true;
					}
			}
			if(GUI.Button (new Rect(10 +Screen.width/10f,Screen.height/4.7f,Screen.width/10f,Screen.width/7f),string.Empty))
			{
				if(GameProgress.Gems>4){
						szs = true;jxs = false;qps = false;jiazi = false;shk = false;e = false;baozhuuu = false;jiansu1 = false;duqi = false;cciwei = false;
						sound.GetComponent<audio00>().dianji.Play();
					}else
					{
						chizhiwindow = true;
					}
			}
			if(GUI.Button (new Rect(15 + Screen.width/5f,Screen.height/4.7f,Screen.width/10f,Screen.width/7f),string.Empty))
			{
				if(GameProgress.Gems>7){
						qps = true;szs = false;jxs = false;jiazi = false;shk = false;e = false;baozhuuu = false;jiansu1 = false;duqi = false;cciwei = false;
						sound.GetComponent<audio00>().dianji.Play();
					}else
					{
						chizhiwindow = true;
					}
			}
			
			// Bottom slot buttons are 0.98 columns wide from 0.05, a little wider than the drawn
			// frames, so neighbouring hit areas nearly touch.
			if(GUI.Button (new Rect(Screen.width/7*0.05f,Screen.height - Screen.width/8f,Screen.width/7*0.98f, Screen.width/8f),string.Empty))
			{
				if(GameProgress.goldcoin >19 ){
					jiazi = true;shk = false;e = false;baozhuuu = false;jiansu1 = false;duqi = false;cciwei = false;jxs = false;szs = false;qps = false;
					sound.GetComponent<audio00>().dianji.Play();
				}else
				{
					chizhiwindow = true;
				}
			}
			if(GUI.Button (new Rect(Screen.width/7*1.05f,Screen.height - Screen.width/8f,Screen.width/7*0.98f, Screen.width/8f),string.Empty))
			{
				if(GameProgress.goldcoin >29 ){
					shk = true;jiazi = false;e = false;baozhuuu = false;jiansu1 = false;duqi = false;cciwei = false;jxs = false;szs = false;qps = false;
					sound.GetComponent<audio00>().dianji.Play();
				}else
				{
					chizhiwindow = true;
				}
			}
			if(GUI.Button (new Rect(Screen.width/7*2.05f,Screen.height - Screen.width/8f,Screen.width/7*0.98f, Screen.width/8f),string.Empty))
			{
				if(GameProgress.goldcoin >39 ){
					e = true;jiazi = false;shk = false;baozhuuu = false;jiansu1 = false;duqi = false;cciwei = false;jxs = false;szs = false;qps = false;
					sound.GetComponent<audio00>().dianji.Play();
				}else
				{
					chizhiwindow = true;
				}
			}
			if(GUI.Button (new Rect(Screen.width/7*3.05f,Screen.height - Screen.width/8f,Screen.width/7*0.98f, Screen.width/8f),string.Empty))
			{
				if(GameProgress.goldcoin >9 ){
					jiansu1 = true;baozhuuu = false;e = false;jiazi = false;shk = false;duqi = false;cciwei = false;jxs = false;szs = false;qps = false;
					sound.GetComponent<audio00>().dianji.Play();
				}else
				{
					chizhiwindow = true;
				}
			}
			if(GUI.Button (new Rect(Screen.width/7*4.05f,Screen.height - Screen.width/8f,Screen.width/7*0.98f, Screen.width/8f),string.Empty))
			{
				if(GameProgress.goldcoin >49){
					duqi = true;baozhuuu = false;e = false;jiazi = false;shk = false;jiansu1 = false;cciwei = false;jxs = false;szs = false;qps = false;
					sound.GetComponent<audio00>().dianji.Play();
				}else
				{
					chizhiwindow = true;
				}
			}
			if(GUI.Button (new Rect(Screen.width/7*5.05f,Screen.height - Screen.width/8f,Screen.width/7*0.98f, Screen.width/8f),string.Empty))
			{
				if(GameProgress.goldcoin >59 ){
					baozhuuu = true;e = false;jiazi = false;shk = false;jiansu1 = false;duqi = false;cciwei = false;jxs = false;szs = false;qps = false;
					sound.GetComponent<audio00>().dianji.Play();
				}else
				{
					chizhiwindow = true;
				}
			}
			if(GUI.Button (new Rect(Screen.width/7*6.05f,Screen.height - Screen.width/8f,Screen.width/7*0.98f, Screen.width/8f),string.Empty))
			{
				if(GameProgress.goldcoin >54 ){
					cciwei = true;baozhuuu = false;e = false;jiazi = false;shk = false;jiansu1 = false;duqi = false;jxs = false;szs = false;qps = false;
					sound.GetComponent<audio00>().dianji.Play();
				}else
				{
					chizhiwindow = true;
				}
			}
		}
	}
	/// <summary>
	/// Pauses time and marks a window open for as long as it is drawn. Five buy buttons pass pay
	/// points 1 to 5 to startPay, and onPayResult later maps the same numbers to rewards. The close
	/// button restores time and clears Help009.window.
	/// </summary>
	void DochizhiWindow(int windowID){
		Time.timeScale = 0f;
		Help009.window =1;
		GUI.DrawTexture(new Rect(0, 0, Screen.width , Screen.height), chongzhi);
		GUI.Label(new Rect(Screen.width/2.4f,Screen.height/10.6f,120,50),""+GameProgress.goldcoin.ToString(),style1);
		GUI.Label(new Rect(Screen.width/2.4f,Screen.height/25f,120,50),""+GameProgress.Gems.ToString(),style1);
		scrollPosition = GUI.BeginScrollView(new Rect(0,Screen.height*0.155f,Screen.width*0.96f,Screen.height*0.74f), scrollPosition, new Rect(0,Screen.height*0.15f,100, Screen.height*0.74f));
			GUI.DrawTexture(new Rect(0,Screen.height*0.14f,Screen.width,Screen.height*0.74f),czlist);
			if(GUI.Button(new Rect(Screen.width - Screen.width/3.2f, Screen.height/5.7f, Screen.width/4f, Screen.width/7), string.Empty, GUI.skin.GetStyle("goumai"))){
				startPay(1);
				sound.GetComponent<audio00>().click.Play();
			}
			if(GUI.Button(new Rect(Screen.width - Screen.width/3.2f, Screen.height/3.1f,Screen.width/4, Screen.width/7), string.Empty, GUI.skin.GetStyle("goumai"))){
				startPay(2);
				sound.GetComponent<audio00>().click.Play();
			}
			if(GUI.Button(new Rect(Screen.width - Screen.width/3.2f, Screen.height/2.15f,Screen.width/4, Screen.width/7), string.Empty, GUI.skin.GetStyle("goumai"))){
				startPay(3);
				sound.GetComponent<audio00>().click.Play();
			}
			if(GUI.Button(new Rect(Screen.width - Screen.width/3.2f, Screen.height/1.63f,Screen.width/4, Screen.width/7), string.Empty, GUI.skin.GetStyle("goumai"))){
				startPay(4);
				sound.GetComponent<audio00>().click.Play();
			}
			if(GUI.Button(new Rect(Screen.width - Screen.width/3.2f, Screen.height/1.32f,Screen.width/4, Screen.width/7), string.Empty, GUI.skin.GetStyle("goumai"))){
				startPay(5);
				sound.GetComponent<audio00>().click.Play();
			}
			
		GUI.EndScrollView();
		if(GUI.Button(new Rect(Screen.width - Screen.width/6,Screen.height - Screen.width/6f,Screen.width/6,Screen.width/6),close)){
				chizhiwindow= false;sound.GetComponent<audio00>().click.Play();Help009.window =0;
				Time.timeScale = 1f;
			}
	}
	/// <summary>
	/// Each button flips its volume setting between 1 and 0. Any other value is left unchanged and
	/// shows no switch texture.
	/// </summary>
	void DoAudioWindow(int windowID){
		Time.timeScale = 0f;
		Help009.window =1;
		GUI.DrawTexture(new Rect((Screen.width - Screen.width/1.5f)/2, Screen.width/30, Screen.width/1.5f, Screen.width/2f), shezhiban);
		if(audio00.EffectVolume == 1){
			GUI.DrawTexture(new Rect((Screen.width - Screen.width/5.5f)/2,Screen.width/4.4f,Screen.width/5f,Screen.width/10f), audioON);	
		}
		if(audio00.EffectVolume == 0){
			GUI.DrawTexture(new Rect((Screen.width - Screen.width/5.5f)/2,Screen.width/4.4f,Screen.width/5f,Screen.width/10f), audioOFF);	
		}
		if(audio00.MusicVolume == 1){
			GUI.DrawTexture(new Rect((Screen.width - Screen.width/5.5f)/2,Screen.width/3f,Screen.width/5f,Screen.width/10f), audioON);	
		}
		if(audio00.MusicVolume == 0){
			GUI.DrawTexture(new Rect((Screen.width - Screen.width/5.5f)/2,Screen.width/3f,Screen.width/5f,Screen.width/10f), audioOFF);	
		}
		if(GUI.Button(new Rect((Screen.width - Screen.width/5.5f)/2,Screen.width/4.4f,Screen.width/5f,Screen.width/10f),string.Empty)){
			sound.GetComponent<audio00>().click.Play();
			if(audio00.EffectVolume == 1){audio00.EffectVolume = 0;}else if(audio00.EffectVolume == 0){audio00.EffectVolume = 1;}
		}
		if(GUI.Button(new Rect((Screen.width - Screen.width/5.5f)/2,Screen.width/3f,Screen.width/5f,Screen.width/10f),string.Empty)){
			sound.GetComponent<audio00>().click.Play();
			if(audio00.MusicVolume == 1){audio00.MusicVolume = 0;}else if(audio00.MusicVolume == 0){audio00.MusicVolume = 1;}
		}
		if(GUI.Button(new Rect(Screen.width/1.45f,Screen.width/2-Screen.width/8,Screen.width/8,Screen.width/8) ,close)){
				sound.GetComponent<audio00>().click.Play();audiowindow= false;Time.timeScale = 1f;Help009.window =0;
		}
		
	}
	/// <summary>
	/// The help page is 1.32 screen heights tall inside a 0.74-height view and scrolls by the drag
	/// handled in Update.
	/// </summary>
	void DohelpWindow(int windowID){
		Time.timeScale = 0f;
		Help009.window =1;
		GUI.DrawTexture(new Rect(0, 0, Screen.width , Screen.height), HelpBackground);
		toolbarInt = GUI.Toolbar (new Rect(Screen.width/20f,Screen.height*0.056f,Screen.width/1.5f,Screen.height/12f), toolbarInt ,toolbarStrings);
		GUI.DrawTexture(new Rect(Screen.width/20f,Screen.height*0.056f,Screen.width/3f,Screen.height/12f), MonsterTabOn);
		
		scrollPosition = GUI.BeginScrollView(new Rect(Screen.width/36,Screen.height*0.15f,Screen.width*0.93f,Screen.height*0.74f), scrollPosition, new Rect(0,Screen.height*0.15f,100, Screen.height*1.32f));
			GUI.DrawTexture(new Rect(0,Screen.height*0.14f,Screen.width*0.93f,Screen.height*1.32f),HelpMonsterPage);
		GUI.EndScrollView();
		if(GUI.Button(new Rect(Screen.width - Screen.width/6f,Screen.height - Screen.width/6,Screen.width/6f,Screen.width/6f),close)){
				helpwindow= false;sound.GetComponent<audio00>().click.Play();Help009.window =0;
				Time.timeScale = 1f;
			}
	}
	/// <summary>
	/// Saves progress on every pass while the ranking window is open. The heading labels show the
	/// current level and best kill count.
	/// </summary>
	void DoPHBWindow(int windowID){
		Time.timeScale = 0f;
		Help009.window =1;
		PlayerPrefs.SetInt("goldcoin",GameProgress.goldcoin);
			PlayerPrefs.SetInt("zs",GameProgress.Gems);
			PlayerPrefs.SetInt("chenghao",GameProgress.TitleLevel);
			PlayerPrefs.SetInt("level",GameProgress.LEVEL);
			if(GameProgress.killamount > GameProgress.heightKA)
			{
				PlayerPrefs.SetInt("heightKA",GameProgress.killamount);
			}
		GUI.DrawTexture(new Rect(0, 0, Screen.width , Screen.height), RankBackground);
		GUI.Label(new Rect(Screen.width/2,Screen.height *0.14f,1000,100),""+GameProgress.LEVEL.ToString(),style1);
		GUI.Label(new Rect(Screen.width/1.8f,Screen.height *0.18f,1000,100),""+GameProgress.heightKA.ToString(),style1);
		
		if(!rankph){GUI.DrawTexture(new Rect(Screen.width/72f,Screen.height * 0.13f,Screen.width/3.5f,Screen.width/9),rankOFF);}
		if(!killamtph){GUI.DrawTexture(new Rect(Screen.width - Screen.width/3.3f,Screen.height * 0.13f,Screen.width/3.5f,Screen.width/9),killOFF);}
		
		if(rankph)
		{
			
			GUI.DrawTexture(new Rect(Screen.width/72f,Screen.height * 0.13f,Screen.width/3.5f,Screen.width/9),rankON);
			GUI.DrawTexture(new Rect(15,Screen.height * 0.22f,Screen.width/1.06f,Screen.width/10),paimindb);
			
			// Grows f by one per pass up to the record count, with a cap of 101 on this tab. The
			// scroll content height is width/10 × f, so rows appear gradually after each query.
			if (info.Length > 0)
			{
			// split the results into individual records
			string[] records = info.Split(';');
			if(records != null && records.Length > 0 && f < records.Length && f < 101)
			{
				f ++;
			}
			}
			scrollPosition = GUI.BeginScrollView(new Rect(15,Screen.height * 0.28f,Screen.width -32,Screen.height/1.65f), scrollPosition, new Rect(0, Screen.width/2, 100, Screen.width/10*f));
			if (info.Length > 0)
			{
			// split the results into individual records
			string[] records = info.Split(';');
			// The reply is split on ';', the second-to-last piece is taken as the player's
			// position, and all pieces but the last become rows. For example, "r1;r2;7;" splits
			// into four pieces, giving paiming 7 and two drawn rows; "7" has one field and is
			// skipped. A one-piece reply such as "-1" fails the Length > 1 guard and is not
			// parsed.
			if(records != null && records.Length > 1)
			{
				paiming = int.Parse(records[records.Length - 2]);
				for(int i=0; i<records.Length-1; i++)
				{
					string[] fields = records[i].Split(',');
					if(fields.Length > 3)
					{
						// On this tab, a row shows fields 1, 5 and 3, and the first row's name
						// becomes NO1name for the heading.
						string playername= fields[1];
						string level = fields[5] ;
						string hka = fields[3];
						GUI.DrawTexture(new Rect(0, Screen.width/2+Screen.width/10*i, Screen.width,Screen.width/10),RankRowBackground);
						GUI.Label(new Rect(10, Screen.width/1.94f+Screen.width/10*i, Screen.width/8,Screen.width/10), (i+1) + "", style2);
						GUI.Label(new Rect(Screen.width/7, Screen.width/1.94f+Screen.width/10*i, Screen.width/4,Screen.width/10),  playername, style2);
						GUI.Label(new Rect(Screen.width/2, Screen.width/1.94f+Screen.width/10*i, Screen.width/4,Screen.width/10),  level, style2);
						GUI.Label(new Rect(Screen.width/1.4f, Screen.width/1.94f+Screen.width/10*i, Screen.width/4,Screen.width/10),  hka, style2);
						if(i == 0)
						{
							NO1name = playername ;
						}
					}
				}
				// Highlights the player's row at (paiming - 1) row heights, the same spacing
				// Update uses to scroll there.
				GUI.DrawTexture(new Rect(0, Screen.width/2+Screen.width/10*(paiming-1), Screen.width,Screen.width/10),HighlightRowBackground);
			}
			}
			GUI.EndScrollView();
			
			// Moves the top player's name left as it gets longer so it stays roughly centred. Only
			// lengths 1 to 6 are drawn, matching the 6-character cap on the name field.
			if(NO1name.Length == 1)
				GUI.Label(new Rect(Screen.width/2.2f, Screen.height * 0.05f, Screen.width/4,Screen.width/10),NO1name,style0);
			if(NO1name.Length == 2)
				GUI.Label(new Rect(Screen.width/2.3f, Screen.height * 0.05f, Screen.width/4,Screen.width/10),NO1name,style0);
			if(NO1name.Length == 3)	
				GUI.Label(new Rect(Screen.width/2.45f, Screen.height * 0.05f, Screen.width/4,Screen.width/10),NO1name,style0);
			if(NO1name.Length == 4)
				GUI.Label(new Rect(Screen.width/2.7f, Screen.height * 0.05f, Screen.width/4,Screen.width/10),NO1name,style0);
			if(NO1name.Length == 5)
				GUI.Label(new Rect(Screen.width/2.85f, Screen.height * 0.05f, Screen.width/4,Screen.width/10),NO1name,style0);
			if(NO1name.Length == 6)
				GUI.Label(new Rect(Screen.width/3f, Screen.height * 0.05f, Screen.width/4,Screen.width/10),NO1name,style0);
			
		}
		// Kill tab: the four sub-tab buttons query types 0 to 3 with index 0, each resets f and
		// the auto-scroll, and exactly one sub-tab flag stays set.
		if(killamtph)
		{
			if(!ri){GUI.DrawTexture(new Rect(Screen.width/60f,Screen.height * 0.21f,Screen.width/4 - 10,Screen.height/18),riOFF);}
			if(!zhou){GUI.DrawTexture(new Rect(Screen.width/4,Screen.height * 0.21f,Screen.width/4,Screen.height/18),zhouOFF);}
			if(!yue){GUI.DrawTexture(new Rect(Screen.width/2,Screen.height * 0.21f,Screen.width/4,Screen.height/18),MonthTabOff);}
			if(!quan){GUI.DrawTexture(new Rect(Screen.width/4*3,Screen.height * 0.21f,Screen.width/4 - 10,Screen.height/18),quanOFF);}

			if(ri){GUI.DrawTexture(new Rect(Screen.width/60f,Screen.height * 0.21f,Screen.width/4 - 10,Screen.height/18),DayTabOn);}
			if(zhou){GUI.DrawTexture(new Rect(Screen.width/4,Screen.height * 0.21f,Screen.width/4,Screen.height/18),WeekTabOn);}
			if(yue){GUI.DrawTexture(new Rect(Screen.width/2,Screen.height * 0.21f,Screen.width/4,Screen.height/18),MonthTabOn);}
			if(quan){GUI.DrawTexture(new Rect(Screen.width/4*3,Screen.height * 0.21f,Screen.width/4 - 10,Screen.height/18),quanON);}
			GUI.DrawTexture(new Rect(Screen.width - Screen.width/3.3f,Screen.height * 0.13f,Screen.width/3.5f,Screen.width/9),killON);
			GUI.DrawTexture(new Rect(15,Screen.height * 0.27f,Screen.width/1.06f,Screen.height/16f),paimindb2);
			if(GUI.Button(new Rect(Screen.width/60f,Screen.height * 0.22f,Screen.width/4 - 10,Screen.width/12),string.Empty))
			{
				sound.GetComponent<audio00>().click.Play();
					string url = "http://scores.example/query.php";
					WWWForm form = new WWWForm();
					form.AddField ( "type", 0 );
					form.AddField ( "imei", imei );
					form.AddField ( "index", 0 );
					Post (url, form);
					f = 0;
					ri = true;zhou = false;yue = false;quan = false;
					scrollPos = false;
			}
			if(GUI.Button(new Rect(Screen.width/4,Screen.height * 0.22f,Screen.width/4,Screen.width/12),string.Empty))
			{
				sound.GetComponent<audio00>().click.Play();
					string url = "http://scores.example/query.php";
					WWWForm form = new WWWForm();
					form.AddField ( "type", 1 );
					form.AddField ( "imei", imei );
					form.AddField ( "index", 0 );
					Post (url, form);
					f = 0;
					ri = false;zhou = true;yue = false;quan = false;
					scrollPos = false;
			}
			if(GUI.Button(new Rect(Screen.width/2,Screen.height * 0.22f,Screen.width/4,Screen.width/12),string.Empty))
			{
				sound.GetComponent<audio00>().click.Play();
					string url = "http://scores.example/query.php";
					WWWForm form = new WWWForm();
					form.AddField ( "type", 2 );
					form.AddField ( "imei", imei );
					form.AddField ( "index", 0 );
					Post (url, form);
					f = 0;
					ri = false;zhou = false;yue = true;quan = false;
					scrollPos = false;
			}
			if(GUI.Button(new Rect(Screen.width/4*3,Screen.height * 0.22f,Screen.width/4 - 10,Screen.width/12),string.Empty))
			{
				sound.GetComponent<audio00>().click.Play();
					string url = "http://scores.example/query.php";
					WWWForm form = new WWWForm();
					form.AddField ( "type", 3 );
					form.AddField ( "imei", imei );
					form.AddField ( "index", 0 );
					Post (url, form);
					f = 0;
					ri = false;zhou = false;yue = false;quan = true;
					scrollPos = false;
			}
			if (info.Length > 0)
			{
			// split the results into individual records
			string[] records = info.Split(';');
			// Same row-by-row growth as the rank tab, but capped at 1001, and rows show fields 1,
			// 2 and 3.
			if(records != null && records.Length > 0 && f < records.Length && f < 1001)
			{
				f ++;
			}
			}
			
			scrollPosition = GUI.BeginScrollView(new Rect(15,Screen.height * 0.33f,Screen.width-32,Screen.height/1.78f), scrollPosition, new Rect(0, Screen.width/2, 100, Screen.width/10*f));
			if (info.Length > 0)
			{
			// split the results into individual records
			string[] records = info.Split(';');
			if(records != null && records.Length > 1)
			{
				paiming = int.Parse(records[records.Length - 2]);
				for(int i=0; i<records.Length-1; i++)
				{
					string[] fields = records[i].Split(',');
					if(fields.Length > 3)
					{
						string playername= fields[1];
						string level = fields[2];
						string hka = fields[3];
						GUI.DrawTexture(new Rect(0, Screen.width/2+Screen.width/10*i, Screen.width,Screen.width/10),RankRowBackground);
						GUI.Label(new Rect(5, Screen.width/1.94f+Screen.width/10*i, Screen.width/8,Screen.width/10), (i+1) + "", style2);
						GUI.Label(new Rect(Screen.width/7, Screen.width/1.94f+Screen.width/10*i, Screen.width/4,Screen.width/10),  playername, style2);
						GUI.Label(new Rect(Screen.width/2, Screen.width/1.94f+Screen.width/10*i, Screen.width/4,Screen.width/10),  level, style2);
						GUI.Label(new Rect(Screen.width/1.4f, Screen.width/1.94f+Screen.width/10*i, Screen.width/4,Screen.width/10),  hka, style2);
						if(i == 0)
						{
							NO1name = playername ;
						}
					}
				}
				GUI.DrawTexture(new Rect(0, Screen.width/2+Screen.width/10*(paiming-1), Screen.width,Screen.width/10),HighlightRowBackground);
			
			}
			}
			GUI.EndScrollView();
			
			if(NO1name.Length == 1)
				GUI.Label(new Rect(Screen.width/2.2f, Screen.height * 0.05f, Screen.width/4,Screen.width/10),NO1name,style0);
			if(NO1name.Length == 2)
				GUI.Label(new Rect(Screen.width/2.3f, Screen.height * 0.05f, Screen.width/4,Screen.width/10),NO1name,style0);
			if(NO1name.Length == 3)	
				GUI.Label(new Rect(Screen.width/2.45f, Screen.height * 0.05f, Screen.width/4,Screen.width/10),NO1name,style0);
			if(NO1name.Length == 4)
				GUI.Label(new Rect(Screen.width/2.7f, Screen.height * 0.05f, Screen.width/4,Screen.width/10),NO1name,style0);
			if(NO1name.Length == 5)
				GUI.Label(new Rect(Screen.width/2.85f, Screen.height * 0.05f, Screen.width/4,Screen.width/10),NO1name,style0);
			if(NO1name.Length == 6)
				GUI.Label(new Rect(Screen.width/3f, Screen.height * 0.05f, Screen.width/4,Screen.width/10),NO1name,style0);
				
		}
		
		// Tab buttons switch between the overall ranking query and the kill ranking. The kill tab
		// always starts on the ri sub-tab with type 0.
		if(GUI.Button(new Rect(Screen.width/72f,Screen.height * 0.14f,Screen.width/3.5f,Screen.width/9),string.Empty))
			{
				sound.GetComponent<audio00>().click.Play();
						string url = "http://scores.example/query.php";
						WWWForm form = new WWWForm();
						form.AddField ( "type", 3 );
						form.AddField ( "imei", imei );
						form.AddField ( "index", 1 );
						Post (url, form);	
						rankph = true;killamtph = false;
						f = 0;
						scrollPos = false;
			}
		if(GUI.Button(new Rect(Screen.width - Screen.width/3.3f,Screen.height * 0.14f,Screen.width/3.5f,Screen.width/9),string.Empty))
			{
				sound.GetComponent<audio00>().click.Play();
						string url = "http://scores.example/query.php";
						WWWForm form = new WWWForm();
						form.AddField ( "type", 0 );
						form.AddField ( "imei", imei );
						form.AddField ( "index", 0 );
						Post (url, form);
						f = 0;
						killamtph = true;
						ri = true;zhou = false;yue = false;quan = false;
						scrollPos = false;
						rankph = false;
			}
		
		// Continue closes the ranking, resumes time and clears Help009.window, and it resets the
		// close flags in quit and quit02 if they are set.
		if(GUI.Button(new Rect(Screen.width/1.85f,Screen.height - Screen.width/5.9f,Screen.width/2.5f,Screen.width/6.5f),string.Empty,GUI.skin.GetStyle("jixu")))
		{
				sound.GetComponent<audio00>().click.Play();
				Time.timeScale = 1f;
				PHBwindow = false;Help009.window =0;
			if(quit.close==1){quit.close =0;}
			if(quit02.close==1){quit02.close =0;}
			}
		if(GUI.Button(new Rect(Screen.width/13f,Screen.height - Screen.width/5.9f,Screen.width/2.5f,Screen.width/6.5f),string.Empty,GUI.skin.GetStyle("shangchuan")))
		{
			sound.GetComponent<audio00>().click.Play();
			input = true;
			
		}
		// The name dialog snapshots the best kills and level on each pass. The confirm button
		// posts only a non-empty name of at most six characters. Its reply also replaces info, the
		// text the list above parses.
		if(input)
		{
			score = GameProgress.heightKA;
			rank = GameProgress.LEVEL;
			GUI.DrawTexture(new Rect(0, 0, Screen.width , Screen.height), heiban);
			GUI.DrawTexture(new Rect(Screen.width/4.8f,Screen.height /2.45f,Screen.width/1.6f,Screen.width/2.2f),inputNAME);
			
			username = GUI.TextField(new Rect(Screen.width/3.5f,Screen.height/2,Screen.width/2.5f,Screen.width/10), username,6);
		if(GUI.Button(new Rect(Screen.width/3.5f,Screen.height/2+Screen.width/7.5f,Screen.width/5f,Screen.width/9f),string.Empty,GUI.skin.GetStyle("true"))){
			if(username.Length > 0){
					sound.GetComponent<audio00>().click.Play();
					inserturl = "http://scores.example/insert.php";
					WWWForm form = new WWWForm();
					form.AddField ( "name", username );
					form.AddField ( "score", score );
					form.AddField ( "imei", imei );
					form.AddField ( "rank", rank );
					Post (inserturl, form);
			}
		}
		if(GUI.Button(new Rect(Screen.width/1.8f,Screen.height/2+Screen.width/7.5f,Screen.width/5f,Screen.width/9f),string.Empty,GUI.skin.GetStyle("false"))){
			input = false; 
			sound.GetComponent<audio00>().click.Play();
		}
		}
		// rename and wang are set by WaitForRequest and drawn over the dialog area.
		if(rename)
		{
			GUI.Label(new Rect(Screen.width/2.3f, Screen.height/2.25f, 200, 80),"名字已被占用");
		}
		if(wang)
		{
			GUI.Label(new Rect(Screen.width/2.3f, Screen.height/2.25f, 200, 80),"网断了？");
		}
		
	}
	/// <summary>
	/// Shows the loaded screenshot over a panel. Close drops the texture and resumes time. Share
	/// hands off to the share helper, reports the share to the server, closes the window and raises
	/// quit.ExitFlag and quit02.quitWindowRequest.
	/// </summary>
	void DoCaptureWindow(int windowID)
	{
		Time.timeScale = 0f;
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height/1.12f),tsban);
			GUI.Label(new Rect(Screen.width/7f ,Screen.height/5.2f , 2000, 50),"每天第一次分享奖励 5 颗钻石哦！", style);
		if (imgTexture != null){
			GUI.DrawTexture(new Rect(Screen.width/4f,Screen.height/4f,Screen.width/2f,Screen.height/2.05f),imgTexture);
		}
		if(GUI.Button(new Rect(Screen.width/1.2f,Screen.height/10f,Screen.width/8f,Screen.width/8f), close))
		{
			capture = false;
			Time.timeScale = 1f;Help009.window =0;
			imgTexture = null;
		}
		if(GUI.Button(new Rect(Screen.width/2 - Screen.width/7.6f,Screen.height/1.285f,Screen.width/3.8f,Screen.height/12f),string.Empty, GUI.skin.GetStyle("share")))
			{
			com.tortevik.share.ShareFriend.shareFriend(string.Empty,string.Empty);
			string url = "http://scores.example/share.php";
			WWWForm form = new WWWForm();
			
			form.AddField ( "imei", imei );
			PostShare (url, form);
			capture = false;
			Time.timeScale = 1f;Help009.window =0;
			imgTexture = null;
			quit.ExitFlag = 1;
			quit02.quitWindowRequest = 1;
		}
	}
	/// <summary>
	/// Starts the form post and hands it to WaitForRequest. Every call shares info, wang and
	/// rename, so with overlapping requests the last one to finish decides what the window shows.
	/// </summary>
	public void Post(string url, WWWForm form){
		WWW www = new WWW (url, form);
		StartCoroutine(WaitForRequest(www));
	}
	/// <summary>
	/// On success the reply replaces info. On error info keeps its earlier text, so the check below
	/// runs on the previous reply.
	/// </summary>
	IEnumerator WaitForRequest(WWW www)
	{
		yield return www;
		if(www.error  ==  null)
		{
			wang =false;info = www.text;
		}
		else
		{
			wang =true;Debug.Log("网断了？");
		} 
			// A reply of exactly "-1" marks the name as taken and keeps the dialog open; any other
			// non-empty reply closes it.
			if (info.Length > 0)
			{
				if(info.Equals("-1"))
				{
					rename = true;
				}
				else
				{
					input = false;
					rename = false;
				}
			}
	}
	/// <summary>
	/// Share posts keep their reply in a local variable, so they never touch info or the ranking
	/// state.
	/// </summary>
	public void PostShare(string url, WWWForm form){
		WWW www = new WWW (url, form);
		StartCoroutine(WaitForRequestShare(www));
	}
	IEnumerator WaitForRequestShare(WWW www)
	{
		yield return www;
		string shareinfo = string.Empty;
		if(www.error  ==  null)
		{
			shareinfo = www.text;
		}
		else
		{
			Debug.Log("网断了？");
		}
		// A reply of exactly "0" grants 5 Gems. Errors and other replies grant nothing.
		if(shareinfo.Length > 0 && shareinfo.Equals("0"))
		{
			GameProgress.Gems += 5;
		}
	}
	
	/// <summary>
	/// Requests the screenshot and waits a frame before gettimego, which then waits one scaled
	/// second. That wait is why time is resumed before this coroutine starts.
	/// </summary>
	IEnumerator CaptureImage()
	{		
		Application.CaptureScreenshot("Screenshot.jpg");
		yield return null;	
		StartCoroutine(gettimego());
	}
	IEnumerator gettimego()
	{
		yield return new WaitForSeconds(1);
		// Loads the image from the path the share helper reports, read as a local file URL.
		StartCoroutine(GetTexture("file://" + com.tortevik.share.ShareFriend.getCaptureImagePath()));
	}
	IEnumerator GetTexture(string url) {
		WWW www = new WWW(url);
		yield return www;
		// Only a clean load sets capture, which opens window 5. A failed load leaves the window
		// closed and imgTexture unchanged.
		if (www.isDone && www.error == null){
			imgTexture = www.texture;
			capture = true;
		}
	}
	
	/// <summary>
	/// Asks the current Android activity to run StartPayActivity with the pay point. The outcome
	/// comes back as a string through onPayResult.
	/// </summary>
	public void startPay(int payPoint){
	 	AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
    	AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
    	jo.Call("StartPayActivity",payPoint);
	}
	
	/// <summary>
	/// int.Parse expects a numeric string. Result 0 triggers the one-second failure banner; 1 to 3
	/// add 800, 2200 or 4500 coins; 4 and 5 add 30 or 100 Gems. Each reward branch saves both
	/// balances, and any other number changes nothing.
	/// </summary>
	public void onPayResult(string result){
		int payResult = int.Parse(result);
		switch(payResult){
			case 0:
				chongqian = 1;
				LastAttemptTime = Time.realtimeSinceStartup;
				break;
			case 1://Success
				GameProgress.goldcoin += 800;
				PlayerPrefs.SetInt("goldcoin", GameProgress.goldcoin);
				PlayerPrefs.SetInt("zs",GameProgress.Gems);
				break;
			case 2://Success
				GameProgress.goldcoin += 2200;
				PlayerPrefs.SetInt("goldcoin", GameProgress.goldcoin);
				PlayerPrefs.SetInt("zs",GameProgress.Gems);
				break;
			case 3://Success
				GameProgress.goldcoin += 4500;
				PlayerPrefs.SetInt("goldcoin", GameProgress.goldcoin);
				PlayerPrefs.SetInt("zs",GameProgress.Gems);
				break;
			case 4://Success
				GameProgress.Gems += 30;
				PlayerPrefs.SetInt("goldcoin", GameProgress.goldcoin);
				PlayerPrefs.SetInt("zs",GameProgress.Gems);
				break;
			case 5://Success
				GameProgress.Gems += 100;
				PlayerPrefs.SetInt("goldcoin", GameProgress.goldcoin);
				PlayerPrefs.SetInt("zs",GameProgress.Gems);
				break;
		}
	}
}
