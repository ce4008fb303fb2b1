/*
 * Runs one timed trap-placement level. Start resets the shared counters and adds 250 to
 * taskJB.Stage. Update runs the countdown, the kill-milestone sounds, the overlay animations and
 * the click-to-place logic, and OnGUI draws the HUD and every overlay window whose flag is on. The
 * flags tawindow, taskwindow, killwindow, showwindow, quit, audiowindow and capture are the state
 * these methods share: Update and the window callbacks set them, OnGUI reads them, and several of
 * them gate input and the timer. The level ends when the timer reaches zero, which opens a result
 * window scoring zero to three stars from taskJB.killamt, or when taskJB.lives drops below 1,
 * which opens a loss window.
 */
using UnityEngine;
using System.Collections;

public class UIxinshou07 : MonoBehaviour {
    /// <summary>
    /// Seconds between countdown ticks; each tick removes one from TenthsDigit, so the timer counts
    /// down in tenths of a second.
    /// </summary>
    private float timeRate = 0.1f;
	public Crawler SpikeTrapPrefab;
	public shikuai01 StoneBlockPrefab;
	public Firecracker JewelTowerPrefab;
	public TutorialBearTrap ClampTrapPrefab;
	/// <summary>
	/// These styles are allocated once, but OnGUI resets their font size and colour every call, so
	/// they follow the current screen height.
	/// </summary>
	private GUIStyle  style0 = new GUIStyle ();
	private GUIStyle  style = new GUIStyle ();
	private GUIStyle  style2 = new GUIStyle ();
	private GUIStyle  style3 = new GUIStyle ();
	public GameObject MissMarker;
	public Texture closeButton;
	public Texture killwin;
	public Texture task1;
	public Texture task0;
	public Texture empty;
	public Texture SpikeTrapCursor;
	public Texture uishikuai;
	public Texture ClampTrapCursor;
	public Texture JewelTowerCursor;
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
	public Texture JewelAffordableIcon;
	public Texture JewelUnaffordableIcon;
	public Texture ClampAffordableIcon;
	public Texture ClampUnaffordableIcon;
	public Texture SpikeAffordableIcon;
	public Texture SpikeUnaffordableIcon;
	public Texture keng;
	public Texture ProgressBarBackground;
	public Texture ProgressBarFill;
	public Texture starD;
	public Texture close;
	public Texture Cost60Icon;
	public Texture Cost30Icon;
	public Texture Cost55Icon;
	public Texture Cost10Icon;
	public Texture ObjectiveBanner;
	public Texture ObjectiveBannerAlt;
	public Texture uimushu;
	public Texture ObjectiveIconSmall;
	public Texture uigongshu;
	public Texture tsban;
	public Texture2D imgTexture;
	private bool capture;
    private bool tawindow;
    private bool taskwindow;
    private bool showwindow;
    private bool killwindow;
    /// <summary>
    /// At most one of these is true after a toolbar press, because each toolbar button clears the
    /// other three. A mode stays on after a missed click and is cleared only by a successful
    /// placement.
    /// </summary>
    public  bool SpikePlacementMode;
    public  bool StonePlacementMode;
    public  bool JewelPlacementMode;
    public  bool ClampPlacementMode;
	private bool quit;
    private bool audiowindow;
    public float posy;
    public float scaley;
    public float posy2;
    public float scaley2;
	/// <summary>
	/// Screen y of the three result stars, which drop one after another in Update until they reach
	/// Screen.height/4.5.
	/// </summary>
	public float start1y;
	public float start2y;
	public float start3y;
    public float caty;
    /// <summary>
    /// Countdown digits, shown as second2 second1 : HundredthsDigit TenthsDigit. Only Start sets
    /// HundredthsDigit, so it always shows 0.
    /// </summary>
    static public int TenthsDigit=0;
    static public int HundredthsDigit;
    static public int second1;
    static public int second2;
    /// <summary>
    /// Star count for the result window: 1 at 200 kills, 2 at 300 and 3 at 400. It is static, so
    /// other scripts can read it, and Start resets it.
    /// </summary>
    static public int star;
	/// <summary>
	/// Height of the pause panel. Update grows it while the menu is open and OnGUI resets it to 0
	/// on close; the menu buttons appear only as it passes set heights.
	/// </summary>
	public float  beibanh;
    private float nexttime;
	/// <summary>
	/// One-shot flags: each result star plays its landing sound once. The 0/1 values are kept as
	/// floats.
	/// </summary>
	private float start1;
	private float start2;
	private float start3;
	/// <summary>
	/// One-shot flags for the sound at exactly 200, 300 and 400 kills.
	/// </summary>
	private float st1;
	private float st2;
	private float st3;
	/// <summary>
	/// Counter that goes up every 0.25 s in Update; DotaskWindow uses whether it is odd or even to
	/// make the next button pulse.
	/// </summary>
	public float AnimationTick;
	public float next;
	public float nextsize;
	public float NextButtonX;
	public float nextposy;
	public GUISkin customSkin;
	private GameObject sound;
	// Use this for initialization
	void Start () {
		// Every sound in this class is played through the audio00 component on this object, so the
		// scene must contain an object named "sound".
		sound = GameObject.Find ("sound");
		sound.GetComponent <audio00> ().beijing.Play ();
		posy = Screen.height/2.7f;
		scaley = 0f;
		posy2 = Screen.height/2.5f;
		scaley2 = 0f;
		start1y = Screen.height/1.2f;
		start2y = Screen.height/1.2f;
		start3y = Screen.height/1.2f;
		caty = Screen.height/1.5f;
		star = 0;
		// Adds to Stage rather than setting it, so any value already there carries over into this
		// level's budget.
		taskJB.Stage = taskJB.Stage +250;
		shuamt.amount = 0;
		TenthsDigit = 0;
		HundredthsDigit = 0;
		second1 = 0;
		// The timer starts at 90:00. The first tick makes TenthsDigit -1, which wraps to 9 and
		// borrows from second1, which wraps to 9 and borrows from second2, giving 89 seconds and 9
		// tenths.
		second2 = 9;
		// The quit window sets timeScale to 0 and then loads a level, so it is reset here to make
		// this level run.
		Time.timeScale = 1;
		// The level opens on the objective window. The countdown waits until its OK button clears
		// this flag.
		tawindow = true;
	}
	// Update is called once per frame
	void Update () {
		// Each check needs an exact match, so if killamt skips past a threshold without equalling
		// it, that sound never plays.
		if (taskJB.killamt == 200&&st1 == 0){
			sound.GetComponent <audio00> ().start.Play ();
			st1 = 1;
		}
		if (taskJB.killamt == 300&&st2 == 0){
			sound.GetComponent <audio00> ().start.Play ();
			st2 = 1;
		}
		if (taskJB.killamt == 400&&st3 == 0){
			sound.GetComponent <audio00> ().start.Play ();
			st3 = 1;
		}
		// next is also used by the timeout branch below, so the two increments of AnimationTick
		// never both happen in the same frame.
		if (Time.time > next){
			next = Time.time + 0.25f;
			AnimationTick = AnimationTick+1;
		}
		// Update still runs while timeScale is 0, so the panel keeps growing by 30 per frame while
		// the pause menu holds the game at 0.
		if (showwindow == true && beibanh<Screen.height/1.6f){
			beibanh = beibanh + 30;
		}
		// The countdown stops while the objective or result window is open or PauseState.Flag is
		// not 0. It uses Time.time, so it also stops while timeScale is 0.
		if (tawindow == false &&taskwindow == false && PauseState.Flag == 0) {
			if (Time.time > nexttime) {
				nexttime = Time.time + timeRate;
				TenthsDigit = TenthsDigit-1;
			}
			// Borrowing is done one digit per frame. A tick in which TenthsDigit goes below 0 also
			// lets second1 go below 0 in the same call, and the next check fixes it.
			if (TenthsDigit < 0) {
				TenthsDigit = 9;
				second1 = second1-1;
			}
			
			if (second1 < 0) {
				second1 = 9;
				second2 = second2-1;
			}
		}
		
		// True only at 00:00, which opens the result window and sets PauseState.Flag, and that
		// flag also stops the countdown.
		if (second2 < 1 && second1 < 1 && TenthsDigit < 1) {
			taskwindow = true;
			PauseState.Flag = 1;
			if (Time.time > next){
				next = Time.time + 0.2f;
				AnimationTick = AnimationTick+1;
			}
		}
		
		// Losing pauses the game but leaves the timer check active. If both happen, the loss and
		// result windows are both drawn, with the result window drawn later.
		if (taskJB.lives < 1) {
			killwindow = true;
			Time.timeScale = 0.0f;
		}
		
		if (tawindow == true) {
			if (posy > Screen.height/4.3f) {
				posy = posy - 20;	
			}
			
			if (scaley < Screen.height/3.8f) {
				scaley = scaley + 40;
			}
		}
		
		// Animates the result window: it slides up and grows by fixed steps per frame, and the
		// three stars fall one after another. A star starts to fall only after the one before it
		// has passed Screen.height/4.4.
		if (taskwindow == true) {
			if (posy2 > Screen.height/4f) {
				posy2 = posy2 - 20;	
			}
			
			if (scaley2 < Screen.height/2.4f) {
				scaley2 = scaley2 + 40;	
			}
			// Each star falls Screen.height/44 per frame. On an 880-pixel screen that is 20 px
			// from 733.3, and it stops at 193.3, the first value under 195.6 (height/4.5).
			if (start1y > Screen.height/4.5f) {
				start1y = start1y - (Screen.height/44f);	
			}
			if (start2y > Screen.height/4.5f && (start1y < Screen.height/4.4f)) {
				start2y = start2y - (Screen.height/44f);	
			}
			if (start3y > Screen.height/4.5f && (start2y < Screen.height/4.4f)) {
				start3y = start3y - (Screen.height/44f);	
			}
			// The first star's landing plays the level-clear sound. DotaskWindow handles the
			// second and third stars.
			if (start1y < Screen.height/4.4f||start1y == Screen.height/4.4f ){
				if(start1 == 0){
					sound.GetComponent <audio00> ().start.Play ();
					sound.GetComponent <audio00> ().guoguan.Play ();
					start1 = 1;
				}
			}
		}
		
		// Clicks place traps only when no pause menu, objective, quit or audio window is open. The
		// result and loss windows do not block this.
		if (showwindow == false && tawindow == false && quit == false && audiowindow == false) {
			if (SpikePlacementMode == true && Input.GetMouseButtonDown(0)) { 
				// Drops the world point to z=0 so the ray starts in front of the slot objects and
				// travels 2 units along +z.
				Vector3 mousepos = camera.ScreenToWorldPoint(Input.mousePosition);
				mousepos.z = 0;
				RaycastHit ch;
				// Only a collider within 2 units of z=0 counts as a slot. A miss leaves a
				// MissMarker where the player clicked and keeps the mode on.
				if(Physics.Raycast(mousepos,Vector3.forward,out ch,2))
				{
					Crawler cwe = Instantiate(SpikeTrapPrefab) as Crawler;
					cwe.transform.position = ch.transform.position;
					// Moving the used slot to z=10 puts it beyond the 2-unit ray, so the same slot
					// cannot be hit again. The clamp trap below uses z=15 for the same purpose.
					ch.transform.position =  new Vector3(cwe.transform.position.x,cwe.transform.position.y,10);
					// Each placement subtracts its cost: spike 55, stone 30, jewel 60, clamp 20.
					// Stage is checked only when the mode is chosen, not here.
					taskJB.Stage= taskJB.Stage-55;
					SpikePlacementMode = false;
				}
				else{
					Instantiate(MissMarker,mousepos,Quaternion.identity);
					
				}
			}
			
			if (StonePlacementMode == true && Input.GetMouseButtonDown(0)) { 
				Vector3 mousepos = camera.ScreenToWorldPoint(Input.mousePosition);
				mousepos.z = 0f;
				RaycastHit hit;
				if(Physics.Raycast(mousepos,Vector3.forward,out hit,2))
				{
					shikuai01 skk = Instantiate(StoneBlockPrefab) as shikuai01;
					// The stone block sits at z=-5 and the jewel tower at z=-3, in front of the
					// slot. The spike and clamp traps take the slot's own position.
					skk.transform.position = new Vector3(hit.transform.position.x,hit.transform.position.y,-5);
					hit.transform.position = new Vector3(skk.transform.position.x,skk.transform.position.y,10);
					StonePlacementMode = false;
					
					taskJB.Stage= taskJB.Stage-30;
					sound.GetComponent <audio00> ().WoodBlockSound.Play ();
				}
				else{
					Instantiate(MissMarker,mousepos,Quaternion.identity);
				}
			}
			
			if (JewelPlacementMode == true && Input.GetMouseButtonDown(0)) { 
				Vector3 mousepos = camera.ScreenToWorldPoint(Input.mousePosition);
				mousepos.z = 0f;
				RaycastHit hit;
				if(Physics.Raycast(mousepos,Vector3.forward,out hit,2))
				{
					Firecracker skk = Instantiate(JewelTowerPrefab) as Firecracker;
					skk.transform.position = new Vector3(hit.transform.position.x,hit.transform.position.y,-3);
					hit.transform.position = new Vector3(skk.transform.position.x,skk.transform.position.y,10);
					JewelPlacementMode = false;
					taskJB.Stage= taskJB.Stage-60;
				}
				else{
					Instantiate(MissMarker,mousepos,Quaternion.identity);
				}
			}
			
			if (ClampPlacementMode == true && Input.GetMouseButtonDown(0)) { 
				Vector3 mousepos = camera.ScreenToWorldPoint(Input.mousePosition);
				mousepos.z = 0f;
				RaycastHit hit;
				if(Physics.Raycast(mousepos,Vector3.forward,out hit,2))
				{
					TutorialBearTrap skk = Instantiate(ClampTrapPrefab) as TutorialBearTrap;
					skk.transform.position = hit.transform.position;
					hit.transform.position = new Vector3(skk.transform.position.x,skk.transform.position.y,15);
					ClampPlacementMode = false;
					taskJB.Stage= taskJB.Stage-20;
				}
				else{
					Instantiate(MissMarker,mousepos,Quaternion.identity);
				}
			}
		}
		// GetKey is true on every frame the key is held, so holding Escape keeps setting quit
		// again.
		if (Input.GetKey (KeyCode.Escape)) {
			quit = true;
		}
	}
	
