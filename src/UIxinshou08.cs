/*
 * Runs one timed level's in-game HUD and overlays: a 90-second countdown, a kill-progress bar with
 * milestone marks at 150, 225 and 300 kills, and a five-slot bar for arming and placing devices
 * that spend the shared taskJB.Stage budget. It also runs intro, pause-menu, quit, sound,
 * screenshot-share, loss and result windows. Start resets shared static counters and adds 250 to
 * the budget. Update advances timers, slide-in animations and click-to-place logic, and OnGUI
 * draws everything and turns button presses into flags that Update reads on later frames. When the
 * clock reaches zero the result window awards up to three stars and stores progress in
 * PlayerPrefs.
 */
using UnityEngine;
using System.Collections;

public class UIxinshou08 : MonoBehaviour {
	/// <summary>
	/// Prefabs spawned by placement clicks, one per slot. The costs deducted from taskJB.Stage on a
	/// successful placement are 50 for pitfall, 30 for brick, 40 for turret, 55 for spikes and 20
	/// for clamp.
	/// </summary>
	public Mine pitfallPrefab;
	public shikuai01 brickPrefab;
	public EyeEnemy turretPrefab;//鹅；
	public Crawler spikesPrefab;
	public TutorialBearTrap clampPrefab;//夹子；
	/// <summary>
	/// Spawned at the clicked world point when a placement raycast finds nothing. The armed flag is
	/// kept, so the player can click again without re-arming.
	/// </summary>
	public GameObject missPrefab;
	/// <summary>
	/// Drawn top left, as the earned-milestone mark over the empty texture, and as the falling
	/// stars in the result window.
	/// </summary>
	public Texture closeButton;
	public Texture killwin;
	public Texture task1;
	public Texture task0;
	public Texture empty;
	public Texture PitfallPlacementIcon;
	public Texture uishikuai;
	public Texture SpikesPlacementIcon;
	public Texture TurretPlacementIcon;
	public Texture ClampPlacementIcon;
	public Texture zanting;
	public Texture kaishi;
	public Texture beiban;
	public Texture heiban;
	public Texture zhong;
	public Texture cang;
	public Texture shezhiban;
	public Texture audioOFF;
	public Texture audioON;
	public Texture liveban;
	public Texture shikuaiY;
	public Texture shikuaiX;
	public Texture TurretAvailableIcon;
	public Texture TurretLockedIcon;
	public Texture SpikesAvailableIcon;
	public Texture SpikesLockedIcon;
	public Texture PitfallAvailableIcon;
	public Texture PitfallLockedIcon;
	public Texture keng;
	public Texture ProgressFrame;
	public Texture ProgressFill;
	public Texture starD;
	public Texture ClampAvailableIcon;
	public Texture ClampLockedIcon;
	public Texture close;
	public Texture Cost40Label;
	public Texture Cost30Label;
	public Texture Cost10Label;
	public Texture Cost50Label;
	public Texture Cost20Label;
	public Texture EnemyPortrait;
	public Texture GoalEnemyPortrait;
	public Texture uimushu;
	public Texture SmallMouseIcon;
	public Texture uigongshu;
	public Texture YellowMouseIcon;
	public Texture tsban;
	public Texture ClampBreakIcon;
	public Texture eepo;

	/// <summary>
	/// Screenshot loaded back by GetTexture. It is set to null again when the share window is
	/// closed or shared.
	/// </summary>
	public Texture2D imgTexture;
	/// <summary>
	/// Set by GetTexture once the screenshot has loaded. The share window is drawn while this is
	/// true and quit is false.
	/// </summary>
	private bool capture = false;

		/// <summary>
		/// Countdown digits, shown as second2 second1 : HundredthsDigit TenthsDigit. Update lowers
		/// TenthsDigit every timeRate of scaled time and borrows from second1 and then second2.
		/// This class never changes HundredthsDigit after Start, so it reads 0.
		/// </summary>
		public static int TenthsDigit = 0;
		public static int HundredthsDigit = 0;
		public static int second1 = 0;
		public static int second2;

		/// <summary>
		/// Scaled-time moment of the next countdown step. timeRate (0.1 s) is the step length, so
		/// ten steps make one second on the clock.
		/// </summary>
		private float nexttime;
		private float timeRate = 0.1f;
		/// <summary>
		/// Once-only guards for the milestone sounds at 150, 225 and 300 kills.
		/// </summary>
		private float st1;
		private float st2;
		private float st3;

	public    GUISkin customSkin;
		private GUIStyle style0 = new GUIStyle();
		private GUIStyle style = new GUIStyle();
		private GUIStyle style2 = new GUIStyle();
		private GUIStyle style3 = new GUIStyle();
		/// <summary>
		/// tawindow is the intro overlay, taskwindow the result window, showwindow the pause menu
		/// and killwindow the loss window. Each is drawn by OnGUI while its flag is set.
		/// </summary>
		private bool tawindow;
		private bool taskwindow;
		private bool showwindow;
		private bool killwindow;
		/// <summary>
		/// Placement arming flags. Together with jiaz, which arms the clamp, at most one is true,
		/// because every slot button sets its own flag and clears the other four.
		/// </summary>
		public bool pitfallPlacementArmed=false;
		public bool brickPlacementArmed=false;
		public bool turretPlacementArmed =false;
		public bool spikesPlacementArmed=false;
		private bool quit;
		private bool audiowindow;
		private bool jiaz=false;
		/// <summary>
		/// posy and scaley animate in Update while the intro is open. posy2 and scaley2 slide the
		/// result window up from h/2.5 to h/4 and grow its height by 40 px per frame up to h/2.4.
		/// </summary>
		public float posy;
		public float scaley;
		public float posy2;
		public float scaley2;
		/// <summary>
		/// Vertical positions of the three result stars. Each drops by h/44 per frame toward h/4.5,
		/// and each starts only after the previous one passes h/4.4, so they land one after
		/// another.
		/// </summary>
		public float start1y;
		public float start2y;
		public float start3y;
		public float caty;
		/// <summary>
		/// Stars earned, from 0 to 3. DotaskWindow sets it from taskJB.killamt and compares it with
		/// custom02.s8 before saving.
		/// </summary>
		public static int star;
		/// <summary>
		/// Height of the pause-menu panel. Update grows it by 30 px per frame up to h/1.6, and each
		/// menu button appears once it passes that button's threshold.
		/// </summary>
		public float beibanh;
		/// <summary>
		/// Once-only guards for the landing sounds of the first, second and third result star.
		/// </summary>
		private float start1;
		private float start2;
		private float start3;
		/// <summary>
		/// Incremented every 0.25 s, and also every 0.2 s once time is up, with both cadences
		/// sharing next. Its parity toggles the result window's next button between two sizes,
		/// making it pulse.
		/// </summary>
		public float tickCounter;
		public float next=0;
		/// <summary>
		/// Size and position of the pulsing next button, recomputed on each result-window call.
		/// </summary>
		public float nextsize ;
		public float nextButtonX;
		public float nextposy;
		/// <summary>
		/// Found by name in Start. Every sound here is played through its audio00 component, so the
		/// scene needs an object named sound carrying audio00.
		/// </summary>
		private GameObject sound;


