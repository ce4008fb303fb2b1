/*
 * Runs one level's in-game HUD and input: a countdown timer, a kill-progress bar with three star
 * thresholds, a bottom bar of five placeable units priced against taskJB.Stage, a card slot that
 * places a ClampTrap, and a set of modal GUI windows (intro, result, defeat, pause dropdown, quit,
 * audio settings, screenshot share). Start resets the shared static counters and opens the intro
 * window. Update advances the animations and the timer and turns mouse clicks into placements,
 * while OnGUI draws the HUD and sets the selection flags that Update reads on later frames.
 * Windows halt play through Time.timeScale or PauseState.Flag, and the result window saves the
 * star count to PlayerPrefs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using com.tortevik.share;

public class UIxinshou09 : MonoBehaviour {
	/// <summary>
	/// Prefabs instantiated by the click handlers in Update, one per selection flag below; each
	/// successful placement subtracts its cost from taskJB.Stage.
	/// </summary>
	public Firecracker PearlTowerPrefab;
	public shikuai01 BlockTowerPrefab;
	public EyeEnemy FireGoosePrefab;
	public jiansu1 SlowTowerPrefab;
	public Mine PoisonTowerPrefab;
	public ClampTrap ClampTrapPrefab;
	/// <summary>
	/// Spawned at the clicked world point whenever a placement raycast hits nothing, so a missed
	/// click gives feedback but keeps the selection active.
	/// </summary>
	public GameObject FailedPlaceEffect;
	public Texture closeButton;
	public Texture killwin;
	public Texture task1;
	public Texture task0;
	public Texture empty;
	public Texture PearlTowerIcon;
	public Texture uishikuai;
	public Texture SlowTowerIcon;
	public Texture FireGooseIcon;
	public Texture PoisonTowerIcon;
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
	public Texture FireGooseAvailable;
	public Texture FireGooseLocked;
	public Texture SlowTowerAvailable;
	public Texture SlowTowerLocked;
	public Texture PearlTowerAvailable;
	public Texture PearlTowerLocked;
	public Texture keng;
	public Texture ProgressBarFrame;
	public Texture ProgressBarFill;
	public Texture starD;
	public Texture PoisonTowerAvailable;
	public Texture PoisonTowerLocked;
	public Texture card;
	public Texture ClampTrapIcon;
	public Texture close;
	public Texture Cost40Icon;
	public Texture Cost30Icon;
	public Texture Cost10Icon;
	public Texture Cost60Icon;
	public Texture Cost50Icon;
	public Texture NewEnemyPortrait;
	public Texture ObjectiveIcon;
	public Texture EnemyNameBanner;
	public Texture tsban;
	public Texture ClampIcon;
	public Texture eepo;
	public Texture HelpFrameA;
	public Texture HelpFrameB;
	public Texture mask;
	public Texture2D imgTexture;
	/// <summary>
	/// Set by GetTexture once the screenshot has loaded; while it is true and quit is false, OnGUI
	/// shows the share window.
	/// </summary>
	private bool capture;
	/// <summary>
	/// Seconds between countdown ticks, so CountdownTicksOnes steps ten times per second of scaled
	/// time.
	/// </summary>
	private float timeRate = .1f;
	/// <summary>
	/// Countdown digits shown as second2, second1, ":", tens, ones. Update borrows downward: ones
	/// below 0 wrap to 9 and take one from second1, and second1 below 0 wraps to 9 and takes one
	/// from second2. Start sets 18, 0, 0, 0, shown as "180:00".
	/// </summary>
	public static int CountdownTicksOnes;
	public static int CountdownTicksTens;
	public static int second1;
	public static int second2;
	/// <summary>
	/// Time.time at which the next countdown tick is due.
	/// </summary>
	private float nexttime;
	/// <summary>
	/// Latches so each kill-milestone sound in Update plays only once.
	/// </summary>
	private float st1;
	private float st2;
	private float st3;
	public GUISkin customSkin;
	/// <summary>
	/// The styles are created once here, and OnGUI resizes them every call because their font sizes
	/// depend on the current screen size.
	/// </summary>
	private GUIStyle style0 = new GUIStyle ();
	private GUIStyle style  = new GUIStyle ();
	private GUIStyle style2 = new GUIStyle ();
	private GUIStyle style3 = new GUIStyle ();
	/// <summary>
	/// Window flags: tawindow is the intro panel, taskwindow the end-of-timer result, showwindow
	/// the pause dropdown, killwindow the defeat screen.
	/// </summary>
	private bool tawindow;
	private bool taskwindow;
	private bool showwindow;
	private bool killwindow;
	/// <summary>
	/// Placement modes. The unit buttons in OnGUI set one flag and clear the others, and a
	/// successful placement in Update clears it again.
	/// </summary>
	public bool PearlTowerSelected;
	public bool BlockTowerSelected;
	public bool FireGooseSelected;
	public bool jiansu1;
	/// <summary>
	/// Set by Escape or any focus change; while true, DoQuitWindow is drawn and keeps the game
	/// frozen.
	/// </summary>
	private bool quit;
	private bool audiowindow;
	/// <summary>
	/// dq selects the PoisonTowerPrefab placement; jxs selects the ClampTrap placement that comes
	/// from the card slot.
	/// </summary>
	private bool dq;
	private bool jxs;
	/// <summary>
	/// Animated by Update while tawindow (posy, scaley) or taskwindow (posy2, scaley2) is open;
	/// posy2 and scaley2 set the result window's rectangle.
	/// </summary>
	public float posy;
	public float scaley;
	public float posy2;
	public float scaley2;
	/// <summary>
	/// Vertical positions of the three result-star icons. They slide up one after another while
	/// taskwindow is open.
	/// </summary>
	public float start1y;
	public float start2y;
	public float start3y;
	public float caty;
	/// <summary>
	/// Stars earned, from 0 to 3. DotaskWindow raises it from kill thresholds and saves it.
	/// </summary>
	public static int star = 0;
	/// <summary>
	/// Current height of the pause dropdown background. It grows by 30 pixels per frame up to
	/// Screen.height/1.6, and each dropdown button appears once it passes that button's threshold.
	/// </summary>
	public float beibanh;
	/// <summary>
	/// Latches so each star-landing sound plays once.
	/// </summary>
	private float start1;
	private float start2;
	private float start3;
	/// <summary>
	/// Counter bumped by several timers; its parity switches between two sizes or frames for
	/// blinking and pulsing elements.
	/// </summary>
	public float AnimationTick;
	public float next;
	public float nextsize;
	public float NextButtonX;
	public float nextposy;
	private float cardX;
	private float cardY;
	private float cardposX;
	private float cardposY;
	/// <summary>
	/// Static count of cards waiting to be used. The card is drawn and clickable while it is above
	/// 0, and each placed trap takes one away.
	/// </summary>
	public static int PendingCardCount=0;
	private GameObject sound;
	// Use this for initialization
	void Start () { 
		// A scene object named "sound" with an audio00 component must exist, since every sound
		// call in this class goes through this reference.
		sound = GameObject.Find ("sound");
		sound.GetComponent<audio00> ().beijing.Play ();
		posy=Screen.height/2.7f;
		scaley=0;
		posy2=Screen.height/2.5f;
		scaley2=0;
		start1y=Screen.height/1.2f;
		start2y=Screen.height/1.2f;
		start3y=Screen.height/1.2f;
		caty=Screen.height/1.5f;
		star=0;
		// Adds 300 to the shared amount that the unit buttons compare against and that placements
		// subtract from.
		taskJB.Stage += 300;
		shuamt.amount=0;
		PendingCardCount=0;
		CountdownTicksOnes = 0;
		CountdownTicksTens = 0;
		second1 = 0;
		// With the other digits at 0, this starts the countdown at 180 seconds.
		second2 = 18;
		// Resets any time freeze left by a window that loaded this scene.
		Time.timeScale=1;		
		// Opening the intro window blocks the timer and all placements until its OK button is
		// pressed.
		tawindow = true;
	}
	
	// Update is called once per frame
	void Update () {
		// The card blinks between two sizes only during tutorial steps 2 and 6; otherwise it keeps
		// the smaller size.
		if (PendingCardCount>0) {
			if (Time.time > next) {
				next=Time.time + 0.2f; 
				AnimationTick=AnimationTick+1;
			}
			if (Help09.help==2 || Help09.help==6) {
				if (AnimationTick%2==0) {
					cardX=Screen.width/10f;
					cardY=Screen.width/7f;
		
					cardposX=Screen.width/3.2f;
					cardposY=Screen.height/8f;
				
				}
				if (AnimationTick%2>0) {
					cardX=Screen.width/9.2f;
					cardY=Screen.width/6.2f;
					
					cardposX=Screen.width/3.25f;
					cardposY=Screen.height/8.3f;
				}
			}
			else {
				cardX=Screen.width/10f;
				cardY=Screen.width/7f;
				
				cardposX=Screen.width/3.2f;
				cardposY=Screen.height/8f;
			}
		}
		// Plays the milestone sound when the kill count equals 40, 60 or 80 exactly; each latch
		// keeps it to one play.
		if (taskJB.killboss==40 && st1==0) {
			sound.GetComponent<audio00> ().start.Play ();
			st1=1;
		}
		if (taskJB.killboss==60 && st2==0) {
			sound.GetComponent<audio00> ().start.Play ();
			st2=1;
		}
		if (taskJB.killboss==80 && st3==0) {
			sound.GetComponent<audio00> ().start.Play ();
			st3=1;
		}
		// General animation tick every 0.25 s. The other tick timers share next, so the effective
		// rate depends on which branches run.
		if (Time.time > next) {
			next=Time.time + 0.25f; 
			AnimationTick=AnimationTick+1;
		}
		// Grows the pause dropdown while it is open. OnGUI resets beibanh to 0 when it closes.
		if (showwindow && beibanh < Screen.height/1.6f) {
			beibanh+=30;
		}
		// Time.time is scaled, so when a window sets timeScale to 0 no ticks happen and the
		// countdown freezes. Example: from 18,0,0 the first tick gives ones -1, which wraps to 9
		// and borrows down to 17,9,9, shown as "179:09".
		if (!tawindow && !taskwindow && PauseState.Flag==0) {
			if (Time.time > nexttime) {
				nexttime=Time.time + timeRate;
				CountdownTicksOnes=CountdownTicksOnes-1;
			}
			if (CountdownTicksOnes < 0){
				CountdownTicksOnes=9;
				second1=second1-1;
			}
			if (second1 < 0){
				second1=9;
				second2=second2-1;
			}
		}
		// When every digit reaches 0, the result window opens whatever the kill count.
		// PauseState.Flag = 1 stops the countdown branch above.
		if (second2 < 1 && second1 < 1 && CountdownTicksOnes <1) { 
			taskwindow=true;
			PauseState.Flag=1;
			if (Time.time > next) {
				next=Time.time + 0.2f; 
				AnimationTick=AnimationTick+1;
			}
		}
		// Out of lives: shows the defeat window and freezes scaled time.
		if (taskJB.lives < 1) {
			killwindow=true;
			Time.timeScale=0;
		}
		// Moves the intro values 20 px up and grows the height by 40 px per frame until each
		// reaches its target.
		if (tawindow) {
			if (posy > Screen.height/4.3f){
				posy += -20.0f ;
			}
			if (scaley < Screen.height/3.8f){
				scaley += 40.0f ;
			}
		}
		// Result window rises and expands. Each star icon drops by Screen.height/44 per frame down
		// to Screen.height/4.5, and the next one starts only after the previous one passes
		// Screen.height/4.4. Example: at height 880 the step is 20 px, the stop is at 195.6 and
		// the gate at 200.
		if (taskwindow) {
			if (posy2 > Screen.height/4f){
				posy2 += -20.0f ;
			}
			if (scaley2 < Screen.height/2.4f){
				scaley2 += 40.0f ;
			}
			if (start1y > Screen.height/4.5f){
				start1y += -Screen.height/44.0f ;
			}
			if (start2y > Screen.height/4.5f && start1y < Screen.height/4.4f){
				start2y += -Screen.height/44.0f ;
			}
			if (start3y > Screen.height/4.5f && start2y < Screen.height/4.4f){
				start3y += -Screen.height/44.0f ;
			}
			// Plays the landing and result sounds once, when the first star icon arrives.
			if (start1y < Screen.height/4.4f || start1y==Screen.height/4.4f){
				if (start1==0){
					sound.GetComponent<audio00> ().start.Play ();
					sound.GetComponent<audio00> ().guoguan.Play();
					start1=1;
				}
			}
		}
		// Card placement. Clicks are ignored while any overlay window is open. A hit puts a
		// ClampTrap at the hit object's x and y with z = -3, uses up one card and clears
		// PauseState.Flag. Tutorial step 4 moves on to 5.
		if (!showwindow && !tawindow && !quit && !audiowindow && jxs==true) {
			if (Input.GetMouseButtonDown (0)) {
				// Uses this GameObject's camera. The click becomes a point on the z = 0 plane, and
				// the ray goes forward 2 units from there, so only colliders close to that plane
				// are hit.
				Vector3 v3 = camera.ScreenToWorldPoint (Input.mousePosition);
				v3.z = 0; 
				RaycastHit hit;
				if (Physics.Raycast (v3, Vector3.forward, out hit, 2)) {
					ClampTrap jxs1 = Instantiate(ClampTrapPrefab) as ClampTrap;			
					jxs1.transform.position = new Vector3(hit.transform.position.x,hit.transform.position.y,-3);			
					PendingCardCount=PendingCardCount-1;
					jxs = false;
					PauseState.Flag = 0;
					if (Help09.help==4) {
						Help09.help=5;
					}
				} else
					Instantiate (FailedPlaceEffect, v3, Quaternion.identity);
			}
		}
		// Unit placements are blocked during tutorial steps 1 to 4.
		if (!showwindow && !tawindow && !quit && !audiowindow ) {
			if (Help09.help<1 || Help09.help>4) {
				if (dq && Input.GetMouseButtonDown (0)) {
					Vector3 v3 = camera.ScreenToWorldPoint (Input.mousePosition);
					v3.z = 0; 
					RaycastHit hit;
					if (Physics.Raycast (v3, Vector3.forward, out hit, 2)) {
						// The tower takes the hit object's position, then the hit object is moved
						// to z = 15, beyond the 2-unit ray, so the same slot is not picked again.
						// The cost of 50 matches the button's "> 49" check.
						Mine duq1 = Instantiate (PoisonTowerPrefab) as Mine;			
						duq1.transform.position = hit.transform.position;
						hit.transform.position = new Vector3 (duq1.transform.position.x, duq1.transform.position.y, 15);
						dq = false;
						taskJB.Stage = taskJB.Stage - 50;
					} else
						Instantiate (FailedPlaceEffect, v3, Quaternion.identity);
				}
				if (PearlTowerSelected && Input.GetMouseButtonDown (0)) {
					Vector3 v3 = camera.ScreenToWorldPoint (Input.mousePosition);
					v3.z = 0; 
					RaycastHit hit;
					if (Physics.Raycast (v3, Vector3.forward, out hit, 2)) {
						// Same pattern: cost 60, and the hit object moves to z = 10.
						Firecracker bz1 = Instantiate (PearlTowerPrefab) as Firecracker;			
						bz1.transform.position = hit.transform.position;
						hit.transform.position = new Vector3 (bz1.transform.position.x, bz1.transform.position.y, 10);
						taskJB.Stage = taskJB.Stage - 60;
						PearlTowerSelected = false;
				
					} else
						Instantiate (FailedPlaceEffect, v3, Quaternion.identity);
				}
				if (BlockTowerSelected && Input.GetMouseButtonDown (0)) {
					Vector3 v3 = camera.ScreenToWorldPoint (Input.mousePosition);
					v3.z = 0; 
					RaycastHit hit;
					if (Physics.Raycast (v3, Vector3.forward, out hit, 2)) {
						// Placed in front at z = -5. Costs 30 and plays the wood-block sound.
						shikuai01 sk1 = Instantiate (BlockTowerPrefab) as shikuai01;			
						sk1.transform.position = new Vector3 (hit.transform.position.x, hit.transform.position.y,-5);
						hit.transform.position = new Vector3 (sk1.transform.position.x, sk1.transform.position.y,10);
						BlockTowerSelected = false;
						taskJB.Stage = taskJB.Stage - 30;
						sound.GetComponent<audio00> ().WoodBlockSound.Play();	
					} else
						Instantiate (FailedPlaceEffect, v3, Quaternion.identity);
				}
				if (FireGooseSelected && Input.GetMouseButtonDown (0)) {
					Vector3 v3 = camera.ScreenToWorldPoint (Input.mousePosition);
					v3.z = 0; 
					RaycastHit hit;
					if (Physics.Raycast (v3, Vector3.forward, out hit, 2)) {
						// Placed at z = -3. Costs 40, and the hit object moves to z = 10.
						EyeEnemy ee1 = Instantiate (FireGoosePrefab) as EyeEnemy;			
						ee1.transform.position = new Vector3 (hit.transform.position.x, hit.transform.position.y,-3);			
						hit.transform.position = new Vector3 (ee1.transform.position.x, ee1.transform.position.y, 10);
						FireGooseSelected = false;
						taskJB.Stage = taskJB.Stage - 40;
					} else
						Instantiate (FailedPlaceEffect, v3, Quaternion.identity);
				}
				if (jiansu1 && Input.GetMouseButtonDown (0)) {
					Vector3 v3 = camera.ScreenToWorldPoint (Input.mousePosition);
					v3.z = 0; 
					RaycastHit hit;
					if (Physics.Raycast (v3, Vector3.forward, out hit, 2)) {
						// Cheapest unit at 10. The hit object moves to z = 15, and the water sound
						// plays.
						jiansu1 js = Instantiate (SlowTowerPrefab) as jiansu1;			
						js.transform.position = hit.transform.position;
						hit.transform.position = new Vector3 (js.transform.position.x, js.transform.position.y, 15);
						jiansu1 = false;
						taskJB.Stage = taskJB.Stage - 10;
						sound.GetComponent<audio00> ().WaterSound.Play();	
					} else
						Instantiate (FailedPlaceEffect, v3, Quaternion.identity);
				}
			}
		}		
		// GetKey is true on every frame the key is held; it only ever sets quit, and the quit
		// window's resume button clears it.
		if (Input.GetKey (KeyCode.Escape)) {
			quit = true;
		}
	}
	/// <summary>
	/// Runs on both gaining and losing focus, so any focus change opens the quit window.
	/// </summary>
	void OnApplicationFocus (bool focusStatus) {
		quit = true;
	}
	void OnGUI () {
		GUI.skin=customSkin;		
		style0.fontSize = Screen.height/25;
		style0.normal.textColor = new Color (0.8f, 1f, 1f, .9f);
		style0.fontStyle = FontStyle.Bold;	
		
		style.fontSize = Screen.width/25;
		style.normal.textColor = new Color (1f, 0.9f, 0.1f, .9f);
		style.fontStyle = FontStyle.Bold;
		
		style2.fontSize = Screen.height/34;
		style2.normal.textColor = new Color (1f, 0f, 0f, 1f);
		style3.fontSize = Screen.height/36;
		style3.normal.textColor = new Color (1f,1f,1f, 1f);


		// Progress fill width is (Screen.width/3.05)·killboss/80, drawn at full width above 80.
		// Example: at width 1280 the full width is about 419.7 px, and 40 kills fill about 209.8
		// px.
		GUI.DrawTexture (new Rect(0, 0,Screen.width/2.4f,Screen.width/10f), ProgressBarFrame);
		
		if (taskJB.killboss<81){
			GUI.DrawTexture (new Rect(Screen.width/15f, 0,Screen.width/3.05f*taskJB.killboss/80,Screen.width/10f), ProgressBarFill);
		}
		if (taskJB.killboss>80){
			GUI.DrawTexture (new Rect(Screen.width/15f, 0,Screen.width/3.05f,Screen.width/10f), ProgressBarFill);
		}
		// Three empty star slots are drawn, and each is covered by the closeButton texture once
		// kills pass 39, 59 and 79, matching the star thresholds in DotaskWindow.
		GUI.DrawTexture (new Rect(0, 0,Screen.width/2.6f,Screen.width/10f), starD);
		GUI.DrawTexture (new Rect(Screen.width/50f,Screen.height/100f,Screen.width/15f,Screen.width/15f), closeButton);
		GUI.DrawTexture (new Rect(Screen.width/5.5f, Screen.height/68f, Screen.width/20f, Screen.width/20f), empty);
		GUI.DrawTexture (new Rect(Screen.width/3.9f, Screen.height/75f, Screen.width/18.5f, Screen.width/18.5f), empty);
		GUI.DrawTexture (new Rect(Screen.width/3f, Screen.height/80f, Screen.width/17f, Screen.width/17f), empty);

		if (taskJB.killboss > 39){
			GUI.DrawTexture (new Rect(Screen.width/5.5f, Screen.height/68f,Screen.width/20f, Screen.width/20f), closeButton);
		}	
		if (taskJB.killboss > 59){
			GUI.DrawTexture (new Rect(Screen.width/3.9f, Screen.height/75f, Screen.width/18.5f,Screen.width/18.5f), closeButton);
		}	
		if (taskJB.killboss > 79){
			GUI.DrawTexture (new Rect(Screen.width/3f, Screen.height/80f, Screen.width/17f, Screen.width/17f), closeButton);
		}
		// Five bottom slots at multiples of Screen.width/7, in this order: block tower 30, fire
		// goose 40, slow tower 10, poison tower 50, pearl tower 60. Each is drawn available or
		// locked depending on whether Stage covers its cost.
		GUI.DrawTexture (new Rect(Screen.width/7*1.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f), keng);			
		GUI.DrawTexture (new Rect(Screen.width/7*2.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f), keng);			
		GUI.DrawTexture (new Rect(Screen.width/7*3.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f), keng);
		GUI.DrawTexture (new Rect(Screen.width/7*4.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f), keng);		
		GUI.DrawTexture (new Rect(Screen.width/7*5.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f), keng);
		GUI.DrawTexture (new Rect(Screen.width/1.3f,Screen.height/6.3f,Screen.width/5.2f,Screen.width/9f), liveban);
		if (taskJB.Stage > 29) {
			GUI.DrawTexture (new Rect(Screen.width/7*1.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f), shikuaiY);
		}else{
			GUI.DrawTexture (new Rect(Screen.width/7*1.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f), shikuaiX);
		}
		if (taskJB.Stage > 39) {
			GUI.DrawTexture (new Rect(Screen.width/7*2.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f), FireGooseAvailable);
		}else{
			GUI.DrawTexture (new Rect(Screen.width/7*2.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f), FireGooseLocked);
		}
		if (taskJB.Stage > 59) {
			GUI.DrawTexture (new Rect(Screen.width/7*5.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f), PearlTowerAvailable);
		}else{
			GUI.DrawTexture (new Rect(Screen.width/7*5.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f), PearlTowerLocked);
		}
		if (taskJB.Stage > 9) {
			GUI.DrawTexture (new Rect(Screen.width/7*3.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f), SlowTowerAvailable);
		}else{
			GUI.DrawTexture (new Rect(Screen.width/7*3.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f), SlowTowerLocked);
		}
		if (taskJB.Stage > 49) {
			GUI.DrawTexture (new Rect(Screen.width/7*4.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f), PoisonTowerAvailable);
		}else{
			GUI.DrawTexture (new Rect(Screen.width/7*4.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f), PoisonTowerLocked);
		}
		// Card rectangle comes from Update's blink sizes; before the first such update it is
		// zero-sized.
		if (PendingCardCount>0) {
			GUI.DrawTexture (new Rect(cardposX,cardposY,cardX,cardY), card);
		}


		// Each overlay uses its own window ID (0 to 5), so several can be open at once.
		if (tawindow) {
			GUI.Window(0, new Rect(0.0f, 0.0f, Screen.width, Screen.height), taWindow, "");	
		}	
		if (capture && quit==false) {
			GUI.Window(1, new Rect(0.0f, 0.0f, Screen.width, Screen.height), DoCaptureWindow, "");
		}
		// Enlarged icons above the selected unit (or over the card for jxs) mark the current
		// placement mode.
		if (jxs==true) {
			GUI.DrawTexture (new Rect(Screen.width/3.25f,Screen.height/8.3f,Screen.width/6.2f,Screen.width/4.2f), ClampTrapIcon);
		}

		if (dq) {
			GUI.DrawTexture (new Rect(Screen.width/7*3.9f,Screen.height-Screen.width/5.8f,Screen.width/5.6f,Screen.width/5.6f), PoisonTowerIcon);
		}
		if (PearlTowerSelected) {
			GUI.DrawTexture (new Rect(Screen.width/7f*4.95f,Screen.height-Screen.width/5.8f,Screen.width/5.6f,Screen.width/5.6f), PearlTowerIcon);
		}
		if (BlockTowerSelected) {
			GUI.DrawTexture (new Rect(Screen.width/7f*0.95f,Screen.height-Screen.width/5.8f,Screen.width/5.6f,Screen.width/5.6f), uishikuai);
		}
		if (FireGooseSelected) {
			GUI.DrawTexture (new Rect(Screen.width/7*1.9f,Screen.height-Screen.width/5.8f,Screen.width/5.6f,Screen.width/5.6f), FireGooseIcon);
		}
		if (jiansu1) {
			GUI.DrawTexture (new Rect(Screen.width/7*2.9f,Screen.height-Screen.width/5.8f,Screen.width/5.6f,Screen.width/5.6f), SlowTowerIcon);
		}
		GUI.DrawTexture (new Rect(Screen.width/7*1.1f,Screen.height-Screen.height/45f,Screen.width/7*0.9f,Screen.height/45f), Cost30Icon);			
		GUI.DrawTexture (new Rect(Screen.width/7*2.1f,Screen.height-Screen.height/45f,Screen.width/7*0.9f,Screen.height/45f), Cost40Icon);			
		GUI.DrawTexture (new Rect(Screen.width/7*3.1f,Screen.height-Screen.height/45f,Screen.width/7*0.9f,Screen.height/45f), Cost10Icon);
		GUI.DrawTexture (new Rect(Screen.width/7*4.1f,Screen.height-Screen.height/45f,Screen.width/7*0.9f,Screen.height/45f), Cost50Icon);		
		GUI.DrawTexture (new Rect(Screen.width/7*5.1f,Screen.height-Screen.height/45f,Screen.width/7*0.9f,Screen.height/45f), Cost60Icon);
		// Text readouts: lives, Stage, kill count and the countdown digits.
		GUI.Label(new Rect(Screen.width/1.25f,Screen.height/5.8f,120,40), "" + taskJB.lives.ToString(), style3);
		GUI.DrawTexture (new Rect(Screen.width/2.2f, 5,Screen.width/10f, Screen.width/10f), zhong);	
		GUI.Label(new Rect(Screen.width/12f,Screen.height/8.5f,70,70), ""+ taskJB.Stage.ToString(),style3);
		GUI.Label(new Rect(Screen.width/12f,Screen.height/15f,120, 40), taskJB.killboss.ToString(), style3);
		GUI.Label(new Rect(Screen.width/2.35f,Screen.width/10f,220, 40), ""+ second2.ToString()+ second1.ToString()+":"+CountdownTicksTens.ToString()+CountdownTicksOnes.ToString(), style2);
		if (killwindow) {
			GUI.Window(2, new Rect(0.0f, 0.0f, Screen.width, Screen.height), DokillWindow, "");
		}
		if (taskwindow) {
			GUI.Window(3, new Rect(0, posy2, Screen.width, scaley2), DotaskWindow, "");
		}
		if (quit) {
			GUI.Window(4, new Rect (-5, Screen.height/3.5f, Screen.width + 10, Screen.width/1.8f), DoQuitWindow, "");
		}
		if (audiowindow) {
			GUI.Window(5, new Rect (-5, Screen.height/3.5f, Screen.width + 10, Screen.width/1.8f), DoAudioWindow, "");
		}
		// The top-right button toggles the pause dropdown only when the intro, defeat and result
		// windows are closed. Closing it collapses the dropdown and restores time.
		if (GUI.Button(new Rect(Screen.width-Screen.width/7.2f,0,Screen.width/7.2f, Screen.width/7.2f), "")) {
			if (tawindow==false && killwindow==false && taskwindow==false) {
				sound.GetComponent<audio00> ().click.Play();
				if (showwindow==false){
					showwindow=true;
				}else{
					showwindow=false;
					beibanh=0;
					Time.timeScale=1;	
				}
			}
		}
		if (showwindow==false) {
			GUI.DrawTexture (new Rect (Screen.width-Screen.width/7.2f,0,Screen.width/7.2f, Screen.width/7.2f), zanting);
		}else{
			GUI.DrawTexture (new Rect(Screen.width-Screen.width/7.2f,0,Screen.width/7.2f, beibanh), beiban);		
			GUI.DrawTexture (new Rect(Screen.width-Screen.width/7.2f,0,Screen.width/7.2f, Screen.width/7.2f), kaishi);
			// Reapplied every GUI call while the dropdown is open, so time stays frozen until a
			// dropdown button or the toggle closes it.
			Time.timeScale=0;
			// Buttons appear as beibanh passes multiples of the button size b = Screen.width/7.2:
			// screenshot above 2.5b, audio settings above 3.75b, scene 14 above 3.9b, replay
			// (scene 9) above 4b.
			if (beibanh > Screen.width/7.2f*2.5f){
				if (GUI.Button(new Rect(Screen.width-Screen.width/7.2f, Screen.width/7.2f*1.25f, Screen.width/7.2f,Screen.width/7.2f), "",GUI.skin.GetStyle("paizhao"))) {
					Time.timeScale=1;	
					sound.GetComponent<audio00> ().paizhao.Play();
					showwindow=false;
					// Time is restored first because the capture chain waits with WaitForSeconds,
					// which would never finish while timeScale is 0.
					StartCoroutine(CaptureImage()); 						
				}
			}
			if (beibanh > Screen.width/7.2f*3.75f){
				if (GUI.Button(new Rect(Screen.width-Screen.width/7.2f, Screen.width/7.2f*2.5f, Screen.width/7.2f,Screen.width/7.2f), "",GUI.skin.GetStyle("shezhi"))) {
					sound.GetComponent<audio00> ().click.Play();
					showwindow=false;
					Time.timeScale=1;	
					audiowindow = true;
				}
			}
			if (beibanh > Screen.width/7.2f*3.9f){
				if (GUI.Button(new Rect(Screen.width-Screen.width/7.2f, Screen.width/7.2f*3.75f, Screen.width/7.2f,Screen.width/7.2f), "",GUI.skin.GetStyle("custom"))) {
					sound.GetComponent<audio00> ().click.Play();
					Application.LoadLevel(14);
					showwindow=false;
					Time.timeScale=1;	
				}
			}
			if (beibanh > Screen.width/7.2f*4.0f){
				if (GUI.Button(new Rect(Screen.width-Screen.width/7.2f, Screen.width/7.2f*5.0f, Screen.width/7.2f,Screen.width/7.2f), "",GUI.skin.GetStyle("replay"))) {
					sound.GetComponent<audio00> ().click.Play();
					Application.LoadLevel(9);
					showwindow=false;
					Time.timeScale=1;	
				}
			}
		}	
		// Tutorial step 2: draws the blinking help frame over the card and then a full-screen mask
		// over everything drawn earlier in this call.
		if (PendingCardCount>0 && Help09.help==2) {
			if (Time.time > next) {
				next=Time.time + 0.2f; 
				AnimationTick=AnimationTick+1;
			}
			if (AnimationTick%2==0) {
				GUI.DrawTexture (new Rect(Screen.width/3f,Screen.height/9f,Screen.width/10f,Screen.width/10f), HelpFrameA);					
			}		
			if (AnimationTick%2>0) {
				GUI.DrawTexture (new Rect(Screen.width/3f,Screen.height/9f,Screen.width/10f,Screen.width/10f), HelpFrameB);					
			}		
			GUI.DrawTexture (new Rect(0, 0,Screen.width,Screen.height), mask);					
		}
		// Card button works from tutorial step 2 onward while cards remain. It selects trap
		// placement, clears every other mode and moves step 2 on to 3.
		if (!showwindow && PendingCardCount>0 && Help09.help>1 && GUI.Button(new Rect(Screen.width/4f,Screen.height/9f,Screen.width/5f,Screen.width/4f), "")){
			jxs=true;
			FireGooseSelected=false;
			PearlTowerSelected=false;
			BlockTowerSelected=false;
			jiansu1=false;
			dq=false;
			sound.GetComponent<audio00> ().dianji.Play();	
			if (Help09.help==2) {
				Help09.help=3;
			}
		}
		if (showwindow==false) {
			if (Help09.help<1 || Help09.help>4) {
				// Unit buttons only select when Stage exceeds cost minus one. Each one clears
				// every other mode, so at most one placement is pending. The cost is taken only
				// when the placement succeeds.
				if (GUI.Button(new Rect(Screen.width/7*2.05f,Screen.height-Screen.width/8f,Screen.width/7*0.98f,Screen.width/8f), "")){
					if (taskJB.Stage > 39){
						FireGooseSelected=true;
						PearlTowerSelected=false;
						BlockTowerSelected=false;
						jiansu1=false;
						dq=false;
						jxs=false;
						sound.GetComponent<audio00> ().dianji.Play();	
					}
				}
				if (GUI.Button(new Rect(Screen.width/7*5.05f,Screen.height-Screen.width/8f,Screen.width/7*0.98f,Screen.width/8f), "")){
					if (taskJB.Stage > 59){
						PearlTowerSelected=true;
						FireGooseSelected=false;
						BlockTowerSelected=false;
						jiansu1=false;
						dq=false;
						jxs=false;
						sound.GetComponent<audio00> ().dianji.Play();	
					}
				}
				if (GUI.Button(new Rect(Screen.width/7*1.05f,Screen.height-Screen.width/8f,Screen.width/7*0.98f,Screen.width/8f), "")){
					if (taskJB.Stage > 29){
						BlockTowerSelected = true;
						PearlTowerSelected=false;
						FireGooseSelected=false;
						jiansu1=false;
						dq=false;
						jxs=false;
						sound.GetComponent<audio00> ().dianji.Play();	
					}
				}
				if (GUI.Button(new Rect(Screen.width/7*3.05f,Screen.height-Screen.width/8f,Screen.width/7*0.98f,Screen.width/8f), "")){
					if (taskJB.Stage > 9){
						jiansu1=true;
						BlockTowerSelected=false;
						PearlTowerSelected=false;
						FireGooseSelected=false;
						dq=false;
						jxs=false;
						sound.GetComponent<audio00> ().dianji.Play();	
					}
				}
				if (GUI.Button(new Rect(Screen.width/7*4.05f,Screen.height-Screen.width/8f,Screen.width/7*0.98f,Screen.width/8f), "")){
					if (taskJB.Stage > 49){
						dq=true;
						BlockTowerSelected=false;
						PearlTowerSelected=false;
						jiansu1=false;
						FireGooseSelected=false;
						jxs=false;
						sound.GetComponent<audio00> ().dianji.Play();	
					}
				}
			}
		}
	}
	/// <summary>
	/// Intro panel shown at level start. Its OK button closes it and clears PauseState.Flag, which
	/// lets the countdown and placements begin.
	/// </summary>
	void	taWindow(int windowID){
		GUI.DrawTexture (new Rect(0, 0,Screen.width,Screen.height/(1.12f)), tsban);
		GUI.Label(new Rect(Screen.width/3f, Screen.height/5.5f,2000, 50), "发现新敌人！", style0);
		GUI.DrawTexture (new Rect(Screen.width/9f, Screen.height/4f,Screen.width/5, Screen.height/6.2f), NewEnemyPortrait);
		GUI.DrawTexture (new Rect(Screen.width/8.4f, Screen.height/3.5f,Screen.width/6.2f, Screen.height/10.5f), EnemyNameBanner);
		GUI.Label(new Rect(Screen.width/3.1f, Screen.height/3f, 2000, 50), "黑色老鼠  ", style);
		GUI.Label(new Rect(Screen.width/3.1f, Screen.height/2.7f,2000,50), "能破坏夹子       和喷火鹅        。", style);
		GUI.DrawTexture (new Rect(Screen.width/1.9f, Screen.height/2.75f,Screen.width/13, Screen.width/13), ClampIcon);
		GUI.DrawTexture (new Rect(Screen.width/1.27f, Screen.height/2.75f,Screen.width/13, Screen.width/13), eepo);

		GUI.Label(new Rect(Screen.width/7f, Screen.height/1.75f,2000,50), "目标：",style0);
		GUI.DrawTexture (new Rect(Screen.width/8, Screen.height/1.6f,Screen.width/6,Screen.width/6), ObjectiveIcon);
		GUI.DrawTexture (new Rect(Screen.width/6.4f, Screen.height/1.55f,Screen.width/9.5f, Screen.width/9.5f), EnemyNameBanner);
		GUI.Label(new Rect(Screen.width/3.6f, Screen.height/1.5f, 2000,50), "消灭40只黑色老鼠.", style);
		if(GUI.Button(new Rect(Screen.width/2-Screen.width/7.6f, Screen.height/1.285f,Screen.width/3.8f, Screen.height/12f), "",GUI.skin.GetStyle("ok"))) {
			sound.GetComponent<audio00> ().click.Play();
			tawindow=false;
			PauseState.Flag=0;
    	} 	
	}
	/// <summary>
	/// Runs on every draw, so timeScale stays 0 and Help09.quit stays 1 while the window is open.
	/// The three buttons restart scene 9, resume (restoring time and clearing both flags) or load
	/// scene 14.
	/// </summary>
	void DoQuitWindow(int windowID){	
		Time.timeScale=0;
		Help09.quit = 1;
		if(GUI.Button(new Rect((Screen.width-Screen.width/2f)/2f, Screen.width/4.7f, Screen.width/2f,Screen.width/7f), "",GUI.skin.GetStyle("cxks"))) {
			sound.GetComponent<audio00> ().click.Play();
			Help09.quit = 0;
			Application.LoadLevel(9);
		} 
		if(GUI.Button(new Rect((Screen.width-Screen.width/1.8f)/2, Screen.width/25f, Screen.width/1.8f,Screen.width/6.2f), "",GUI.skin.GetStyle("fhyx"))) {
			sound.GetComponent<audio00> ().click.Play();
			Time.timeScale=1;
			quit = false;
			Help09.quit = 0;
		}

		if(GUI.Button(new Rect((Screen.width-Screen.width/2.2f)/2, Screen.width/2.7f, Screen.width/2.2f,Screen.width/7.4f), "",GUI.skin.GetStyle("quit"))) {
			sound.GetComponent<audio00> ().click.Play();
			Application.LoadLevel(14);
			Help09.quit = 0;			
		}
	}
	/// <summary>
	/// Audio settings: each button flips its audio00 static between 0 and 1; any other value is
	/// left unchanged and draws no indicator. Help009.window is 1 while the window is open, and
	/// close resets it and restores time.
	/// </summary>
	void DoAudioWindow(int windowID){	
		Time.timeScale=0;
		Help009.window = 1;
		GUI.DrawTexture (new Rect((Screen.width-Screen.width/1.5f)/2, Screen.width/30,Screen.width/1.5f, Screen.width/2f), shezhiban);
		if (audio00.EffectVolume == 1){
			GUI.DrawTexture (new Rect((Screen.width-Screen.width/5.5f)/2, Screen.width/4.4f,Screen.width/5f, Screen.width/10f), audioON);
		} 
		if (audio00.EffectVolume == 0){
			GUI.DrawTexture (new Rect((Screen.width-Screen.width/5.5f)/2, Screen.width/4.4f,Screen.width/5f, Screen.width/10f), audioOFF);
		} 
		if (audio00.MusicVolume == 1){
			GUI.DrawTexture (new Rect((Screen.width-Screen.width/5.5f)/2, Screen.width/3f,Screen.width/5f, Screen.width/10f), audioON);
		} 
		if (audio00.MusicVolume == 0){
			GUI.DrawTexture (new Rect((Screen.width-Screen.width/5.5f)/2, Screen.width/3f,Screen.width/5f, Screen.width/10f), audioOFF);
		} 
		if(GUI.Button(new Rect((Screen.width-Screen.width/5.5f)/2, Screen.width/4.4f,Screen.width/5f, Screen.width/10f), "")) {
			sound.GetComponent<audio00> ().click.Play();
			if (audio00.EffectVolume == 1){
				audio00.EffectVolume = 0;
			}else if(audio00.EffectVolume == 0){
				audio00.EffectVolume = 1;
			}
		} 
		
		if(GUI.Button(new Rect((Screen.width-Screen.width/5.5f)/2, Screen.width/3f,Screen.width/5f, Screen.width/10f), "")) {
			sound.GetComponent<audio00> ().click.Play();
			if (audio00.MusicVolume == 1){
				audio00.MusicVolume = 0;
			}else if (audio00.MusicVolume == 0){
				audio00.MusicVolume = 1;
			}
		} 
		if(GUI.Button(new Rect(Screen.width/1.45f, Screen.width/2-Screen.width/8,Screen.width/8, Screen.width/8), close)) {
			sound.GetComponent<audio00> ().click.Play();
			audiowindow=false;
			Time.timeScale=1;
			Help009.window = 0;
		}
	}
	/// <summary>
	/// The x10 check reads star before this call updates it, so it takes effect from the next draw
	/// after a star is earned.
	/// </summary>
	void DotaskWindow(int windowID){
		if (star>0) {
			custom.x10=1;
			PlayerPrefs.SetInt("x10", custom.x10);		
		}
		float ww = Screen.width;
		float hh = Screen.height;
		if (star > 0) {
			GUI.DrawTexture (new Rect(ww/5, 0,ww/1.7f, hh/3.5f), task1);
		}
		if (star < 1){
			GUI.DrawTexture (new Rect(ww/5, 0,ww/1.7f, hh/3.5f), task0);
		}
		GUI.DrawTexture (new Rect(ww/11*3.8f, hh/4.6f,ww/12,ww/12), empty);			
		GUI.DrawTexture (new Rect(ww/11*5, hh/4.6f,ww/12,ww/12), empty);			
		GUI.DrawTexture (new Rect(ww/11*6.1f, hh/4.6f,ww/12,ww/12), empty);		
		// Stars come from kills: over 39 gives 1, over 59 gives 2, over 79 gives 3. Each star icon
		// is drawn at its animated y, and stars 2 and 3 play their sound once on landing.
		if (taskJB.killboss > 39){
			GUI.DrawTexture (new Rect(ww/11*3.8f, start1y, ww/12, ww/12), closeButton);
			star=1;
		}	
		if (taskJB.killboss > 59){
			star=2;
			GUI.DrawTexture (new Rect(ww/11*5, start2y,ww/12,ww/12), closeButton);
			if (start2y < Screen.height/4.5f || start2y==Screen.height/4.5f){
				if (start2==0){
					sound.GetComponent<audio00> ().start.Play ();
					start2=1;
				}
			}
		}	
		if (taskJB.killboss > 79){
			star=3;
			GUI.DrawTexture (new Rect(ww/11*6.1f, start3y, ww/12,ww/12), closeButton);
			if (start3y < Screen.height/4.5f || start3y==Screen.height/4.5f){
				if (start3==0){
					sound.GetComponent<audio00> ().start.Play ();
					start3=1;
				}
			}
		}

		// Parity of AnimationTick pulses the next button between two sizes.
		if (AnimationTick%2==0) {
			nextsize=Screen.width/7f;
			NextButtonX=ww/11*7.9f;
			nextposy=hh/3.2f;					
		}		
		if (AnimationTick%2>0) {
			nextsize=Screen.width/6.5f;
			NextButtonX=ww/11*7.86f;
			nextposy=hh/3.25f;					
		}
		// Buttons show at once with 0 stars; otherwise they wait until the icon for the last
		// earned star has slid in. Example: 65 kills give star 2, so the buttons appear once
		// start2y drops below Screen.height/4.4. Next (scene 10) needs at least one star.
		if (star < 1 || (star==1 && start1y < Screen.height/4.4f) || (star==2 && start2y < Screen.height/4.4f) || (star==3 && start3y < Screen.height/4.4f)) {
			if(GUI.Button(new Rect(ww/11*1.6f, hh/3.2f ,Screen.width/7f, Screen.width/7f), "",GUI.skin.GetStyle("replay"))) {
				sound.GetComponent<audio00> ().click.Play();
				taskwindow=false;
				Application.LoadLevel(9);
			} 			
			if(GUI.Button(new Rect(ww/11*4.75f, hh/3.2f,Screen.width/7f,Screen.width/7f), "",GUI.skin.GetStyle("custom"))) {
				sound.GetComponent<audio00> ().click.Play();
				taskwindow=false;
				Application.LoadLevel(14);
			} 	
			if (star > 0) {
				if(GUI.Button(new Rect(NextButtonX, nextposy,nextsize,nextsize), "",GUI.skin.GetStyle("next"))) {
					sound.GetComponent<audio00> ().click.Play();
					taskwindow=false;
					Application.LoadLevel(10);
				} 
			}
		}
		// Saves the star count under "s9" when it beats custom02.s9; since custom02.s9 is not
		// updated here, the save repeats on every draw while that holds.
		if (star > custom02.s9) {
			PlayerPrefs.SetInt ("s9", star);
		}
	}
	/// <summary>
	/// Defeat screen with replay (scene 9) and scene 14 buttons; time stays frozen from Update
	/// until a new scene loads.
	/// </summary>
	void DokillWindow(int windowID){		
		GUI.DrawTexture (new Rect(0, 0,Screen.width,Screen.height), heiban);
		GUI.DrawTexture (new Rect(0, Screen.height/3f,Screen.width, Screen.height/4f), killwin);
		if(GUI.Button(new Rect(Screen.width/9f, Screen.height/1.8f,Screen.width/7f, Screen.width/7f), "",GUI.skin.GetStyle("replay"))) {
			sound.GetComponent<audio00> ().click.Play();
			killwindow=false;
			Application.LoadLevel(9);

		} 
		if(GUI.Button(new Rect(Screen.width/1.25f, Screen.height/1.8f,Screen.width/7f, Screen.width/7f), "",GUI.skin.GetStyle("custom"))) {
			sound.GetComponent<audio00> ().click.Play();
			killwindow=false;
			Application.LoadLevel(14);
		} 
	}
	/// <summary>
	/// Shows the loaded screenshot with timeScale held at 0. Close discards it; share calls
	/// ShareFriend.shareFriend, discards the image and opens the quit window.
	/// </summary>
	void DoCaptureWindow(int windowID){	
		Time.timeScale=0;
		GUI.DrawTexture (new Rect(0, 0,Screen.width,Screen.height/(1.12f)), tsban);
		GUI.Label(new Rect(Screen.width/8f, Screen.height/5.2f, 2000, 50), "分享是一种美德。", style);
		if (imgTexture != null) {
			GUI.DrawTexture(new Rect(Screen.width/4f, Screen.height/4f, Screen.width/2f, Screen.height/2.05f), imgTexture);			
		}
		if (GUI.Button(new Rect(Screen.width/1.2f, Screen.height/10f, Screen.width/8f, Screen.width/8f), close)) {
			capture = false;
			Time.timeScale=1;
			imgTexture=null;
		}
		if(GUI.Button(new Rect(Screen.width/2-Screen.width/7.6f, Screen.height/1.285f,Screen.width/3.8f, Screen.height/12f), "",GUI.skin.GetStyle("share"))) {   		
			ShareFriend.shareFriend("","");
			capture = false;
			Time.timeScale=1;
			imgTexture=null;
			quit=true;
		} 
	}
	/// <summary>
	/// First step of the share chain: writes the screenshot, waits one frame, then starts the
	/// delayed load.
	/// </summary>
	IEnumerator CaptureImage() {  
		Application.CaptureScreenshot("Screenshot.jpg");  		
		yield return null;  
		StartCoroutine (gettimego ());
	}	
	/// <summary>
	/// Waits one second of scaled time before reading the file from the path given by
	/// ShareFriend.getCaptureImagePath.
	/// </summary>
	IEnumerator gettimego() {  	
		yield return new WaitForSeconds (1f);
		StartCoroutine (GetTexture ("file://" + ShareFriend.getCaptureImagePath()));
	}

	IEnumerator GetTexture(string url) {  
		WWW www = new WWW(url);  
		yield return www;  
		if(www.isDone && www.error == null) {  
		imgTexture = www.texture;
			capture=true;
		}  
	}
}