	/// <summary>
	/// Fires when focus is gained and when it is lost, so any focus change opens the quit window,
	/// and that window pauses the game.
	/// </summary>
	void OnApplicationFocus (bool focusStatus) {
		
		quit = true;
		
	}
	
	void OnGUI(){
		GUI.skin = customSkin;
		style0.fontSize = Screen.height/25;
		style0.normal.textColor = new Color(0.8f,1f,1f,0.9f);
		style0.fontStyle = FontStyle.Italic;
		style.fontSize = Screen.height/38;
		style.normal.textColor = new Color(1f,0.9f,0.1f,0.9f);
		style.fontStyle = FontStyle.Italic;
		style2.fontSize = Screen.height/34;
		style2.normal.textColor = new Color(1,0,0,1f);
		style3.fontSize = Screen.height/36;
		style3.normal.textColor = new Color(1,1,1,1f);
		GUI.DrawTexture(new Rect(0,0,Screen.width/2.4f,Screen.width/10f),ProgressBarBackground);
		if (taskJB.killamt < 401) {
			// The fill width scales with kills up to 400. With Screen.width 1280 and 200 kills it
			// is 1280/3.05 × 200/400 ≈ 209.8 px. Above 400 the next branch draws it full.
			GUI.DrawTexture(new Rect(Screen.width/15f,0,Screen.width/3.05f*taskJB.killamt/400f,Screen.width/10f),ProgressBarFill);
		}
		if (taskJB.killamt > 400) {
			GUI.DrawTexture(new Rect(Screen.width/15f,0,Screen.width/3.05f,Screen.width/10f),ProgressBarFill);
		}
		GUI.DrawTexture(new Rect(0,0,Screen.width/2.6f,Screen.width/10f),starD);
		GUI.DrawTexture(new Rect(Screen.width/50f,Screen.height/100f,Screen.width/15f,Screen.width/15f),closeButton);
		GUI.DrawTexture (new Rect (Screen.width / 5.5f, Screen.height / 68f, Screen.width / 20f, Screen.width / 20f), empty);
		GUI.DrawTexture (new Rect (Screen.width / 3.9f, Screen.height / 75f, Screen.width / 18.5f, Screen.width / 18.5f), empty);
		GUI.DrawTexture (new Rect (Screen.width / 3f, Screen.height / 80f, Screen.width / 17f, Screen.width / 17f), empty);
		// The three star slots along the progress bar fill at the same 200, 300 and 400 kill marks
		// that decide the final score.
		if (taskJB.killamt > 199) {
			GUI.DrawTexture (new Rect (Screen.width / 5.5f, Screen.height / 68f, Screen.width / 20f, Screen.width / 20f), closeButton);
		}
		if (taskJB.killamt > 299) {
			GUI.DrawTexture (new Rect (Screen.width / 3.9f, Screen.height / 75f, Screen.width / 18.5f, Screen.width / 18.5f), closeButton);
		}
		if (taskJB.killamt > 399) {
			GUI.DrawTexture (new Rect (Screen.width / 3f, Screen.height / 80f, Screen.width / 17f, Screen.width / 17f), closeButton);
		}
		GUI.DrawTexture(new Rect(Screen.width/7*2.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),keng);
		GUI.DrawTexture(new Rect(Screen.width/7*3.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),keng);	
		GUI.DrawTexture(new Rect(Screen.width/7*4.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),keng);
		GUI.DrawTexture(new Rect(Screen.width/7*5.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),keng);
		GUI.DrawTexture(new Rect(Screen.width/1.3f,Screen.height/6.3f,Screen.width/5.2f,Screen.width/9f),liveban);
		// Toolbar slots, left to right in sevenths of the screen width: clamp at 2.1, stone at
		// 3.1, jewel at 4.1, spike at 5.1. Each one shows its affordable icon when Stage is at
		// least that item's cost.
		if (taskJB.Stage > 29) {
			GUI.DrawTexture(new Rect(Screen.width/7*3.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),shikuaiY);
		} else {
			GUI.DrawTexture(new Rect(Screen.width/7*3.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),shikuaiX);
		}
		if (taskJB.Stage > 59) {
			GUI.DrawTexture(new Rect(Screen.width/7*4.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),JewelAffordableIcon);
		}else{
			GUI.DrawTexture(new Rect(Screen.width/7*4.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),JewelUnaffordableIcon);
		}
		if (taskJB.Stage > 54) {
			GUI.DrawTexture(new Rect(Screen.width/7*5.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),SpikeAffordableIcon);
		}else{
			GUI.DrawTexture(new Rect(Screen.width/7*5.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),SpikeUnaffordableIcon);
		}
		if (taskJB.Stage > 19) {
			GUI.DrawTexture(new Rect(Screen.width/7*2.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),ClampAffordableIcon);
		}else{
			GUI.DrawTexture(new Rect(Screen.width/7*2.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),ClampUnaffordableIcon);
		}
		if (tawindow == true) {
			// The windows are drawn in this order, so a window called later in this method appears
			// above the ones before it.
			GUI.Window (0, new Rect(0, 0, Screen.width, Screen.height), taWindow, string.Empty);
		}
		
		// The share window is hidden while the quit window is open.
		if (capture == true && quit == false) {
			GUI.Window (1, new Rect(0,0,Screen.width,Screen.height), DoCaptureWindow, string.Empty);
		}
		
		
		if (SpikePlacementMode == true) {
			GUI.DrawTexture(new Rect(Screen.width/7f*4.95f,Screen.height-Screen.width/5.8f,Screen.width/5.6f,Screen.width/5.6f),SpikeTrapCursor);
		}
		if (StonePlacementMode == true) {
			GUI.DrawTexture(new Rect(Screen.width/7f*2.95f,Screen.height-Screen.width/5.8f,Screen.width/5.6f,Screen.width/5.6f),uishikuai);
		}
		if (JewelPlacementMode == true) {
			GUI.DrawTexture(new Rect(Screen.width/7*3.9f,Screen.height-Screen.width/5.8f,Screen.width/5.6f,Screen.width/5.6f),JewelTowerCursor);
		}
		if (ClampPlacementMode == true) {
			GUI.DrawTexture(new Rect(Screen.width/7*1.9f,Screen.height-Screen.width/5.8f,Screen.width/5.6f,Screen.width/5.6f),ClampTrapCursor);
		}

		GUI.DrawTexture(new Rect(Screen.width/7*2.1f,Screen.height-Screen.height/45f,Screen.width/7*0.9f,Screen.height/45f),Cost30Icon);
		GUI.DrawTexture(new Rect(Screen.width/7*3.1f,Screen.height-Screen.height/45f,Screen.width/7*0.9f,Screen.height/45f),Cost10Icon);
		GUI.DrawTexture(new Rect(Screen.width/7*4.1f,Screen.height-Screen.height/45f,Screen.width/7*0.9f,Screen.height/45f),Cost60Icon);
		GUI.DrawTexture(new Rect(Screen.width/7*5.1f,Screen.height-Screen.height/45f,Screen.width/7*0.9f,Screen.height/45f),Cost55Icon);
		GUI.Label(new Rect(Screen.width/1.25f,Screen.height/5.8f,120,40),string.Empty+taskJB.lives.ToString(),style3);
		GUI.DrawTexture(new Rect(Screen.width/2.2f,5,Screen.width/10f,Screen.width/10f),zhong);
		GUI.Label(new Rect(Screen.width/12f,Screen.height/8.5f,70,70),string.Empty+taskJB.Stage.ToString(),style3);
		GUI.Label(new Rect(Screen.width/12f,Screen.height/15f,120,40),taskJB.killamt.ToString(),style3);
		// Builds the timer as second2 second1 : HundredthsDigit TenthsDigit. For example, 89
		// seconds and 9 tenths reads "89:09".
		GUI.Label(new Rect(Screen.width/2.35f,Screen.width/10f,220,40),string.Empty+second2.ToString() + second1.ToString()+":"+HundredthsDigit.ToString()+TenthsDigit.ToString(),style2);
		
		if (killwindow == true) {
			GUI.Window (2, new Rect(0, 0, Screen.width, Screen.height), DokillWindow, string.Empty);
		}
		
		// The result window's rectangle uses posy2 and scaley2, which Update changes each frame,
		// so the window slides and grows.
		if (taskwindow == true) {
			GUI.Window (3, new Rect(0, posy2, Screen.width, scaley2), DotaskWindow, string.Empty);
		}
		
		
		if (quit == true) {
			GUI.Window (4, new Rect(-5, Screen.height/3.5f, (Screen.width + 10), Screen.width/1.8f), DoQuitWindow, string.Empty);
		}
		
		
		if (audiowindow == true) {
			GUI.Window (5, new Rect(-5, Screen.height/3.5f, (Screen.width + 10), Screen.width/1.8f), DoAudioWindow, string.Empty);
		}
		
		
		// The pause toggle does nothing while the objective, loss or result window is open.
		// Closing the menu also collapses the panel and restarts time.
		if (GUI.Button(new Rect(Screen.width-Screen.width/7.2f,0,Screen.width/7.2f,Screen.width/7.2f),string.Empty)) {
			if(tawindow == false && killwindow == false&&taskwindow == false){
				sound.GetComponent <audio00> ().click.Play ();
			if (showwindow == false) {
				showwindow = true;
			} else {
				showwindow = false;
				beibanh = 0;
				Time.timeScale = 1;
			}
			}
		}
		if (showwindow == false) {
			GUI.DrawTexture (new Rect (Screen.width - Screen.width / 7.2f, 0, Screen.width / 7.2f, Screen.width / 7.2f), zanting);
		}
		
		if (showwindow == true) {
			GUI.DrawTexture(new Rect(Screen.width-Screen.width/7.2f,0,Screen.width/7.2f,beibanh),beiban);
			GUI.DrawTexture(new Rect(Screen.width-Screen.width/7.2f,0,Screen.width/7.2f,Screen.width/7.2f),kaishi);
			// The open menu sets timeScale to 0 on every GUI pass. Any button that closes it must
			// set 1 again, and the next toggle does that too.
			Time.timeScale = 0;
			// Buttons appear only once the growing panel passes 2.5, 3.75, 3.9 and 4 button
			// heights. On a 720×1280 screen a button is 100 px, the panel can reach 800, and the
			// first button appears after 9 frames (270 px).
			if(beibanh>(Screen.width/7.2f)*2.5f){
			if (GUI.Button(new Rect(Screen.width-Screen.width/7.2f,Screen.width/7.2f*1.25f,Screen.width/7.2f,Screen.width/7.2f),string.Empty,GUI.skin.GetStyle("paizhao"))) {
				Time.timeScale = 1;
				sound.GetComponent <audio00> ().paizhao.Play ();
				showwindow = false;
				// Time is restored first, because the coroutine chain waits one second of scaled
				// time before it loads the picture.
				StartCoroutine(CaptureImage());
				
				
				
			}
			}
			if(beibanh>(Screen.width/7.2f)*3.75f){
			if (GUI.Button(new Rect(Screen.width-Screen.width/7.2f,Screen.width/7.2f*2.5f,Screen.width/7.2f,Screen.width/7.2f),string.Empty,GUI.skin.GetStyle("shezhi"))) {
				sound.GetComponent <audio00> ().click.Play ();
				showwindow = false;
				Time.timeScale = 1;
				audiowindow = true;
			}
			}
			if(beibanh>(Screen.width/7.2f)*3.9f){
			if (GUI.Button(new Rect(Screen.width-Screen.width/7.2f,Screen.width/7.2f*3.75f,Screen.width/7.2f,Screen.width/7.2f),string.Empty,GUI.skin.GetStyle("custom"))) {
				sound.GetComponent <audio00> ().click.Play ();
				
				Application.LoadLevel(14);
				showwindow = false;
				Time.timeScale = 1;
				
			}
			}
			if(beibanh>(Screen.width/7.2f)*4f){
			if (GUI.Button(new Rect(Screen.width-Screen.width/7.2f,Screen.width/7.2f*5f,Screen.width/7.2f,Screen.width/7.2f),string.Empty,GUI.skin.GetStyle("replay"))) {
				sound.GetComponent <audio00> ().click.Play ();
				
				Application.LoadLevel(7);
				showwindow = false;
				Time.timeScale = 1;
			}}

		}
		
		if (showwindow == false) {
			// The toolbar buttons only work while the pause menu is closed. A press arms a
			// placement mode only if Stage covers the cost, and the next left click in Update
			// places the item.
			if (GUI.Button(new Rect(Screen.width/7*4.05f,Screen.height-Screen.width/8f,Screen.width/7*0.98f,Screen.width/8f),string.Empty)) {
				if (taskJB.Stage > 59){
					JewelPlacementMode = true;
					SpikePlacementMode = false;
					StonePlacementMode = false;
					ClampPlacementMode = false;
					sound.GetComponent <audio00> ().dianji.Play ();
				}
			}
			
			if (GUI.Button(new Rect(Screen.width/7*5.05f,Screen.height-Screen.width/8f,Screen.width/7*0.98f,Screen.width/8f),string.Empty)) {
				if (taskJB.Stage > 54){
					SpikePlacementMode = true;
					JewelPlacementMode = false;
					StonePlacementMode = false;
					ClampPlacementMode = false;
					sound.GetComponent <audio00> ().dianji.Play ();
				}
			}
			
			if (GUI.Button(new Rect(Screen.width/7*3.05f,Screen.height-Screen.width/8f,Screen.width/7*0.98f,Screen.width/8f),string.Empty)) {
				if (taskJB.Stage > 29){
					StonePlacementMode = true;
					SpikePlacementMode = false;
					JewelPlacementMode = false;
					ClampPlacementMode = false;
					sound.GetComponent <audio00> ().dianji.Play ();
				}
			}
			
			if (GUI.Button(new Rect(Screen.width/7*2.05f,Screen.height-Screen.width/8f,Screen.width/7*0.98f,Screen.width/8f),string.Empty)) {
				if (taskJB.Stage > 19){
					ClampPlacementMode = true;
					StonePlacementMode = false;
					SpikePlacementMode = false;
					JewelPlacementMode = false;
					sound.GetComponent <audio00> ().dianji.Play ();
				}
			}
		}
	}
	
	
	/// <summary>
	/// Draws the objective screen. Its OK button is the only code that clears tawindow, and so it
	/// is what starts the countdown and lets clicks place traps.
	/// </summary>
	void taWindow(int windowID){
		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height/1.12f), tsban);
		GUI.Label (new Rect (Screen.width/2.5f, Screen.height/5.5f,2000,50), "目 标", style0);
		GUI.DrawTexture (new Rect (Screen.width/9, Screen.height/3.5f,Screen.width/3f,Screen.width/6), ObjectiveBannerAlt);
		GUI.DrawTexture(new Rect(Screen.width/6.9f,Screen.height/3.2f,Screen.width/11f,Screen.width/11f),ObjectiveIconSmall);
		GUI.DrawTexture(new Rect(Screen.width/4.5f,Screen.height/3.3f,Screen.width/9.5f,Screen.width/9.5f),uimushu);
		GUI.DrawTexture(new Rect(Screen.width/3.1f,Screen.height/3.3f,Screen.width/9.5f,Screen.width/9.5f),uigongshu);
		GUI.Label(new Rect(Screen.width/2.2f,Screen.height/3.0f,2000,50),"消灭200只老鼠.",style);
		if(GUI.Button(new Rect(Screen.width/2-Screen.width/7.6f,Screen.height/1.285f,Screen.width/3.8f,Screen.height/12f),string.Empty,GUI.skin.GetStyle("ok"))){
			sound.GetComponent <audio00> ().click.Play ();
			tawindow = false;
			// The countdown in Update also needs PauseState.Flag to be 0, so it is cleared here.
			PauseState.Flag=0;
		}
	}
	
	void DoQuitWindow(int windowID){
		// Sets timeScale to 0 on every draw, so the game stays paused until the resume button sets
		// it to 1 and closes the window. The other two buttons load scene 7 or scene 14 without
		// resetting time.
		Time.timeScale = 0;
		if (GUI.Button (new Rect ((Screen.width-Screen.width / 2f)/2, Screen.width/4.7f, Screen.width/2f, Screen.width/7f), string.Empty,GUI.skin.GetStyle("cxks"))) {
			sound.GetComponent <audio00> ().click.Play ();
			
			Application.LoadLevel(7);
			
		}
		
		if (GUI.Button (new Rect ((Screen.width-Screen.width / 1.8f)/2, Screen.width/25f, Screen.width/1.8f, Screen.width/6.2f), string.Empty,GUI.skin.GetStyle("fhyx"))) {
			sound.GetComponent <audio00> ().click.Play ();
			Time.timeScale = 1;
			quit = false;
		}
		
		if (GUI.Button (new Rect ((Screen.width-Screen.width / 2.2f)/2, Screen.width/2.7f, Screen.width/2.2f, Screen.width/7.4f), string.Empty,GUI.skin.GetStyle("quit"))) {
			sound.GetComponent <audio00> ().click.Play ();
			
			Application.LoadLevel(14);
			
		}
		
	}
	
	void DoAudioWindow(int windowID){
		Time.timeScale = 0;
		// Help009.window is 1 while this window is open and goes back to 0 when it closes.
		Help009.window = 1;
		
		GUI.DrawTexture(new Rect((Screen.width-Screen.width/1.5f)/2,Screen.width/30,Screen.width/1.5f,Screen.width/2f),shezhiban);
		// Each volume is drawn as on when it is 1 and off when it is 0. For any other value no
		// icon is drawn, and the toggle below leaves the value unchanged.
		if (audio00.EffectVolume == 1) {
			GUI.DrawTexture(new Rect((Screen.width - Screen.width/5.5f)/2,Screen.width/4.4f,Screen.width/5f,Screen.width/10f),audioON);
			
		}
		if (audio00.EffectVolume == 0) {
			GUI.DrawTexture(new Rect((Screen.width - Screen.width/5.5f)/2,Screen.width/4.4f,Screen.width/5f,Screen.width/10f),audioOFF);
			
		}
		
		if (audio00.MusicVolume == 1) {
			GUI.DrawTexture(new Rect((Screen.width - Screen.width/5.5f)/2,Screen.width/3f,Screen.width/5f,Screen.width/10f),audioON);
			
		}
		
		if (audio00.MusicVolume == 0) {
			GUI.DrawTexture(new Rect((Screen.width - Screen.width/5.5f)/2,Screen.width/3f,Screen.width/5f,Screen.width/10f),audioOFF);
			
		}
		
		
		
		
		if (GUI.Button (new Rect ((Screen.width - Screen.width/5.5f)/2, Screen.width/4.4f,Screen.width/5f,Screen.width/10f ), string.Empty)) {
			sound.GetComponent <audio00> ().click.Play ();
			if (audio00.EffectVolume == 1) {
				audio00.EffectVolume = 0;
			}else if(audio00.EffectVolume == 0){
				audio00.EffectVolume =1;
			}
		}
		
		if (GUI.Button (new Rect ((Screen.width - Screen.width/5.5f)/2, Screen.width/3f,Screen.width/5f,Screen.width/10f), string.Empty)) {
			sound.GetComponent <audio00> ().click.Play ();
			if (audio00.MusicVolume == 1) {
				audio00.MusicVolume= 0;
			}else if(audio00.MusicVolume == 0){
				audio00.MusicVolume =1;
			}
		}
		
		if (GUI.Button (new Rect (Screen.width/1.45f, Screen.width/2-Screen.width/8 , Screen.width/8, Screen.width/8), close)) {
			sound.GetComponent <audio00> ().click.Play ();
			
			audiowindow=false;
			Time.timeScale = 1;
			Help009.window = 0;
			
		}
	}
	
	void DotaskWindow(int windowID){
		// From one star up, sets custom.x8 to 1 and saves it under "x8" on every draw of this
		// window.
		if (star > 0) {
			custom.x8 = 1;
			PlayerPrefs.SetInt("x8", custom.x8);
		}
		
		float w = Screen.width;
		float h = Screen.height;

		// star is updated further down in this method, so on the first draw after time runs out
		// the header still uses the value from the previous frame.
		if (star > 0) {
			GUI.DrawTexture(new Rect(w/5,0,w/1.7f,h/3.5f),task1);
		}
		
		if (star < 1) {
			GUI.DrawTexture(new Rect(w/5,0,w/1.7f,h/3.5f),task0);
		}
		GUI.DrawTexture(new Rect(w/11*3.8f,h/4.6f,w/12,w/12),empty);
		GUI.DrawTexture(new Rect(w/11*5f,h/4.6f,w/12,w/12),empty);
		GUI.DrawTexture(new Rect(w/11*6.1f,h/4.6f,w/12,w/12),empty);
		
		// The first star uses start1y, which Update moves. The second and third stars play their
		// own landing sounds once they pass Screen.height/4.5.
		if (taskJB.killamt > 199) {
			GUI.DrawTexture(new Rect(w/11*3.8f,start1y,w/12,w/12),closeButton);
			star = 1;	   	
		}
		
		if (taskJB.killamt > 299) {
			star = 2;
			GUI.DrawTexture(new Rect(w/11*5f,start2y,w/12,w/12),closeButton);
			if (start2y < Screen.height/4.5f || start2y == Screen.height/4.5f){
				if (start2 == 0){
					sound.GetComponent <audio00> ().start.Play ();
					start2 = 1;
				}
			}
		}
		
		if (taskJB.killamt > 399) {
			star = 3;
			GUI.DrawTexture(new Rect(w/11*6.1f,start3y,w/12,w/12),closeButton);	
			if (start3y < Screen.height/4.5f ||start3y == Screen.height/4.5f) {
				if (start3 == 0){
					sound.GetComponent <audio00> ().start.Play ();
					start3 = 1;
				}
			}
		}
		// AnimationTick only ever goes up in whole steps, so modulo 2 switches between the two
		// sizes and makes the next button pulse.
		if (AnimationTick%2f == 0) {
			nextsize = Screen.width / 7f;
			NextButtonX = w / 11 * 7.9f;
			nextposy = h / 3.2f;
		}
		if ( AnimationTick % 2f >0) {
			nextsize = Screen.width / 6.5f;
			NextButtonX = w / 11 * 7.86f;
			nextposy = h / 3.25f;
		}
		// The exit buttons appear at once with zero stars; otherwise they wait until the highest
		// star earned has passed Screen.height/4.4. The next-level button to scene 8 needs at
		// least one star.
		if (star < 1 ||(star == 1&&start1y < Screen.height/4.4f||star == 2&&start2y < Screen.height/4.4f||star == 3&&start3y < Screen.height/4.4f)){
			if(GUI.Button(new Rect(w/11*1.6f,h/3.2f,Screen.width/7f,Screen.width/7f),string.Empty,GUI.skin.GetStyle("replay"))){
				sound.GetComponent <audio00> ().click.Play ();
				
				taskwindow = false;
				Application.LoadLevel(7);
			}
			if(GUI.Button(new Rect(w/11*4.75f,h/3.2f,Screen.width/7f,Screen.width/7f),string.Empty,GUI.skin.GetStyle("custom"))){
				sound.GetComponent <audio00> ().click.Play ();
				
				taskwindow = false;
				Application.LoadLevel(14);
			}
			if(star>0&&GUI.Button(new Rect(NextButtonX,nextposy,nextsize,nextsize),string.Empty,GUI.skin.GetStyle("next"))){
				sound.GetComponent <audio00> ().click.Play ();
				
				taskwindow = false;
				Application.LoadLevel(8);
			} 
		}
		
		// Saves the star count under "s7" only when it beats custom02.s7. custom02.s7 is not
		// changed here, so the save repeats on every draw.
		if (star > custom02.s7) {
			PlayerPrefs.SetInt("s7", star);
		}
		
	}
	
	/// <summary>
	/// Loss screen, opened once lives drop below 1. Update has already set timeScale to 0, and both
	/// buttons load a scene without restoring it.
	/// </summary>
	void DokillWindow(int windowID){
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),heiban);
		GUI.DrawTexture(new Rect(0,Screen.height/3f,Screen.width,Screen.height/4f),killwin);
		if(GUI.Button(new Rect(Screen.width/9f,Screen.height/1.8f,Screen.width/7f,Screen.width/7f),string.Empty,GUI.skin.GetStyle("replay"))){
			sound.GetComponent <audio00> ().click.Play ();
			
			killwindow=false;
			Application.LoadLevel(7);
		}
		
		if(GUI.Button(new Rect(Screen.width/1.25f,Screen.height/1.8f,Screen.width/7f,Screen.width/7f),string.Empty,GUI.skin.GetStyle("custom"))){
			sound.GetComponent <audio00> ().click.Play ();
			killwindow=false;
			Application.LoadLevel(14);
		}
	}
	
	void DoCaptureWindow(int windowID){
		// Pauses while open. Closing or sharing resets timeScale to 1 and drops the loaded
		// texture.
		Time.timeScale = 0;
		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height/1.12f), tsban);
		GUI.Label (new Rect (Screen.width/8f, Screen.height/5.2f,2000,50), "分享是一种美德。", style);
		if (imgTexture != null) {
			GUI.DrawTexture(new Rect(Screen.width/4f,Screen.height/4f,Screen.width/2f,Screen.height/2.05f),imgTexture);
		}
		if (GUI.Button(new Rect(Screen.width/1.2f,Screen.height/10f,Screen.width/8f,Screen.width/8f),close)) {
			capture = false;
			Time.timeScale = 1;
			imgTexture = null;
			
		}
		
		// Sharing also sets quit, so the quit window opens next and hides this window, since this
		// window is only drawn while quit is false.
		if(GUI.Button(new Rect(Screen.width/2-Screen.width/7.6f,Screen.height/1.285f,Screen.width/3.8f,Screen.height/12f),string.Empty,GUI.skin.GetStyle("share"))){
			com.tortevik.share.ShareFriend.shareFriend("", "");
			capture = false;
			Time.timeScale = 1;
			imgTexture = null;
			quit = true;
		}
	}
	
	
	/// <summary>
	/// First step of the screenshot chain started from the pause menu. It requests the capture,
	/// then waits a frame before passing control to gettimego.
	/// </summary>
	IEnumerator CaptureImage() {
		Application.CaptureScreenshot("Screenshot.jpg");
		yield return null;
		StartCoroutine (gettimego ());
	}
	
	IEnumerator gettimego() {
		// Waits one second of scaled time before loading the file from the path the share helper
		// returns. Because it uses scaled time, it does not finish while timeScale is 0.
		yield return new WaitForSeconds (1);
		StartCoroutine (GetTexture ("file://"+com.tortevik.share.ShareFriend.getCaptureImagePath()));
	}
	
	IEnumerator GetTexture(string url) {
		WWW www = new WWW(url);
		yield return www;
		// Only a load with no error sets imgTexture and capture, which then opens the share window
		// in OnGUI. If the load fails, nothing is shown.
		if(www.isDone&&www.error == null){
			imgTexture =  www.texture;
			capture = true;
		}
	}
}