		// Use this for initialization
		void Start () {
			sound = GameObject.Find ("sound");
			sound.GetComponent<audio00>().beijing.Play();
			// Starting points of the slide-in animations, relative to the current screen height.
			posy = Screen.height / 2.7f;
			scaley = 0;
			posy2 = Screen.height / 2.5f;
			scaley2 = 0;
			start1y = Screen.height / 1.2f;
	    	start2y = Screen.height / 1.2f;
			start3y = Screen.height / 1.2f;
			caty = Screen.height / 1.5f;

			// Resets shared static state left by a previous run of the level. The budget is added
			// to rather than overwritten, so any amount already in taskJB.Stage carries over.
			star = 0;
			taskJB.Stage += 250;
			shuamt.amount = 0;
			TenthsDigit = 0;
			HundredthsDigit = 0;
			second1=0;
			// second2 9 and second1 0 put 90 seconds on the clock.
			second2=9;

			// Time.timeScale persists across scene loads, so this undoes a 0 left by a pause, quit
			// or end window.
			Time.timeScale = 1;

			// The intro opens first, and the countdown waits until its OK button clears this flag.
			tawindow = true;
		}
		
		// Update is called once per frame
		void Update () {
						// Each milestone sound plays once, guarded by st1 to st3, on a frame where
						// killamt equals the milestone exactly.
						if (taskJB.killamt == 150 && st1 == 0) {
							sound.GetComponent<audio00>().start.Play();
								st1 = 1;
						}
						if (taskJB.killamt == 225 && st2 == 0) {
							sound.GetComponent<audio00>().start.Play();

								st2 = 1;
						}
						if (taskJB.killamt == 300 && st3 == 0) {
							sound.GetComponent<audio00>().start.Play();
								st3 = 1;
						}
						// Quarter-second tick for tickCounter, kept separate from the countdown.
						if (Time.time > next) {
								next = Time.time + 0.25f;
								tickCounter++;
						}

						// Grows the pause panel once per frame. Update keeps running at timeScale
						// 0, so the panel still opens while the game is frozen.
						if (showwindow && beibanh < Screen.height / 1.6f) {
								beibanh += 30;
						}

		// The countdown runs only with the intro and result windows closed and PauseState.Flag at
		// 0, and because Time.time is scaled, a timeScale of 0 also stops it. Starting from 90:00,
		// the first step takes TenthsDigit to -1, which wraps to 9 and lowers second1 to -1. That
		// wraps to 9 and lowers second2 to 8, so the clock shows 89:09.
		if (!tawindow) {	
			if(!taskwindow){
			if(PauseState.Flag==0){
			if (Time.time > nexttime) {
					nexttime = Time.time + timeRate;
					
					TenthsDigit += -1;
				}
				if (TenthsDigit < 0) {
					TenthsDigit = 9;
					second1 +=-1;
				}
				if(second1<0){
					second1=9;
					second2+=-1;
				}
			}
		}
		}
		// All three shown digits at zero ends the level. The result window opens, PauseState.Flag
		// 1 stops the countdown, and tickCounter now also steps every 0.2 s.
		if (second2 < 1 && second1 < 1 && TenthsDigit < 1) {
			taskwindow=true;	
			PauseState.Flag=1;
			if (Time.time > next) {
						next = Time.time + 0.2f;
						tickCounter++;
				}
		}
		// Checked every frame, so while lives stay below 1 the loss window stays up and timeScale
		// is held at 0.
		if (taskJB.lives < 1) {
						killwindow = true;
				Time.timeScale = 0;
		}
		
		// Intro animation: posy moves up 20 px and scaley grows 40 px per frame until each reaches
		// its limit.
		if (tawindow) {
			if (posy > Screen.height / 4.3f) {
				posy += -20;		
			}
			if (scaley < Screen.height / 3.8f) {
				scaley += 40;
			}
		}
		if (taskwindow) {
			if (posy2 > Screen.height / 4f) {
				posy2 +=-20;
			}
			if(scaley2 <Screen.height / 2.4f){
				scaley2+=40;
			}
				// At h 1080 each star falls about 24.5 px per frame from 900 and stops after 27
				// frames near 237, just under h/4.5 (240). The next star starts once the previous
				// one is below h/4.4 (about 245).
				if(start1y >Screen.height / 4.5f){
					start1y-=Screen.height / 44f;
				}
				if(start2y >Screen.height / 4.5f&&start1y <Screen.height / 4.4f){
					start2y-=Screen.height / 44f;
				}
				if(start3y >Screen.height / 4.5f&&start2y <Screen.height / 4.4f){
					start3y-=Screen.height / 44f;
				}
				// Plays the first landing sounds once, when the first star position arrives,
				// whether or not a star was earned.
				if(start1y <Screen.height / 4.4f ||start1y ==Screen.height / 4.4f){
					if(start1 ==0){
						sound.GetComponent<audio00>().start.Play();
						sound.GetComponent<audio00>().guoguan.Play();
						start1=1;
						}
				}
		
		}	
		// Placement clicks are read only while the pause menu, quit and sound windows are closed and the intro is
		// dismissed.
		if (showwindow == false&&tawindow == false&&quit == false&&audiowindow == false) {
						// Converts the click to world space at z 0 and casts 2 units along +z. On
						// a hit, the clamp takes the hit object's position and the hit object is
						// pushed to z 10, beyond the ray's reach, so later clicks there no longer
						// hit it. The budget is not checked here, only when the slot button arms
						// the device. The cost is deducted and the flag cleared only on a hit.
						if (jiaz && Input.GetMouseButtonDown (0)) {
								Vector3 pos1 = camera.ScreenToWorldPoint (Input.mousePosition);
								pos1.z = 0.0f;
								RaycastHit hit;
								if (Physics.Raycast (pos1, Vector3.forward, out hit, 2)) {
										TutorialBearTrap c = Instantiate (clampPrefab) as TutorialBearTrap;
					c.transform.position=hit.transform.position;
										hit.transform.position = new Vector3 (c.transform.position.x, c.transform.position.y, 10);
										jiaz = false;
								taskJB.Stage += -20;
							} else {
										Instantiate (missPrefab, pos1, Quaternion.identity);
								}
						}
						// Same flow as the clamp: the pitfall keeps the hit object's z and costs
						// 50.
						if (pitfallPlacementArmed && Input.GetMouseButtonDown (0)) {
								Vector3 pos1 = camera.ScreenToWorldPoint (Input.mousePosition);
								pos1.z = 0.0f;
								RaycastHit hit;
								if (Physics.Raycast (pos1, Vector3.forward, out hit, 2)) {
										Mine c = Instantiate (pitfallPrefab) as Mine;
					c.transform.position=hit.transform.position;
										hit.transform.position = new Vector3 (c.transform.position.x, c.transform.position.y, 10);
					taskJB.Stage += -50;
										pitfallPlacementArmed = false;
								} else {
										Instantiate (missPrefab, pos1, Quaternion.identity);
								}
						}
						// The brick is placed at z -5, costs 30 and also plays the wood-block
						// sound.
						if (brickPlacementArmed && Input.GetMouseButtonDown (0)) {
								Vector3 pos1 = camera.ScreenToWorldPoint (Input.mousePosition);
								pos1.z = 0.0f;
								RaycastHit hit;
								if (Physics.Raycast (pos1, Vector3.forward, out hit, 2)) {
										shikuai01 c = Instantiate (brickPrefab) as shikuai01;
										c.transform.position = new Vector3 (hit.transform.position.x, hit.transform.position.y, -5);
										hit.transform.position = new Vector3 (c.transform.position.x, c.transform.position.y, 10);
										brickPlacementArmed = false;
								taskJB.Stage += -30;
								sound.GetComponent<audio00>().WoodBlockSound.Play();
								} else {
										Instantiate (missPrefab, pos1, Quaternion.identity);
								}
						}
						// The turret is placed at z -3 and costs 40.
						if (turretPlacementArmed && Input.GetMouseButtonDown (0)) {
								Vector3 pos1 = camera.ScreenToWorldPoint (Input.mousePosition);
								pos1.z = 0.0f;
								RaycastHit hit;
								if (Physics.Raycast (pos1, Vector3.forward, out hit, 2)) {
										EyeEnemy c = Instantiate (turretPrefab) as EyeEnemy;
										c.transform.position = new Vector3 (hit.transform.position.x, hit.transform.position.y, -3);
										hit.transform.position = new Vector3 (c.transform.position.x, c.transform.position.y, 10);
										turretPlacementArmed = false;
								taskJB.Stage += -40;			
								} else {
										Instantiate (missPrefab, pos1, Quaternion.identity);
								}
						}
						// The spikes keep the hit z, push the hit object to z 15 and cost 55.
						if (spikesPlacementArmed && Input.GetMouseButtonDown (0)) {
								Vector3 pos1 = camera.ScreenToWorldPoint (Input.mousePosition);
								pos1.z = 0.0f;
								RaycastHit hit;
								if (Physics.Raycast (pos1, Vector3.forward, out hit, 2)) {
										Crawler c = Instantiate (spikesPrefab) as Crawler;
					c.transform.position=hit.transform.position;
										hit.transform.position = new Vector3 (c.transform.position.x, c.transform.position.y, 15);
										spikesPlacementArmed = false;
								taskJB.Stage += -55;
								} else {
										Instantiate (missPrefab, pos1, Quaternion.identity);
								}
						}
				}
		// GetKey is true on every frame the key is held, which only sets the same flag again.
		if (Input.GetKey(KeyCode.Escape)) {
			quit=true;			
		}

		} 
		/// <summary>
		/// focusStatus is not checked, so both losing and regaining focus open the quit window.
		/// </summary>
		void OnApplicationFocus(bool focusStatus){ 
			quit=true;
	}
		/// <summary>
		/// Styles are rebuilt on every call from the current screen size. For example, style3 text
		/// is h/36, which is 30 px at a height of 1080.
		/// </summary>
		void OnGUI(){
			GUI.skin = customSkin;
			style0.fontSize = Screen.height / 25;
			style0.normal.textColor = new Color (0.8f, 1f, 1f, 0.9f);
			style0.fontStyle = FontStyle.Bold;
			style.fontSize = Screen.width / 25;
			style.normal.textColor = new Color (1f, 0.9f, 0.1f, 0.9f);
			style.fontStyle = FontStyle.Bold;
			style2.fontSize = Screen.height / 34;
			style2.normal.textColor = new Color (1f, 0f, 0f, 1f);
			style3.fontSize = Screen.height / 36;
			style3.normal.textColor = new Color (1, 1, 1, 1);
	
				// The fill width scales with kills up to 300. At w 720, 150 kills give 720/3.05 ×
				// 150/300 ≈ 118 px, and above 300 the full width is drawn.
				GUI.DrawTexture (new Rect (0, 0, Screen.width / 2.4f, Screen.width / 10f), ProgressFrame);
				if (taskJB.killamt < 301) {
						GUI.DrawTexture (new Rect (Screen.width / 15f, 0, Screen.width / 3.05f * taskJB.killamt / 300, Screen.width / 10f), ProgressFill);
				}
				if (taskJB.killamt > 300) {
						GUI.DrawTexture (new Rect (Screen.width / 15f, 0, Screen.width / 3.05f, Screen.width / 10f), ProgressFill);
				}
				GUI.DrawTexture (new Rect (0, 0, Screen.width / 2.6f, Screen.width / 10f), starD);
				// The three milestone slots are drawn empty, then covered with the closeButton
				// texture once killamt passes 149, 224 and 299.
				GUI.DrawTexture (new Rect (Screen.width / 50f, Screen.height / 100f, Screen.width / 15f, Screen.width / 15f), closeButton);
				GUI.DrawTexture (new Rect (Screen.width / 5.5f, Screen.height / 68f, Screen.width / 20f, Screen.width / 20f), empty);
				GUI.DrawTexture (new Rect (Screen.width / 3.9f, Screen.height / 75f, Screen.width / 18.5f, Screen.width / 18.5f), empty);
				GUI.DrawTexture (new Rect (Screen.width / 3f, Screen.height / 80f, Screen.width / 17f, Screen.width / 17f), empty);
				if (taskJB.killamt > 149) {
						GUI.DrawTexture (new Rect (Screen.width / 5.5f, Screen.height / 68f, Screen.width / 20f, Screen.width / 20f), closeButton);
				}
				if (taskJB.killamt > 224) {
						GUI.DrawTexture (new Rect (Screen.width / 3.9f, Screen.height / 75f, Screen.width / 18.5f, Screen.width / 18.5f), closeButton);			
				}
				if (taskJB.killamt > 299) {
						GUI.DrawTexture (new Rect (Screen.width / 3f, Screen.height / 80f, Screen.width / 17f, Screen.width / 17f), closeButton);
				}

				//种植装置；

				GUI.DrawTexture (new Rect (Screen.width / 7 * 1.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f), keng);
				// Five slots sit at x = w/7 × 1.1 through 5.1, each w/7 × 0.9 wide, in the order
				// clamp, brick, turret, pitfall, spikes.
				GUI.DrawTexture (new Rect (Screen.width / 7 * 2.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f), keng);
				GUI.DrawTexture (new Rect (Screen.width / 7 * 3.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f), keng);
				GUI.DrawTexture (new Rect (Screen.width / 7 * 4.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f), keng);
				GUI.DrawTexture (new Rect (Screen.width / 7 * 5.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f), keng);
		GUI.DrawTexture (new Rect (Screen.width / 1.3f, Screen.height / 6.3f, Screen.width / 5.2f, Screen.width / 9f), liveban);
			// Each slot shows its available icon when taskJB.Stage reaches that device's cost and
			// its locked icon otherwise; Stage > 29 here is the brick's 30.
			if (taskJB.Stage > 29) {
						GUI.DrawTexture (new Rect (Screen.width / 7 * 2.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f), shikuaiY);
				} else {
						GUI.DrawTexture (new Rect (Screen.width / 7 * 2.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f), shikuaiX);
				}
				if (taskJB.Stage > 39) {
						GUI.DrawTexture (new Rect (Screen.width / 7 * 3.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f), TurretAvailableIcon);
				} else {
						GUI.DrawTexture (new Rect (Screen.width / 7 * 3.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f), TurretLockedIcon);
				}
				if (taskJB.Stage > 49) {
						GUI.DrawTexture (new Rect (Screen.width / 7 * 4.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f), PitfallAvailableIcon);
				} else {
						GUI.DrawTexture (new Rect (Screen.width / 7 * 4.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f), PitfallLockedIcon);
				}
				if (taskJB.Stage > 54) {
						GUI.DrawTexture (new Rect (Screen.width / 7 * 5.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f), SpikesAvailableIcon);
				} else {
						GUI.DrawTexture (new Rect (Screen.width / 7 * 5.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f), SpikesLockedIcon);
				}
				if (taskJB.Stage > 19) {
						GUI.DrawTexture (new Rect (Screen.width / 7 * 1.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f), ClampAvailableIcon);
				} else {
						GUI.DrawTexture (new Rect (Screen.width / 7 * 1.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f), ClampLockedIcon);
				}

		// Window IDs 0 to 5 are all distinct, so IMGUI keeps each overlay apart.
		if(tawindow==true){
			GUI.Window(0, new Rect(0, 0, Screen.width, Screen.height), taWindow, "");	
				}
		// The share window is hidden while the quit window is up and returns after it closes,
		// because capture stays set.
		if (capture == true && quit == false) {
			GUI.Window (1, new Rect (0, 0, Screen.width, Screen.height), DoCaptureWindow, "");	
		}
				// While a device is armed, an enlarged placement icon is drawn over its slot.
				if (jiaz == true) {
						GUI.DrawTexture (new Rect (Screen.width / 7 * 0.9f, Screen.height - Screen.width / 5.8f, Screen.width / 5.6f, Screen.width / 5.6f), ClampPlacementIcon);
				}
				if (pitfallPlacementArmed == true) {
						GUI.DrawTexture (new Rect (Screen.width / 7f * 3.95f, Screen.height - Screen.width / 5.8f, Screen.width / 5.6f, Screen.width / 5.6f), PitfallPlacementIcon);
				}
				if (brickPlacementArmed == true) {
						GUI.DrawTexture (new Rect (Screen.width / 7f * 1.95f, Screen.height - Screen.width / 5.8f, Screen.width / 5.6f, Screen.width / 5.6f), uishikuai);
				}
				if (turretPlacementArmed == true) {
						GUI.DrawTexture (new Rect (Screen.width / 7 * 2.9f, Screen.height - Screen.width / 5.8f, Screen.width / 5.6f, Screen.width / 5.6f), TurretPlacementIcon);
				}
				if (spikesPlacementArmed == true) {
						GUI.DrawTexture (new Rect (Screen.width / 7 * 4.9f, Screen.height - Screen.width / 5.8f, Screen.width / 5.6f, Screen.width / 5.6f), SpikesPlacementIcon);
				}
				//放置能量条；
				GUI.DrawTexture (new Rect (Screen.width / 7 * 1.1f, Screen.height - Screen.height / 45f, Screen.width / 7 * 0.9f, Screen.height / 45f), Cost20Label);
				GUI.DrawTexture (new Rect (Screen.width / 7 * 2.1f, Screen.height - Screen.height / 45f, Screen.width / 7 * 0.9f, Screen.height / 45f), Cost30Label);
				GUI.DrawTexture (new Rect (Screen.width / 7 * 3.1f, Screen.height - Screen.height / 45f, Screen.width / 7 * 0.9f, Screen.height / 45f), Cost40Label);
				GUI.DrawTexture (new Rect (Screen.width / 7 * 5.1f, Screen.height - Screen.height / 45f, Screen.width / 7 * 0.9f, Screen.height / 45f), Cost10Label);
				GUI.DrawTexture (new Rect (Screen.width / 7 * 4.1f, Screen.height - Screen.height / 45f, Screen.width / 7 * 0.9f, Screen.height / 45f), Cost50Label);
				//种植装置标签；
				GUI.Label (new Rect (Screen.width / 1.25f, Screen.height / 5.8f, 120, 40), "" + taskJB.lives.ToString (), style3);
				GUI.DrawTexture (new Rect (Screen.width / 2.2f, 5, Screen.width / 10f, Screen.width / 10f), zhong);
				GUI.Label (new Rect (Screen.width / 12f, Screen.height / 8.5f, 70, 70), "" + taskJB.Stage.ToString (), style3);
				GUI.Label (new Rect (Screen.width / 12f, Screen.height / 15f, 120, 40), taskJB.killamt.ToString (), style3);
				// Clock text, for example 89:09 after the first countdown step.
				GUI.Label (new Rect (Screen.width / 2.35f, Screen.width / 10f, 220, 40), "" + second2.ToString () + second1.ToString () + ":" + HundredthsDigit.ToString () + TenthsDigit.ToString (), style2);

				if (killwindow == true) {
						GUI.Window (2, new Rect (0, 0, Screen.width, Screen.height), DokillWindow, "");
				}
				//任务完成
				if (taskwindow == true) {
						// The rect uses the animated posy2 and scaley2, so the result window
						// slides up and grows.
						GUI.Window (3, new Rect (0, posy2, Screen.width, scaley2), DotaskWindow, "");	
				}
				if (quit == true) {
						GUI.Window (4, new Rect (-5, Screen.height / 3.5f, Screen.width + 10, Screen.width / 1.8f), DoQuitWindow, "");	
				}
				if (audiowindow == true) {
						GUI.Window (5, new Rect (-5, Screen.height / 3.5f, Screen.width + 10, Screen.width / 1.8f), DoAudioWindow, "");
				}
				// The pause button toggles the menu only when no intro, loss or result window is
				// open. Closing resets beibanh so the next open animates again, and restores
				// timeScale.
				if (GUI.Button (new Rect (Screen.width - Screen.width / 7.2f, 0, Screen.width / 7.2f, Screen.width / 7.2f), "")) {
					if(tawindow==false&&killwindow==false&&taskwindow ==false){
					sound.GetComponent<audio00>().click.Play();
						if (showwindow == false) {
								showwindow = true;
						} else {
								showwindow = false;
								beibanh = 0;
								Time.timeScale = 1;
						}}
			}
				if (showwindow == false) {
						GUI.DrawTexture (new Rect (Screen.width - Screen.width / 7.2f, 0, Screen.width / 7.2f, Screen.width / 7.2f), zanting);
				}
				// While the menu is open, timeScale is forced to 0 on every GUI call. Each button
				// appears only after beibanh passes its threshold, measured in button heights
				// (2.5, 3.75, 3.9 and 4), so the buttons show in order as the panel grows.
				if (showwindow == true) {
					GUI.DrawTexture(new Rect(Screen.width-Screen.width / 7.2f,0,Screen.width / 7.2f,beibanh),beiban);
						GUI.DrawTexture (new Rect (Screen.width - Screen.width / 7.2f, 0, Screen.width / 7.2f, Screen.width / 7.2f), kaishi);
						Time.timeScale = 0;
						// Closes the menu and restores timeScale before starting CaptureImage,
						// because its WaitForSeconds counts scaled time and would never elapse at
						// 0.
						if (beibanh >Screen.width / 7.2f*2.5f && GUI.Button (new Rect (Screen.width - Screen.width / 7.2f, Screen.width / 7.2f*1.25f, Screen.width / 7.2f, Screen.width / 7.2f), "", GUI.skin.GetStyle("paizhao"))) {
						sound.GetComponent<audio00>().paizhao.Play();
					showwindow = false;
					Time.timeScale = 1;
					StartCoroutine(CaptureImage());
						}
						if (beibanh > Screen.width / 7.2f * 3.75f && GUI.Button (new Rect (Screen.width - Screen.width / 7.2f, Screen.width / 7.2f*2.5f, Screen.width / 7.2f, Screen.width / 7.2f), "", GUI.skin.GetStyle("shezhi"))) {
						sound.GetComponent<audio00>().click.Play();
						showwindow = false;			
						Time.timeScale = 1;
						audiowindow = true;
						}
						if (beibanh > Screen.width / 7.2f * 3.9f && GUI.Button (new Rect (Screen.width - Screen.width / 7.2f, Screen.width / 7.2f*3.75f, Screen.width / 7.2f, Screen.width / 7.2f), "", GUI.skin.GetStyle("custom"))) {
						sound.GetComponent<audio00>().click.Play();
						Application.LoadLevel (14);
						showwindow = false;
						Time.timeScale = 1;}
					// Replay loads scene index 8, the same index the other replay and restart
					// buttons load.
					if (beibanh > Screen.width / 7.2f * 4f && GUI.Button (new Rect (Screen.width - Screen.width / 7.2f, Screen.width / 7.2f*5, Screen.width / 7.2f, Screen.width / 7.2f), "", GUI.skin.GetStyle("replay"))) {
						sound.GetComponent<audio00>().click.Play();
						Application.LoadLevel (8);
						showwindow=false;
						Time.timeScale=1;
					}
				}
			
				// Slot buttons are read only while the pause menu is closed. GUI.Button is
				// evaluated before the budget check, so a press on a locked slot is consumed but
				// changes nothing. A successful press clears the other four flags and plays the
				// select sound.
				if (showwindow == false) {			
						if (GUI.Button (new Rect (Screen.width / 7 * 3.05f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.98f, Screen.width / 8f), "") && taskJB.Stage > 39) {
								turretPlacementArmed = true;
								pitfallPlacementArmed = false;
								brickPlacementArmed = false;
								spikesPlacementArmed = false;
								jiaz = false;
						sound.GetComponent<audio00>().dianji.Play();
						} 
						if (GUI.Button (new Rect (Screen.width / 7 * 4.05f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.98f, Screen.width / 8f), "") && taskJB.Stage > 49) {
								pitfallPlacementArmed = true;
								turretPlacementArmed = false;
								brickPlacementArmed = false;
								spikesPlacementArmed = false;
								jiaz = false;
						sound.GetComponent<audio00>().dianji.Play();
						} 
						if (GUI.Button (new Rect (Screen.width / 7 * 2.05f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.98f, Screen.width / 8f), "") && taskJB.Stage > 29) {
								brickPlacementArmed = true;
								pitfallPlacementArmed = false;
								turretPlacementArmed = false;
								spikesPlacementArmed = false;
								jiaz = false;
						sound.GetComponent<audio00>().dianji.Play();
						}
						if (GUI.Button (new Rect (Screen.width / 7 * 5.05f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.98f, Screen.width / 8f), "") && taskJB.Stage > 54) {
								spikesPlacementArmed = true;
								brickPlacementArmed = false;
								pitfallPlacementArmed = false;
								turretPlacementArmed = false;
								jiaz = false;
						sound.GetComponent<audio00>().dianji.Play();
						}
						if (GUI.Button (new Rect (Screen.width / 7 * 1.05f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.98f, Screen.width / 8f), "") && taskJB.Stage > 19) {
								jiaz = true;
								brickPlacementArmed = false;
								pitfallPlacementArmed = false;
								spikesPlacementArmed = false;
								turretPlacementArmed =false;		
						sound.GetComponent<audio00>().dianji.Play();
						}
				}
		}
		/// <summary>
		/// Its OK button clears tawindow and sets PauseState.Flag to 0, which lets the countdown
		/// start.
		/// </summary>
		void taWindow(int windowID){
			GUI.DrawTexture(new Rect(0, 0, (float)Screen.width, (float)Screen.height/1.12f), tsban);
			GUI.Label(new Rect(Screen.width / 3f, Screen.height / 5.5f, (float)2000, (float)50), "发现新敌人！",style0);
			GUI.DrawTexture(new Rect((Screen.width / 8), (Screen.height / 3.5f), (Screen.width / 6), (Screen.width / 6)), EnemyPortrait);
			GUI.DrawTexture(new Rect(Screen.width/6.6f, Screen.height / 3.3f, Screen.width/9.5f, Screen.width/9.5f), YellowMouseIcon);
			GUI.Label(new Rect(Screen.width / 3.5f, Screen.height / 3.2f, (float)2000, (float)50), "黄色老鼠 强壮的老鼠, ",style);
			GUI.Label(new Rect(Screen.width / 3.5f, Screen.height / 2.85f, (float)2000, (float)50), "能破坏夹子        和喷火鹅        。",style);
			GUI.DrawTexture(new Rect((Screen.width / 2), (Screen.height / 2.95f), (Screen.width / 13), (Screen.width / 13)), ClampBreakIcon);
			GUI.DrawTexture(new Rect((Screen.width / 1.3f), (Screen.height / 2.95f), (Screen.width / 13), (Screen.width / 13)), eepo);
			GUI.Label(new Rect(Screen.width / 7f, Screen.height / 1.75f, (float)2000, (float)50), "目标：",style0);
			GUI.DrawTexture(new Rect((Screen.width / 9), (Screen.height / 1.6f), (Screen.width / 3f), (Screen.width / 6)), GoalEnemyPortrait);
			GUI.DrawTexture(new Rect(Screen.width / 7.8f, Screen.height / 1.52f, Screen.width / 14f, Screen.width / 14f), SmallMouseIcon);
			GUI.DrawTexture(new Rect(Screen.width / 5.4f, Screen.height / 1.54f, Screen.width / 11.5f, Screen.width / 11.5f), uimushu);
			GUI.DrawTexture(new Rect(Screen.width / 3.9f, Screen.height / 1.54f, Screen.width / 11f, Screen.width / 11f), uigongshu);
			GUI.DrawTexture(new Rect(Screen.width / 3.1f, Screen.height / 1.56f, Screen.width / 9.5f, Screen.width / 9.5f), YellowMouseIcon);
			GUI.Label(new Rect(Screen.width / 2.2f, Screen.height / 1.5f, (float)2000, (float)50), "消灭150只老鼠.",style);

			if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 7.6f, Screen.height / 1.285f, Screen.width / 3.8f, Screen.height/12f),"",GUI.skin.GetStyle("ok"))){
					sound.GetComponent<audio00>().click.Play();
					tawindow = false;
			PauseState.Flag=0;
			}
			
		}
		/// <summary>
		/// Forces timeScale to 0 on every call while open. Only the fhyx-style button restores it
		/// to 1; the other two load scene 8 or 14.
		/// </summary>
		void DoQuitWindow(int windowID){
			Time.timeScale = 0;
		if (GUI.Button (new Rect ((Screen.width - Screen.width / 2f) / 2f, Screen.width / 4.7f, Screen.width / 2f, Screen.width / 7f), "", GUI.skin.GetStyle ("cxks"))) {
						sound.GetComponent<audio00>().click.Play();
						Application.LoadLevel (8);
				}	
		if(GUI.Button(new Rect((Screen.width-Screen.width / 1.8f)/2,Screen.width/25f,Screen.width / 1.8f, Screen.width / 6.2f),"",GUI.skin.GetStyle("fhyx"))){
					sound.GetComponent<audio00>().click.Play();
					Time.timeScale = 1;
					quit=false;				    	  
				         }
		 if(GUI.Button(new Rect((Screen.width-Screen.width / 2.2f)/2,Screen.width / 2.7f,Screen.width / 2.2f, Screen.width / 7.4f),"",GUI.skin.GetStyle("quit"))){
						sound.GetComponent<audio00>().click.Play();
						Application.LoadLevel(14);
				         }
		}
		/// <summary>
		/// Sets Help009.window to 1 while open and back to 0 on close. Each button flips its volume
		/// between 1 and 0, and any other value is left as is, in which case neither the on nor the
		/// off texture is drawn.
		/// </summary>
		void DoAudioWindow(int windowID){
			Time.timeScale=0;
			Help009.window=1;
			GUI.DrawTexture(new Rect((Screen.width - Screen.width / 1.5f) / 2, Screen.width / 30, Screen.width / 1.5f, Screen.width / 2f), shezhiban);
			if (audio00.EffectVolume == 1) {
					GUI.DrawTexture (new Rect ((Screen.width - Screen.width / 5.5f) / 2, Screen.width / 4.4f, Screen.width / 5f, Screen.width / 10f), audioON);
			}
			if (audio00.EffectVolume == 0) {
					GUI.DrawTexture (new Rect ((Screen.width - Screen.width / 5.5f) / 2, Screen.width / 4.4f, Screen.width / 5f, Screen.width / 10f), audioOFF);
			}
			if (audio00.MusicVolume == 1) {
					GUI.DrawTexture (new Rect ((Screen.width - Screen.width / 5.5f) / 2, Screen.width / 3f, Screen.width / 5f, Screen.width / 10f), audioON);
			}
			if (audio00.MusicVolume == 0) {
					GUI.DrawTexture (new Rect ((Screen.width - Screen.width / 5.5f) / 2, Screen.width / 3f, Screen.width / 5f, Screen.width / 10f), audioOFF);
			}
			if (GUI.Button (new Rect ((Screen.width - Screen.width / 5.5f) / 2, Screen.width  / 4.4f, Screen.width / 5f, Screen.width / 10f), "")) {
						sound.GetComponent<audio00>().click.Play();
					if (audio00.EffectVolume == 1) {
							audio00.EffectVolume = 0;
					} else if (audio00.EffectVolume == 0) {
							audio00.EffectVolume = 1;				
					}
			}
			if (GUI.Button (new Rect ((Screen.width - Screen.width / 5.5f) / 2, Screen.width / 3f, Screen.width / 5f, Screen.width / 10f), "")) {
						sound.GetComponent<audio00>().click.Play();
					if (audio00.MusicVolume == 1) {
							audio00.MusicVolume = 0;
					} else if (audio00.MusicVolume == 0) {
							audio00.MusicVolume = 1;				
					}
			}
				if (GUI.Button (new Rect (Screen.width / 1.45f, Screen.width  / 2 - Screen.width / 8, Screen.width / 8, Screen.width / 8), close)) {
						sound.GetComponent<audio00>().click.Play();
						audiowindow = false;
						Time.timeScale = 1;
				Help009.window=0;
				}
		}
		void DotaskWindow(int windowID){
		// star is set further down from killamt, so on the window's first call it is still 0 from
		// Start and x9 is written from the next call on.
		if(star>0){
			custom.x9=1;
			PlayerPrefs.SetInt("x9", custom.x9);
		}			
			float sx = Screen.width;
			float sy = Screen.height;
		if (star > 0)
			GUI.DrawTexture (new Rect (sx / 5, 0, sx / 1.7f, sy / 3.5f), task1);
			if (star < 1)
				GUI.DrawTexture (new Rect (sx / 5, 0, sx / 1.7f, sy / 3.5f), task0);
			
				GUI.DrawTexture(new Rect(sx/11*3.8f,sy / 4.6f,sx/12,sx/12),empty);
				GUI.DrawTexture(new Rect(sx/11*5f,sy / 4.6f,sx/12,sx/12),empty);
				GUI.DrawTexture(new Rect(sx/11*6.1f,sy / 4.6f,sx/12,sx/12),empty);
		// The thresholds 150, 225 and 300 kills map to 1, 2 and 3 stars. Later checks overwrite
		// earlier ones, so 230 kills gives 2.
		if(taskJB.killamt>149){
			GUI.DrawTexture(new Rect(sx/11*3.8f,start1y,sx/12,sx/12),closeButton);
				star=1;	
			}
		if(taskJB.killamt>224){
				star=2;
				GUI.DrawTexture(new Rect(sx/11*5f, start2y,sx/12,sx/12),closeButton);
				// Plays the landing sound once this star reaches h/4.5.
				if(start2y < Screen.height / 4.5f ||start2y ==Screen.height / 4.5f){
					if(start2 ==0){
						sound.GetComponent<audio00>().start.Play();
						start2=1;
					}
				}
			}
		if(taskJB.killamt>299){
				star=3;
				GUI.DrawTexture(new Rect(sx/11*6.1f,start3y,sx/12,sx/12),closeButton);
				if(start3y < Screen.height / 4.5f ||start3y ==Screen.height / 4.5f){
					if(start3 ==0){
						sound.GetComponent<audio00>().start.Play();
						start3=1;
					}
				}
			}
			// On even tickCounter values the next button is w/7 wide, and on odd values w/6.5,
			// slightly shifted, so it pulses with each tick.
			if(tickCounter%2==0){
				nextsize=Screen.width/7f;
				nextButtonX=sx/11*7.9f;
				nextposy=sy/3.2f;
			}
			if(tickCounter%2>0){
				nextsize=Screen.width/6.5f;
				nextButtonX=sx/11*7.86f;
				nextposy=sy/3.25f;
			}
				// The buttons wait until the last earned star has landed below h/4.4. With no star
				// they appear at once, and only replay and custom are offered, because next needs
				// star above 0.
				if(star<1||(star==1&&start1y < Screen.height / 4.4f)||(star==2&&start2y <Screen.height / 4.4f)||(star==3&&start3y <Screen.height / 4.4f)){
				if(GUI.Button(new Rect(sx/11*1.6f, sy/3.2f,Screen.width/7f,Screen.width/7f),"",GUI.skin.GetStyle("replay"))){
					sound.GetComponent<audio00>().click.Play();
					taskwindow =false;	
			 Application.LoadLevel(8);		
			}
			if(GUI.Button(new Rect(sx/11*4.75f, sy/3.2f,Screen.width/7f,Screen.width/7f),"",GUI.skin.GetStyle("custom"))){
					sound.GetComponent<audio00>().click.Play();
					taskwindow =false;	
			Application.LoadLevel(14);		
			}
			if(star>0){
				if(GUI.Button(new Rect(nextButtonX, nextposy,nextsize, nextsize),"",GUI.skin.GetStyle("next"))){
					sound.GetComponent<audio00>().click.Play();
					taskwindow =false;	
					Application.LoadLevel(9);		
				}}
		}
			// Saves only a better result: with custom02.s8 at 1 and 230 kills, s8 becomes 2.
			if(star>custom02.s8){
				PlayerPrefs.SetInt("s8",star);
			}
	}
	
		/// <summary>
		/// Full-screen loss window whose two buttons load scene 8 or 14.
		/// </summary>
		void DokillWindow(int windowID){
		GUI.DrawTexture(new Rect(0, 0, (float)Screen.width, (float)Screen.height), heiban);
			GUI.DrawTexture(new Rect(0, Screen.height/3f, Screen.width, Screen.height/4f), killwin);
			if(GUI.Button(new Rect((Screen.width/9f),Screen.height/1.8f,Screen.width/7f,Screen.width/7f),"",GUI.skin.GetStyle("replay"))){
					sound.GetComponent<audio00>().click.Play();
					killwindow=false;	
			 Application.LoadLevel(8);		
			}
			if(GUI.Button(new Rect(Screen.width/1.25f,Screen.height/1.8f,Screen.width/7f,Screen.width/7f),"",GUI.skin.GetStyle("custom"))){
					sound.GetComponent<audio00>().click.Play();
					killwindow=false;	
			Application.LoadLevel(14);		
			}
	}
	/// <summary>
	/// Holds timeScale at 0 while shown. Closing or sharing drops the texture and restores time,
	/// and sharing also sets quit, which opens the quit window.
	/// </summary>
	private void DoCaptureWindow (int windowID) {
		Time.timeScale=0;
		GUI.DrawTexture(new Rect(0, 0, (float)Screen.width, (float)Screen.height/1.12f), tsban);
		GUI.Label(new Rect(Screen.width / 8f, Screen.height / 5.2f, (float)2000, (float)50), "分享是一种美德。",style);
		if (imgTexture != null){
			GUI.DrawTexture (new Rect (Screen.width / 4f, Screen.height / 4f, Screen.width/2f, Screen.height/2.05f), imgTexture);
				}
		if (GUI.Button (new Rect (Screen.width/1.2f, Screen.height / 10f, Screen.width/8f, Screen.width/8f),close)){
				capture=false;				
				Time.timeScale=1;
				imgTexture=null;
			}
		if (GUI.Button (new Rect (Screen.width / 2 - Screen.width / 7.6f, Screen.height / 1.285f, Screen.width / 3.8f, Screen.height / 12f), "", GUI.skin.GetStyle ("share"))) {

					com.tortevik.share.ShareFriend.shareFriend ("","");
				capture=false;				
				Time.timeScale=1;
				imgTexture=null;
				quit =true;
			}
	}	
	/// <summary>
	/// Requests the screenshot, waits one frame, then hands off to gettimego.
	/// </summary>
	IEnumerator CaptureImage() {
		Application.CaptureScreenshot("Screenshot.jpg");
			yield return null;	
		StartCoroutine(gettimego());
	}
	/// <summary>
	/// Waits one second of scaled time, then loads the image from the path
	/// ShareFriend.getCaptureImagePath returns, not from the name passed to CaptureScreenshot.
	/// </summary>
	IEnumerator gettimego(){
		yield return new WaitForSeconds(1f);
		StartCoroutine(GetTexture("file://" + com.tortevik.share.ShareFriend.getCaptureImagePath()));   
	}
	IEnumerator GetTexture(string url) {
		
		// Only a finished load with no error sets imgTexture and opens the share window. A failed
		// load leaves every flag unchanged.
		WWW www = new WWW(url);
			yield return www;
			if (www.isDone && www.error == null) {
				imgTexture = www.texture;
				capture = true;
			} 	
	}
}
