/*
 * Runs one timed stage as a Unity MonoBehaviour. Update counts down a timer, watches kills and
 * lives, animates windows and turns left clicks into placed items. OnGUI draws the HUD, item bar,
 * pause dropdown and modal windows, and decides which item is armed. The two methods share state
 * through boolean flags: a button press in OnGUI arms an item, and a later Update places it with a
 * raycast and subtracts its cost from taskJB.Stage. Static fields on taskJB, Help010, Help009 and
 * audio00 carry kills, lives, currency, help step and volume between scripts. A screenshot passes
 * through three chained coroutines before the share window shows it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UIxinshou010 : MonoBehaviour
{

	
	/// <summary>
	/// Prefabs spawned by the placement branches in Update, one instance per successful click while
	/// the matching flag is armed.
	/// </summary>
	public Firecracker pearlPrefab;
	public shikuai01 brickPrefab;
	public EyeEnemy gooseItemPrefab;
	public jiansu1 slowItemPrefab;
	public Mine trapPrefab; 
	public PlacedCard cardPrefab;
	public Crawler hedgehogPrefab;
	/// <summary>
	/// Spawned at the clicked world point when a placement click's raycast hits nothing.
	/// </summary>
	public GameObject missMarkerPrefab;
	
	public Texture closeButton;
	public Texture killwin;
	public Texture task1;
	public Texture task0;	
	public Texture empty;
	public Texture pearlSelectIcon;
	public Texture uishikuai;
	public Texture slowSelectIcon;
	public Texture gooseSelectIcon;
	public Texture trapSelectIcon;
	public Texture hedgehogSelectIcon;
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
	public Texture gooseReadyIcon;
	public Texture gooseLockedIcon;
	public Texture slowReadyIcon;
	public Texture slowLockedIcon;
	public Texture pearlReadyIcon;
	public Texture pearlLockedIcon;

	public Texture keng;
	public Texture progressFrame;
	public Texture progressFill;
	public Texture starD;
	public Texture trapReadyIcon;
	public Texture trapLockedIcon;
	public Texture card;
	public Texture placementHint;

	/// <summary>
	/// Cost labels drawn under the six item slots. The number in each name matches the Stage amount
	/// Update charges for that slot and the threshold OnGUI checks.
	/// </summary>
	public Texture costIcon55;
	public Texture close;
	public Texture costIcon40;
	public Texture costIcon30;
	public Texture costIcon10;
	public Texture costIcon60;
	public Texture costIcon50;

	public Texture tutorialEnemyIcon;
	public Texture tutorialGoalIcon;
	public Texture mouseIcon;
	public Texture tsban;
	public Texture hedgehogReadyIcon;
	public Texture hedgehogLockedIcon;
	public Texture clampIcon;
	public Texture eepo;
	public Texture helpPulseA;
	public Texture helpPulseB;
	public Texture mask;

	/// <summary>
	/// Set by GetTexture once the saved screenshot loads and cleared when the capture window
	/// closes. DoCaptureWindow draws it only when it is non-null.
	/// </summary>
	public Texture2D imgTexture = null;
	/// <summary>
	/// When true, OnGUI shows the capture window (id 1) unless the quit window is open.
	/// </summary>
	bool capture;

	/// <summary>
	/// Cards left to place, static and reset to zero in Start. While it is above zero, Update
	/// pulses the card icon and OnGUI offers the card button. Each placed card subtracts one.
	/// </summary>
	public static int cardsRemaining = 0;

	/// <summary>
	/// Countdown digits shown as second2, second1, a colon, tenthsTens and tenthsDigit. Update
	/// lowers tenthsDigit and borrows from second1 and second2. In this script tenthsTens is only
	/// ever set to zero.
	/// </summary>
	public static int tenthsDigit;	
	public static int tenthsTens; 
	public static int second1;
	public static int second2;
	/// <summary>
	/// Seconds between countdown ticks. nexttime holds the Time.time at which the next tick is
	/// allowed.
	/// </summary>
	private float timeRate = 0.1f;
	private float nexttime;
	/// <summary>
	/// Latches so that the sounds for 50, 75 and 100 kills each play once. Each is set to 1 after
	/// its sound plays.
	/// </summary>
	private float st1;
	private float st2;
	private float st3;

	public GUISkin customSkin;
	/// <summary>
	/// Label styles whose font sizes are recomputed on every OnGUI call from the current screen
	/// size, so text follows resolution changes.
	/// </summary>
	private GUIStyle style0 = new GUIStyle ();
	private GUIStyle style = new GUIStyle ();
	private GUIStyle style2 = new GUIStyle ();
	private GUIStyle style3 = new GUIStyle ();
	
	#region 共用变量


	/// <summary>
	/// Intro window flag, true from Start until its button is pressed. While it is set, the
	/// countdown and all scene clicks are blocked.
	/// </summary>
	private bool tawindow;
	/// <summary>
	/// Result window flag, raised when the countdown reaches zero. It stops the countdown and
	/// disables the pause button.
	/// </summary>
	private bool taskwindow; 	
	/// <summary>
	/// Pause dropdown open. While it is set, OnGUI forces Time.timeScale to 0 every pass.
	/// </summary>
	private bool showwindow;
	/// <summary>
	/// Raised when lives fall below 1; it shows the defeat window.
	/// </summary>
	private  bool killwindow;
	/// <summary>
	/// Armed-item flags. Each OnGUI button sets one of them (or dq, jxs or ciwei) and clears all
	/// the others. Update clears a flag after a placement hit.
	/// </summary>
	public bool pearlArmed;
	public bool brickArmed;  
	public bool gooseArmed;   
	public bool jiansu1; 
	/// <summary>
	/// Set by Escape or by any focus change. It shows the quit window and blocks placement clicks.
	/// </summary>
	private bool quit;
	private bool audiowindow;
	/// <summary>
	/// dq arms Mine placement, jxs arms card placement and ciwei arms Crawler placement. They
	/// follow the same one-at-a-time rule as the public flags.
	/// </summary>
	private bool dq;
	private bool jxs;
	private bool ciwei;

	
	public float posy; 
	public float scaley; 
	/// <summary>
	/// Top and height of the result window. While taskwindow is set, Update moves the top up and
	/// grows the height by fixed steps each frame.
	/// </summary>
	public float posy2; 
	public float scaley2; 
	
	/// <summary>
	/// Vertical positions of the three result stars. Each starts near the bottom and falls in turn
	/// until it reaches Screen.height / 4.5.
	/// </summary>
	public float start1y;  
	public float start2y; 
	public float start3y;
	
	public float caty;
	
	/// <summary>
	/// Stars earned, from 0 to 3, recomputed in DotaskWindow from taskJB.killboss.
	/// </summary>
	public static int star;


	/// <summary>
	/// Current height of the pause dropdown background. It grows in Update and is reset to 0 when
	/// the dropdown closes from the pause button.
	/// </summary>
	public float beibanh;

	/// <summary>
	/// Latches so that each star's landing sound plays once.
	/// </summary>
	private float start1;
	private float start2;
	private float start3;

	/// <summary>
	/// Flip counter whose parity alternates two sizes for the card icon, the help pulse and the
	/// next button. Several checks advance it and all of them share the next timestamp, so the flip
	/// rate depends on which check fires first.
	/// </summary>
	public float tickCounter; 
	public float next;
	public float nextsize;
	public float nextButtonX;
	public float nextposy;
	/// <summary>
	/// Size and position of the pulsing card icon, chosen in Update by the parity of tickCounter.
	/// </summary>
	float cardX;
	float cardY;
	float cardposX;
	float cardposY;

	/// <summary>
	/// Scene object whose audio00 component holds every audio source played here; found by name in
	/// Start.
	/// </summary>
	GameObject sound;
	#endregion

	// Use this for initialization
	void Start()
	{
		// Requires a GameObject named sound that has an audio00 component. If it is missing, Find
		// returns null and this call throws before the rest of Start runs.
		sound = GameObject.Find ("sound");
		sound.GetComponent<audio00> ().beijing.Play ();


		// Starting positions for the window animations, as fractions of screen height. Update
		// moves them from here.
		posy = Screen.height / 2.7f;
		scaley = 0;

		posy2 = Screen.height /2.5f;
		scaley2 = 0;

		start1y = Screen.height / 1.2f;
		start2y = Screen.height / 1.2f;
		start3y = Screen.height / 1.2f;

		caty = Screen.height / 1.5f;

		star = 0;
			
		// Adds 400 to taskJB.Stage instead of assigning it, so any value already held is kept.
		// Stage is the pool that item costs are taken from.
		taskJB.Stage += 400;
		shuamt.amount = 0; 
		cardsRemaining = 0;
		tenthsDigit = 0;
		tenthsTens = 0;
		second1 = 0;
		// Since second2 counts tens of seconds and second1 counts seconds, the start of 16, 0, 0
		// gives 160 seconds of play.
		second2 = 16;

		// The windows here set time to 0, so Start resets it to 1 and the stage begins running.
		Time.timeScale = 1.0f; 

		// Opens the intro window first. Its button clears this flag and PauseState.Flag, and that
		// lets the countdown begin.
		tawindow = true;  

	}
	
	// Update is called once per frame
	void Update()
	{

		// While cards remain, advances the counter every 0.2 s and switches the card icon between
		// two sizes that OnGUI draws.
		if (cardsRemaining > 0) {
	
			if (Time.time > next) {
				next = Time.time + 0.2f; 
				tickCounter = tickCounter + 1;
			}
		
			if(tickCounter % 2 == 0){
				cardX = Screen.width / 10f;
				cardY = Screen.width / 7f;
				cardposX = Screen.width / 3.2f;
				cardposY = Screen.height / 8.0f;
			}

			if(tickCounter % 2 > 0){
				cardX = Screen.width / 9.2f;
				cardY = Screen.width / 6.2f;
				cardposX = Screen.width / 3.25f;
				cardposY = Screen.height / 8.3f;
			}

		}
		//杀死第50只小鼠声音
		if (taskJB.killboss == 50 && st1 == 0) {

			// Needs taskJB.killboss to equal exactly 50 in some frame. The 75 and 100 checks below
			// work the same way, and st1 to st3 stop each sound from repeating.
			sound.GetComponent<audio00> ().start.Play ();
		
			st1 = 1;
		}

		if (taskJB.killboss == 75 && st2 == 0) {
			
			sound.GetComponent<audio00> ().start.Play ();
			
			st2 = 1;
		}

		if (taskJB.killboss == 100 && st3 == 0) {
			
			sound.GetComponent<audio00> ().start.Play ();
			
			st3 = 1;
		}
		// Advances tickCounter every 0.25 s in every state. It shares next with the 0.2 s checks,
		// so the rate varies with which check runs first.
		if (Time.time > next) {
			next = Time.time + 0.25f; 
			tickCounter = tickCounter + 1;
		}

		#region 暂停窗口打开显示

		// Grows the pause dropdown by 30 pixels per frame up to Screen.height / 1.6. Its menu
		// buttons appear in OnGUI as the height passes each button's threshold.
		if (showwindow && beibanh < Screen.height / 1.6f) {
			beibanh = beibanh + 30;

		}

		#endregion
		#region 任务计时
		
		// The countdown runs only after the intro closes, before the result window opens, and
		// while PauseState.Flag is 0. One tick per timeRate lowers tenthsDigit, and the borrow
		// checks below run every frame.
		if (!tawindow && !taskwindow && PauseState.Flag == 0) { 
			if (Time.time > nexttime) 
			{
				nexttime = Time.time+timeRate;
				tenthsDigit += -1;
			}
						
			// Borrow step: tenthsDigit below 0 wraps to 9 and takes one from second1, which wraps
			// the same way and takes one from second2. Starting from 16, 0, 0, the first tick
			// gives 15, 9, 9.
			if (tenthsDigit < 0) {
				tenthsDigit = 9;
				second1 += -1;
			}
						
			if (second1 < 0) {
				second1 = 9;
				second2 += -1;
			}
			
			
		}
		
		// All three digits at zero ends the stage. It opens the result window and sets
		// PauseState.Flag, which stops further ticks.
		if (second2 < 1 && second1 < 1 && tenthsDigit < 1) {
			taskwindow = true;
			PauseState.Flag = 1;	
			if (Time.time > next) {
				next = Time.time + 0.2f; 
				tickCounter = tickCounter + 1;
			}
		}
		
		#endregion
		
		#region 生命为0触发
		// Lives below 1 freeze time and show the defeat window. This repeats every frame while
		// lives stay low, because Update still runs at time scale 0.
		if (taskJB.lives < 1) {
			killwindow = true;
			Time.timeScale = 0;
		}
		#endregion
		
		
		#region 窗口
		
		
		
		if (tawindow) {
			if (posy > Screen.height / 4.3f) {
				posy = posy - 20;
			}
			if (scaley < Screen.height / 3.8f) {
				scaley = scaley + 40;
			}	
		}
		
		
		// Result window animation: the panel slides up and grows, then the three stars fall one
		// after another. Each star starts only once the previous one is below Screen.height / 4.4.
		// With a 1000-pixel screen, a star starts at about 833, falls about 22.7 per frame and
		// stops after 27 frames at about 220.
		if (taskwindow) {
			if (posy2 > Screen.height / 4f) {
				posy2 = posy2 - 20;
			}
			if (scaley2 < Screen.height / 2.4f) {
				scaley2 = scaley2 + 40;
			}


			if (start1y > Screen.height / 4.5f) {
				start1y = start1y - Screen.height / 44f;
			}
			if (start2y > Screen.height / 4.5f && start1y < Screen.height / 4.4f) {
				start2y = start2y - Screen.height / 44f;
			}
			if (start3y > Screen.height / 4.5f && start2y < Screen.height / 4.4f) {
				start3y = start3y - Screen.height / 44f;
			}
			// When the first star lands, plays the start and guoguan sources once, and start1
			// latches this. The second and third stars play their sounds from DotaskWindow.
			if(start1y < Screen.height / 4.4f || start1y == Screen.height / 4.4f){
				if(start1 == 0){

					sound.GetComponent<audio00> ().start.Play ();
					sound.GetComponent<audio00> ().guoguan.Play ();
					start1 = 1;
				}
			}


		}


		
		#endregion

		#region 场景交互

		// Card placement needs jxs armed and no pause, intro, quit or audio window open. Unlike
		// item placement, it runs at any help step.
		if (!showwindow && !tawindow && !quit && !audiowindow && jxs) { 
			if (Input.GetMouseButtonDown (0)) { 
				// Converts the mouse position to a world point at z 0 through this object's
				// camera, then casts 2 units along +z. Only colliders within that reach count as a
				// hit.
				Vector3 ray = (gameObject.camera as Camera).ScreenToWorldPoint (Input.mousePosition); 
				ray.z = 0.0f; 
				RaycastHit hit; 
				if (Physics.Raycast (ray, Vector3.forward, out hit, 2.0f)) { 
					PlacedCard anotherGameObject = GameObject.Instantiate (cardPrefab) as PlacedCard; 
					// The card lands at the hit object's x and y at z -3. It costs no Stage and
					// leaves the hit object where it is.
					anotherGameObject.transform.position = new Vector3 (hit.transform.position.x, hit.transform.position.y, -3); 
					cardsRemaining += -1; 
					jxs = false;
					// Placing a card moves help step 4 on to 5.
					if(Help010.help == 4){
						Help010.help = 5;
					}
				} else { 
					// A miss spawns the marker at the click point and leaves the flag armed for
					// another try.
					GameObject.Instantiate (missMarkerPrefab, ray, Quaternion.identity); 
				}	 
			} 
		}



		if (!showwindow && !tawindow && !quit && !audiowindow) { 
			// Item placement is locked while Help010.help is between 1 and 5.
			if(Help010.help < 1 || Help010.help > 5){
					// Each branch below follows one pattern: spawn the prefab at the hit object,
					// push the hit object to a z far beyond the 2-unit ray, disarm, and subtract
					// the cost from taskJB.Stage. OnGUI keeps only one flag armed, so at most one
					// branch acts on a click.
					if (ciwei) { 
						if (Input.GetMouseButtonDown (0)) { 
							Vector3 ray = (gameObject.camera as Camera).ScreenToWorldPoint (Input.mousePosition); 
							ray.z = 0.0f; 
							RaycastHit hit; 
							if (Physics.Raycast (ray, Vector3.forward, out hit, 2.0f)) { 
								Crawler anotherGameObject = GameObject.Instantiate (hedgehogPrefab) as Crawler; 
								anotherGameObject.transform.position = hit.transform.position; 
								hit.transform.position = new Vector3 (anotherGameObject.transform.position.x, anotherGameObject.transform.position.y, 15.0f); 
								ciwei = false; 
								// Costs 55, and OnGUI arms it only when Stage is above 54.
								taskJB.Stage += -55; 
								
							} else {
							GameObject.Instantiate (missMarkerPrefab, ray, Quaternion.identity);
							} 
						
						}
					} 
					if (dq) { 
						if (Input.GetMouseButtonDown (0)) { 
							Vector3 ray = (gameObject.camera as Camera).ScreenToWorldPoint (Input.mousePosition); 
							ray.z = 0.0f; 
							RaycastHit hit; 
							if (Physics.Raycast (ray, Vector3.forward, out hit, 2.0f)) { 
								Mine anotherGameObject = GameObject.Instantiate (trapPrefab) as Mine; 
								anotherGameObject.transform.position = hit.transform.position; 
								hit.transform.position = new Vector3 (anotherGameObject.transform.position.x, anotherGameObject.transform.position.y, 15.0f); 

								dq = false; 
								// Costs 50, matching the Stage > 49 check that arms it.
								taskJB.Stage += -50;

							} else {
							GameObject.Instantiate (missMarkerPrefab, ray, Quaternion.identity);
							} 

						}
					} 

					if (pearlArmed) { 
						if (Input.GetMouseButtonDown (0)) { 
							Vector3 ray = (gameObject.camera as Camera).ScreenToWorldPoint (Input.mousePosition); 
							ray.z = 0.0f; 
							RaycastHit hit; 
							if (Physics.Raycast (ray , Vector3.forward, out hit , 2.0f)) { 
								Firecracker anotherGameObject = GameObject.Instantiate (pearlPrefab) as Firecracker; 
								anotherGameObject.transform.position = hit.transform.position; 
								// Costs 60. The hit object is pushed to z 10 here rather than 15.
								hit.transform.position = new Vector3 (anotherGameObject.transform.position.x , anotherGameObject.transform.position.y , 10.0f); 
								taskJB.Stage += -60;
								pearlArmed = false; 						

							} else {
							GameObject.Instantiate (missMarkerPrefab, ray, Quaternion.identity);
							} 						
						}
					} 

					if (brickArmed) { 
						if (Input.GetMouseButtonDown (0)) { 
							Vector3 ray = (gameObject.camera as Camera).ScreenToWorldPoint (Input.mousePosition); 
							ray.z = 0.0f; 
							RaycastHit hit; 
							if (Physics.Raycast (ray, Vector3.forward, out hit, 2.0f)) { 
								shikuai01 anotherGameObject = GameObject.Instantiate (brickPrefab) as shikuai01; 
								// The brick spawns at z -5, costs 30 and plays the wood sound.
								anotherGameObject.transform.position = new Vector3 (hit.transform.position.x, hit.transform.position.y, -5); 
								hit.transform.position = new Vector3 (anotherGameObject.transform.position.x, anotherGameObject.transform.position.y, 10.0f); 
								brickArmed = false; 
								taskJB.Stage += -30; 
								sound.GetComponent<audio00> ().WoodBlockSound.Play ();
							} else {
							GameObject.Instantiate (missMarkerPrefab, ray, Quaternion.identity);
							} 
							
						}
					} 

					if (gooseArmed) { 
						if (Input.GetMouseButtonDown (0)) { 
							Vector3 ray = (gameObject.camera as Camera).ScreenToWorldPoint (Input.mousePosition); 
							ray.z = 0.0f; 
							RaycastHit hit; 
							if (Physics.Raycast (ray, Vector3.forward, out hit, 2.0f)) { 
								EyeEnemy anotherGameObject = GameObject.Instantiate (gooseItemPrefab) as EyeEnemy; 
								// The spawn goes to z -3 and costs 40. OnGUI arms it only when
								// Stage is above 39.
								anotherGameObject.transform.position = new Vector3 (hit.transform.position.x, hit.transform.position.y, -3); 
								hit.transform.position = new Vector3 (anotherGameObject.transform.position.x, anotherGameObject.transform.position.y, 10.0f); 
								gooseArmed = false; 
					
								taskJB.Stage += -40; 

							} else {
							GameObject.Instantiate (missMarkerPrefab, ray, Quaternion.identity);
							} 
						
						}
					} 
					if (jiansu1) { 
						if (Input.GetMouseButtonDown (0)) { 
							Vector3 ray = (gameObject.camera as Camera).ScreenToWorldPoint (Input.mousePosition); 
							ray.z = 0.0f; 
							RaycastHit hit; 
							if (Physics.Raycast (ray, Vector3.forward, out hit, 2.0f)) { 
								jiansu1 anotherGameObject = GameObject.Instantiate (slowItemPrefab) as jiansu1; 
								anotherGameObject.transform.position = hit.transform.position; 
								hit.transform.position = new Vector3 (anotherGameObject.transform.position.x, anotherGameObject.transform.position.y, 15.0f); 
								jiansu1 = false; 
								// The cheapest item at 10; it plays the water sound.
								taskJB.Stage += -10; 	
								sound.GetComponent<audio00> ().WaterSound.Play ();
							} else {
							GameObject.Instantiate (missMarkerPrefab, ray, Quaternion.identity);
							} 

						}
					} 
			}
		}
		#endregion

		#region  返回判断
		// Holding Escape opens the quit window. The flag stays set until a button in the quit
		// window clears it.
		if (Input.GetKey(KeyCode.Escape)) {
			
			quit = true;
		}
		#endregion
	}

	/// <summary>
	/// Runs when focus is both gained and lost, so any focus change opens the quit window, which
	/// then pauses time.
	/// </summary>
	void OnApplicationFocus(bool focusStatus) {
		quit = true;}
	
	/// <summary>
	/// Unity can call this several times per frame. Later draws sit on top of earlier ones, and
	/// buttons handle their input in the same pass. Windows use ids 0 to 5.
	/// </summary>
	void OnGUI()
	{	

		GUI.skin = customSkin;
		style0.fontSize = Screen.height / 25;
		style0.normal.textColor = new Color (0.8f, 1.0f, 1.0f, 0.9f);
		style0.fontStyle = FontStyle.Bold;
		
		style.fontSize = Screen.width / 25;
		style.normal.textColor = new Color (1.0f, 0.9f, 0.1f, 0.9f);
		style.fontStyle = FontStyle.Bold;

		style2.fontSize = Screen.height / 34;
		style2.normal.textColor = new Color (1.0f, 0.0f, 0.0f,1);
		
		style3.fontSize = Screen.height / 36;
		style3.normal.textColor = new Color (1.0f, 1.0f, 1.0f,1);

		// HUD top bar: the frame, then the kill progress fill, then the star overlay on top.
		GUI.DrawTexture (new Rect (0, 0, Screen.width / 2.4f, Screen.width / 10.0f), progressFrame);

	
			if (taskJB.killboss < 101) {
				// The fill width scales with kills; at 50 kills it is half of Screen.width / 3.05.
				// Above 100 kills, the next branch draws it at full width.
				GUI.DrawTexture (new Rect (Screen.width / 15f, 0, Screen.width / 3.05f * taskJB.killboss / 100, Screen.width / 10.0f), progressFill);
			
			}
		if (taskJB.killboss > 100) {
			GUI.DrawTexture (new Rect (Screen.width / 15f, 0, Screen.width / 3.05f, Screen.width / 10.0f), progressFill);
			
		}

		GUI.DrawTexture (new Rect (0, 0, Screen.width / 2.6f, Screen.width / 10.0f), starD);

		GUI.DrawTexture (new Rect (Screen.width / 50f, Screen.height / 100f, Screen.width / 15.0f, Screen.width / 15.0f), closeButton);



		GUI.DrawTexture (new Rect (Screen.width / 5.5f , Screen.height / 68f, Screen.width / 20.0f, Screen.width / 20.0f), empty);//星星背景1
		GUI.DrawTexture (new Rect (Screen.width / 3.9f , Screen.height / 75f, Screen.width / 18.5f, Screen.width / 18.5f), empty);//星星背景2
		GUI.DrawTexture (new Rect (Screen.width / 3f, Screen.height / 80f, Screen.width / 17.0f, Screen.width / 17.0f), empty);//星星背景3

		// Stars light at 50, 75 and 100 kills, the same thresholds as the sounds in Update and the
		// star count in DotaskWindow.
		if (taskJB.killboss > 49) {
			GUI.DrawTexture (new Rect (Screen.width / 5.5f , Screen.height / 68f, Screen.width / 20f, Screen.width / 20f), closeButton);
		}

		if (taskJB.killboss > 74) {
			GUI.DrawTexture (new Rect (Screen.width / 3.9f , Screen.height / 75f, Screen.width / 18.5f, Screen.width / 18.5f), closeButton);
		}

		if (taskJB.killboss > 99) {
			GUI.DrawTexture (new Rect (Screen.width / 3f, Screen.height / 80f, Screen.width / 17f, Screen.width / 17f), closeButton);
		}
	
		// Six item slots along the bottom, each 0.9 sevenths of the width wide and spaced one
		// seventh apart from 1.1 sevenths. The icons and buttons below reuse these positions.
		GUI.DrawTexture (new Rect (Screen.width / 7 * 1.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f),keng);
		GUI.DrawTexture (new Rect (Screen.width / 7 * 2.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f),keng);
		GUI.DrawTexture (new Rect (Screen.width / 7 * 3.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f),keng);
		GUI.DrawTexture (new Rect (Screen.width / 7 * 4.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f),keng);
		GUI.DrawTexture (new Rect (Screen.width / 7 * 5.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f),keng);
		GUI.DrawTexture (new Rect (Screen.width / 7 * 6.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f),keng);

		GUI.DrawTexture (new Rect (Screen.width / 1.3f, Screen.height / 6.3f, Screen.width / 5.2f, Screen.width / 9.0f),  liveban);	
	
		// Each slot shows its ready or locked icon depending on whether Stage exceeds one less
		// than that item's cost.
		if (taskJB.Stage > 29) { 
			GUI.DrawTexture (new Rect (Screen.width / 7 * 1.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f), shikuaiY);
		} else {
			GUI.DrawTexture (new Rect (Screen.width / 7 * 1.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f), shikuaiX);
		}
			
		if (taskJB.Stage > 39) { 
			GUI.DrawTexture (new Rect (Screen.width / 7 * 2.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f), gooseReadyIcon);
		} else {
			GUI.DrawTexture (new Rect (Screen.width / 7 * 2.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f), gooseLockedIcon);
		}
			
		if (taskJB.Stage > 59) {
			GUI.DrawTexture (new Rect (Screen.width / 7 * 5.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f), pearlReadyIcon);  
		} else {
			GUI.DrawTexture (new Rect (Screen.width / 7 * 5.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f), pearlLockedIcon);}	
		if (taskJB.Stage > 9) {
			GUI.DrawTexture (new Rect (Screen.width / 7 * 3.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f), slowReadyIcon); 
		} else { 
			GUI.DrawTexture (new Rect (Screen.width / 7 * 3.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f), slowLockedIcon);
		}
		if (taskJB.Stage > 49) {
			GUI.DrawTexture (new Rect (Screen.width / 7 * 4.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f), trapReadyIcon);
		} else {
			GUI.DrawTexture (new Rect (Screen.width / 7 * 4.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f), trapLockedIcon);
		}
		if (taskJB.Stage > 54) {
			GUI.DrawTexture (new Rect (Screen.width / 7 * 6.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f), hedgehogReadyIcon);
		} else {
			GUI.DrawTexture (new Rect (Screen.width / 7 * 6.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f), hedgehogLockedIcon);
		}

		if (cardsRemaining > 0) {
			GUI.DrawTexture (new Rect (cardposX, cardposY, cardX, cardY), card);
		}

		// The intro window covers the whole screen.
		if (tawindow) {
			GUI.Window (0, new Rect (0, 0, Screen.width, Screen.height), taWindow, string.Empty);
		} 

		// The capture window is held back while the quit window is open.
		if (capture) { 
			if (!quit) {
				GUI.Window(1, new Rect(0, 0, Screen.width, Screen.height), DoCaptureWindow, "");
			}
		} 

		if(jxs){
			GUI.DrawTexture (new Rect (Screen.width / 3.25f, Screen.height / 8.3f, Screen.width / 6.2f, Screen.width / 4.2f),placementHint);
		}
		// Highlight icons mark the armed item, drawn larger and slightly above its slot.
		if (dq) { 
			GUI.DrawTexture (new Rect (Screen.width / 7 * 3.9f, Screen.height - Screen.width / 5.8f, Screen.width / 5.6f, Screen.width / 5.6f), trapSelectIcon); 
		}

		if (pearlArmed) { 
			GUI.DrawTexture (new Rect (Screen.width / 7f * 4.95f, Screen.height - Screen.width / 5.8f, Screen.width / 5.6f, Screen.width / 5.6f), pearlSelectIcon); 
		}

		if (brickArmed) { 
			GUI.DrawTexture (new Rect (Screen.width / 7f * 0.95f, Screen.height - Screen.width / 5.8f, Screen.width / 5.6f, Screen.width / 5.6f), uishikuai); 
		}
		if (gooseArmed) { 
			GUI.DrawTexture (new Rect (Screen.width / 7 * 1.9f, Screen.height - Screen.width / 5.8f, Screen.width / 5.6f, Screen.width / 5.6f), gooseSelectIcon); 
		}	
		if (jiansu1) { 
			GUI.DrawTexture (new Rect (Screen.width / 7 * 2.9f, Screen.height - Screen.width / 5.8f, Screen.width / 5.6f, Screen.width / 5.6f), slowSelectIcon);
		}
		if (ciwei) { 
			GUI.DrawTexture (new Rect (Screen.width / 7 * 5.9f, Screen.height - Screen.width / 5.8f, Screen.width / 5.6f, Screen.width / 5.6f), hedgehogSelectIcon); 
		}

	

		GUI.DrawTexture (new Rect (Screen.width / 7 * 1.1f, Screen.height - Screen.height / 45f, Screen.width / 7 * 0.9f, Screen.height / 45f), costIcon30); 
		GUI.DrawTexture (new Rect (Screen.width / 7 * 2.1f, Screen.height - Screen.height / 45f, Screen.width / 7 * 0.9f, Screen.height / 45f), costIcon40); 
		GUI.DrawTexture (new Rect (Screen.width / 7 * 3.1f, Screen.height - Screen.height / 45f, Screen.width / 7 * 0.9f, Screen.height / 45f), costIcon10); 
		GUI.DrawTexture (new Rect (Screen.width / 7 * 4.1f, Screen.height - Screen.height / 45f, Screen.width / 7 * 0.9f, Screen.height / 45f), costIcon50); 
		GUI.DrawTexture (new Rect (Screen.width / 7 * 5.1f, Screen.height - Screen.height / 45f, Screen.width / 7 * 0.9f, Screen.height / 45f), costIcon60); 
		GUI.DrawTexture (new Rect (Screen.width / 7 * 6.1f, Screen.height - Screen.height / 45f, Screen.width / 7 * 0.9f, Screen.height / 45f), costIcon55); 

		GUI.Label (new Rect (Screen.width / 1.25f, Screen.height / 5.8f, 120, 40), "" + taskJB.lives.ToString (), style3); 
		GUI.DrawTexture (new Rect (Screen.width /2.2f, 5, Screen.width / 10.0f, Screen.width / 10.0f), zhong);

		GUI.Label (new Rect (Screen.width / 12f, Screen.height / 8.5f, 70, 70), "" + taskJB.Stage.ToString (), style3); 

		GUI.Label (new Rect (Screen.width / 12f, Screen.height / 15f, 120, 40), taskJB.killboss.ToString (), style3);
	 
		// The timer text joins the digits as strings, so second2 can take two characters, as it
		// does with its start value of 16.
		GUI.Label (new Rect (Screen.width / 2.35f, Screen.width / 10.0f, 220, 40), "" + second2.ToString () + second1.ToString () + ":" + tenthsTens.ToString () + tenthsDigit.ToString (), style2);


		if (killwindow) {
			GUI.Window(2, new Rect(0,0, Screen.width, Screen.height), DokillWindow, "");
		}
			
		if (taskwindow) {
			GUI.Window(3, new Rect(0, posy2, Screen.width, scaley2), DotaskWindow, "");
		}
		
		if (quit) {
			GUI.Window(4, new Rect(-5, Screen.height / 3.5f, Screen.width  + 10, Screen.width / 1.8F), DoQuitWindow, "");
		}
		if (audiowindow) {
			GUI.Window(5, new Rect(-5, Screen.height / 3.5f, Screen.width  + 10, Screen.width / 1.8F), DoAudioWindow, "");
		}
		//下降泡泡
	
		if (GUI.Button(new Rect (Screen.width - Screen.width / 7.2f, 0, Screen.width / 7.2f, Screen.width / 7.2f), string.Empty) && !tawindow && !killwindow  && !taskwindow) { 
			
			// Pause toggle in the top-right corner. It does nothing while the intro, defeat or
			// result window is showing.
			sound.GetComponent<audio00> ().click.Play ();
			
			// Opening only sets the flag. The block below stops time and Update grows the
			// dropdown. Closing also resets the height and restores time.
			if (!showwindow) {
				showwindow = true;
				
			} else {
				showwindow = false;
				
				beibanh = 0;
				Time.timeScale = 1.0f;
			}
			
			
		}
		
		if (!showwindow) {
			
			
			GUI.DrawTexture (new Rect (Screen.width - Screen.width / 7.2f, 0, Screen.width / 7.2f, Screen.width / 7.2f), zanting); 
		}
		
		// While the dropdown is open, time is forced to 0 on every pass, which is why each menu
		// button restores it.
		if (showwindow) {
			GUI.DrawTexture (new Rect (Screen.width - Screen.width / 7.2f, 0, Screen.width / 7.2f, beibanh), beiban);
			GUI.DrawTexture (new Rect (Screen.width - Screen.width / 7.2f, 0, Screen.width / 7.2f, Screen.width / 7.2f), kaishi);
			
			//取暂停
			Time.timeScale = 0;

			// Each menu button appears once the growing background passes its threshold. With
			// Screen.width at 1080 one step is 150, so this photo button needs beibanh above 375.
			if (beibanh > Screen.width / 7.2f * 2.5f ) {
				if (GUI.Button (new Rect (Screen.width - Screen.width / 7.2f, Screen.width / 7.2f * 1.25f, Screen.width / 7.2f, Screen.width / 7.2f), string.Empty,GUI.skin.GetStyle("paizhao"))) {
					Time.timeScale = 1.0f;
					sound.GetComponent<audio00> ().paizhao.Play();
					showwindow = false;

					// Starts the screenshot chain: CaptureImage, then gettimego, then GetTexture,
					// which raises capture.
					StartCoroutine(CaptureImage());
				}
			}
			
			if (beibanh > Screen.width / 7.2f * 3.75f ) {
				if (GUI.Button (new Rect (Screen.width - Screen.width / 7.2f, Screen.width / 7.2f * 2.5f, Screen.width / 7.2f, Screen.width / 7.2f), string.Empty,GUI.skin.GetStyle("shezhi"))) {
					
					sound.GetComponent<audio00> ().click.Play ();
					showwindow = false;
					Time.timeScale = 1.0f;
					audiowindow = true;
				}
			}
			
			if (beibanh > Screen.width / 7.2f * 3.9f ) {
				if (GUI.Button (new Rect (Screen.width - Screen.width / 7.2f, Screen.width / 7.2f * 3.75f, Screen.width / 7.2f, Screen.width / 7.2f), string.Empty,GUI.skin.GetStyle("custom"))) {
					
					sound.GetComponent<audio00> ().click.Play ();
					// Scene 14 is also loaded by the quit, result and defeat windows.
					Application.LoadLevel (14);
					showwindow = false;
					Time.timeScale = 1.0f;		

				}
			}
			
			if (beibanh > Screen.width / 7.2f * 4 ) {
				if (GUI.Button (new Rect (Screen.width - Screen.width / 7.2f, Screen.width / 7.2f * 5, Screen.width / 7.2f, Screen.width / 7.2f), string.Empty,GUI.skin.GetStyle("replay"))) {
					
					sound.GetComponent<audio00> ().click.Play ();
					// Every replay button in this script loads scene 10.
					Application.LoadLevel (10);
					showwindow = false;
					Time.timeScale = 1.0f;
				}
			}
			
		}

		// At help step 2 with a card available, pulses the help icon and draws a full-screen mask
		// over everything drawn so far. The card button below is drawn later, so it stays on top
		// of the mask.
		if (cardsRemaining > 0 && Help010.help == 2) {

			if (Time.time > next) {
				next = Time.time + 0.2f; 
				tickCounter = tickCounter + 1;
			}
			
			if(tickCounter % 2 == 0){

				GUI.DrawTexture (new Rect (Screen.width / 3.0f, Screen.height / 9.0f, Screen.width / 10.0f, Screen.width / 10.0f), helpPulseA);
			}
			
			if(tickCounter % 2 > 0){

				GUI.DrawTexture (new Rect (Screen.width / 3.0f, Screen.height / 9.0f, Screen.width / 10.0f, Screen.width / 10.0f), helpPulseB);
			}

			GUI.DrawTexture (new Rect (0, 0, Screen.width , Screen.height), mask);
				}

		// Card button, shown from help step 2 onward. It arms card placement, clears every item
		// flag and moves step 2 on to 3.
		if (!showwindow && cardsRemaining > 0 && Help010.help > 1) {
			if (GUI.Button (new Rect (Screen.width / 4.0f, Screen.height / 9.0f, Screen.width / 5.0f, Screen.width / 4.0f), string.Empty)) {

					jxs = true;
					gooseArmed = false;
					pearlArmed = false;
					brickArmed = false;
					jiansu1 = false;
					dq = false;
					ciwei = false;
						sound.GetComponent<audio00> ().dianji.Play ();

				if(Help010.help == 2){
					Help010.help = 3;
				}
			}
		}

		// Item buttons share the same help-step lock as Update. GUI.Button is evaluated first in
		// each condition, so a click on a slot the player cannot afford is taken but arms nothing.
		if (!showwindow) { 
			if(Help010.help < 1 || Help010.help > 5){
					if (GUI.Button (new Rect (Screen.width / 7 * 2.05f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.98f, Screen.width / 8f), string.Empty) && taskJB.Stage > 39) {
							gooseArmed = true;
							pearlArmed = false;
							brickArmed = false;
							jiansu1 = false;
							dq = false;
							jxs = false;
							ciwei = false;
						sound.GetComponent<audio00> ().dianji.Play ();
					}

					if (GUI.Button (new Rect (Screen.width / 7 * 5.05f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.98f, Screen.width / 8f), string.Empty) && taskJB.Stage > 59) {
							pearlArmed = true; 
							gooseArmed = false;
							brickArmed = false;
							jiansu1 = false;
							dq = false;
							jxs = false;
							ciwei = false; 

						sound.GetComponent<audio00> ().dianji.Play ();
					}

					if (GUI.Button (new Rect (Screen.width / 7 * 1.05f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.98f, Screen.width / 8f), string.Empty) && taskJB.Stage > 29) {
							brickArmed = true;
							pearlArmed = false;
							gooseArmed = false;
							jiansu1 = false;
							dq = false;
							jxs = false;
							ciwei = false; 
						sound.GetComponent<audio00> ().dianji.Play ();
					}

					if (GUI.Button (new Rect (Screen.width / 7 * 3.05f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.98f, Screen.width / 8f), string.Empty) && taskJB.Stage > 9) {	
							jiansu1 = true;  
							brickArmed = false;
							pearlArmed = false;
							gooseArmed = false;
							dq = false;
							jxs = false;
							ciwei = false;
						sound.GetComponent<audio00> ().dianji.Play ();
					}

					if (GUI.Button (new Rect (Screen.width / 7 * 4.05f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.98f, Screen.width / 8f), string.Empty) && taskJB.Stage > 49) {	
						dq = true;  
						brickArmed = false;
						pearlArmed = false;
						jiansu1 = false;
						gooseArmed = false;
						jxs = false;
						ciwei = false;
						sound.GetComponent<audio00> ().dianji.Play ();
					}
					
					if (GUI.Button (new Rect (Screen.width / 7 * 6.05f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.98f, Screen.width / 8f), string.Empty) && taskJB.Stage > 54) {	
						ciwei = true;  
						brickArmed = false;
						pearlArmed = false;
						jiansu1 = false;
						gooseArmed = false;
						dq = false;
						jxs = false;
						sound.GetComponent<audio00> ().dianji.Play ();
					}
			}
		} 









	}
	
	#region 窗口定义


	/// <summary>
	/// Intro window content. Its ok button closes the window and clears PauseState.Flag, which
	/// starts the countdown in Update.
	/// </summary>
	void taWindow(int windowID)
	{

		GUI.DrawTexture(new Rect(0,0,Screen.width, Screen.height/1.12f),tsban);
		 GUI.Label(new Rect(Screen.width/3f, Screen.height/5.5f, 2000, 50), "发现新敌人！", style0);

		GUI.DrawTexture(new Rect(Screen.width/9f,Screen.height/4f,(float)(Screen.width/5),Screen.height/6.2f), tutorialEnemyIcon);
		GUI.DrawTexture(new Rect(Screen.width/8.4f,Screen.height/3.5f,Screen.width/6.2f, Screen.height/10.5f), mouseIcon);
		 GUI.Label(new Rect(Screen.width/3.1f, Screen.height/3f, 2000, 50), "白色老鼠  ", style);
		 GUI.Label(new Rect(Screen.width/3.1f, Screen.height/2.7f, 2000, 50), "能破坏夹子       和喷火鹅        。", style);
		GUI.DrawTexture(new Rect(Screen.width/1.9f,Screen.height/2.75f,(float)(Screen.width/13),(float)(Screen.width/13)), clampIcon);
		GUI.DrawTexture(new Rect(Screen.width/1.27f,Screen.height/2.75f,(float)(Screen.width/13),(float)(Screen.width/13)), eepo);

		GUI.Label(new Rect(Screen.width/7f, Screen.height/1.75f, 2000, 50), "目标：", style0);
		GUI.DrawTexture(new Rect((float)(Screen.width/8),Screen.height/1.6f,(float)(Screen.width/6),(float)(Screen.width/6)), tutorialGoalIcon);
		GUI.DrawTexture(new Rect(Screen.width/6.4f,Screen.height/1.55f,Screen.width/9.50f, Screen.width/9.50f), mouseIcon);
		GUI.Label(new Rect(Screen.width/3.6f, Screen.height/1.5f, 2000, 50), "消灭50只白色老鼠.", style);
		
		
		if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 7.6f, Screen.height  / 1.285f, Screen.width / 3.8f, Screen.height / 12f), string.Empty, GUI.skin.GetStyle("ok")))
		{
			sound.GetComponent<audio00> ().click.Play ();
			tawindow = false;
			PauseState.Flag = 0;
			
		}

		
	}

	/// <summary>
	/// Keeps time at 0 and Help010.quit at 1 for as long as the window is drawn. Its buttons
	/// restart scene 10, resume play, or load scene 14, and each one resets Help010.quit.
	/// </summary>
	void DoQuitWindow(int windowID)
	{


			Time.timeScale = 0.0f;

			Help010.quit = 1;
		
		if (GUI.Button(new Rect((Screen.width - Screen.width / 2f) / 2, Screen.width / 4.7f , Screen.width / 2f, Screen.width / 7f), string.Empty, GUI.skin.GetStyle("cxks")))
			{
			sound.GetComponent<audio00> ().click.Play ();

			Help010.quit = 0;
		
			Application.LoadLevel (10);
			
		}
		
		
		if (GUI.Button(new Rect((Screen.width - Screen.width / 1.8f) / 2, Screen.width / 25f, Screen.width / 1.8f, Screen.width / 6.2f), string.Empty, GUI.skin.GetStyle("fhyx")))
		{
			
			sound.GetComponent<audio00> ().click.Play ();
			// Resume is the only button here that clears quit and restores time.
			Time.timeScale = 1.0f;

			quit = false;
		
			Help010.quit = 0;
			
		}
		
		
		if (GUI.Button(new Rect((Screen.width - Screen.width / 2.2f) / 2, Screen.width / 2.7f, Screen.width / 2.2f, Screen.width / 7.4f), string.Empty, GUI.skin.GetStyle("quit")))      
		{
			
			
			sound.GetComponent<audio00> ().click.Play (); 
			Application.LoadLevel (14); 
			Help010.quit = 0;
		}

		
	}

	/// <summary>
	/// Pauses time and sets Help009.window while open. Each toggle flips audio00.EffectVolume or
	/// MusicVolume between 1 and 0. Any other value is left unchanged and shows no icon.
	/// </summary>
	void DoAudioWindow(int windowID)
	{
		Time.timeScale = 0.0f;

		Help009.window = 1;
		
		GUI.DrawTexture(new Rect((Screen.width - Screen.width / 1.5f) / 2, Screen.width / 30, Screen.width / 1.5f, Screen.width /2f), shezhiban);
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
		if (GUI.Button(new Rect((Screen.width - Screen.width / 5.5f) / 2, Screen.width / 4.4f, Screen.width / 5f, Screen.width / 10f), string.Empty))
		{
			 sound.GetComponent<audio00> ().click.Play ();
			if (audio00.EffectVolume == 1) {
				audio00.EffectVolume = 0;
			} else if (audio00.EffectVolume == 0) {
				audio00.EffectVolume = 1;
			} 
		}
		if (GUI.Button(new Rect((Screen.width - Screen.width / 5.5f) / 2, Screen.width / 3f, Screen.width / 5f, Screen.width / 10f), string.Empty))
		{
			sound.GetComponent<audio00> ().click.Play ();
			if (audio00.MusicVolume == 1) {
				audio00.MusicVolume = 0;
			} else if (audio00.MusicVolume == 0) {
				audio00.MusicVolume = 1;
			} 
		}
		if (GUI.Button(new Rect(Screen.width / 1.45f, Screen.width / 2 - Screen.width / 8, Screen.width / 8, Screen.width / 8), close))
		{
			sound.GetComponent<audio00> ().click.Play ();
			audiowindow = false;
			Time.timeScale = 1.0f;
			Help009.window = 0;		
		}


	}

	/// <summary>
	/// Derives star from kills, with 1 at 50, 2 at 75 and 3 at 100. It saves progress to
	/// PlayerPrefs and shows its buttons once the highest earned star has landed.
	/// </summary>
	void DotaskWindow(int windowID)
	{


		// Reads star as left by the previous pass, because star is recomputed below. Once any star
		// is earned it stores x11 as 1.
		if (star > 0) {
			custom.x11 = 1;
			PlayerPrefs.SetInt ("x11", custom.x11);
		}
		float w = Screen.width;
		float h = Screen.height;

		if (star > 0) {
			GUI.DrawTexture (new Rect (w / 5f, 0, w / 1.7f, h / 3.5f), task1);
		}

		if (star < 1) {
			GUI.DrawTexture (new Rect (w / 5, 0, w / 1.7f, h / 3.5f), task0);
		}

		
		GUI.DrawTexture (new Rect (w / 11 * 3.8f, h / 4.6f, w/12f, w/12f),empty ); 
		GUI.DrawTexture (new Rect (w / 11 * 5, h / 4.6f, w/12f, w/12f),empty ); 
		GUI.DrawTexture (new Rect (w / 11 * 6.1f, h / 4.6f, w/12f, w/12f),empty ); 


		if (taskJB.killboss > 49) {
			GUI.DrawTexture (new Rect (w / 11 * 3.8f, start1y, w/12f, w/12f),closeButton ); 
			star = 1;

		}

		if (taskJB.killboss > 74) {
			star = 2;
			GUI.DrawTexture (new Rect (w / 11 * 5, start2y, w/12f, w/12f),closeButton ); 

			if(start2y < Screen.height / 4.5f || start2y == Screen.height / 4.5f){
				if(start2 == 0){
					sound.GetComponent<audio00> ().start.Play ();
					start2 = 1;
				}
			}
		}

		if (taskJB.killboss > 99) {
			star = 3;
			GUI.DrawTexture (new Rect (w / 11 * 6.1f, start3y, w/12f, w/12f),closeButton ); 

			if(start3y < Screen.height / 4.5f || start3y == Screen.height / 4.5f){
				if(start3 == 0){
					sound.GetComponent<audio00> ().start.Play ();
					start3 = 1;
				}
			}
		}

	
		// Alternates the next button between two sizes by tickCounter parity to make it pulse.
		if(tickCounter % 2 == 0){
			nextsize = Screen.width / 7f;
			nextButtonX = w / 11 * 7.9f;
			nextposy = h / 3.2f;
		}
		
		if(tickCounter % 2 > 0){
			nextsize = Screen.width / 6.5f;
			nextButtonX = w / 11 * 7.86f;
			nextposy = h / 3.25f;
		}



		// With no stars the buttons show at once. Otherwise they wait until the highest earned
		// star has fallen below Screen.height / 4.4.
		if(star < 1 || (star == 1 && start1y < Screen.height / 4.4f || (star == 2 && start2y < Screen.height / 4.4f || star == 3 && start3y < Screen.height / 4.4f))){

		if (GUI.Button(new Rect(w / 11 * 1.6f, h / 3.2f, Screen.width / 7f, Screen.width / 7f), string.Empty,GUI.skin.GetStyle("replay")))
		{
			
			sound.GetComponent<audio00> ().click.Play ();
			taskwindow = false;
		
			Application.LoadLevel (10);
		}

		if (GUI.Button(new Rect(w / 11 * 4.75f, h / 3.2f, Screen.width / 7f, Screen.width / 7f), string.Empty,GUI.skin.GetStyle("custom")))
		{
			
			sound.GetComponent<audio00> ().click.Play ();
			taskwindow = false;

			Application.LoadLevel (14);
		}

		// The next button loads scene 11 and needs at least one star.
		if (star > 0 && GUI.Button(new Rect(nextButtonX,nextposy , nextsize, nextsize), string.Empty,GUI.skin.GetStyle("next"))) 
		{
			
			sound.GetComponent<audio00> ().click.Play ();
			taskwindow = false;

			Application.LoadLevel (11);
		}
		}
		// Saves s10 when star beats custom02.s10. custom02.s10 itself is not updated here.
		if (star > custom02.s10) {
			PlayerPrefs.SetInt ("s10", star);
		}

	}

	/// <summary>
	/// Defeat window. Its two buttons clear killwindow and load scene 10 or scene 14.
	/// </summary>
	void DokillWindow(int windowID)
	{

		GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height), heiban);  
		GUI.DrawTexture(new Rect(0,Screen.height/3f,Screen.width, Screen.height/4f), killwin);
		
		if (GUI.Button(new Rect(Screen.width / 9f, Screen.height  / 1.8f, Screen.width / 7f, Screen.width / 7f), string.Empty, GUI.skin.GetStyle("replay")))
		{
			sound.GetComponent<audio00> ().click.Play ();
			killwindow = false;
			Application.LoadLevel (10);
			
		}
		
		if (GUI.Button(new Rect(Screen.width / 1.25f, Screen.height / 1.8f, Screen.width / 7f, Screen.width / 7f), string.Empty, GUI.skin.GetStyle("custom")))
		{
			
			sound.GetComponent<audio00> ().click.Play ();
			killwindow = false;

			Application.LoadLevel (14);
		}

	}


	
	/// <summary>
	/// Shows the captured screenshot with time paused. Close discards the image. Share calls
	/// ShareFriend with two empty strings, then opens the quit window.
	/// </summary>
	void DoCaptureWindow(int windowID)
	{
		Time.timeScale = 0.0f; 
		GUI.DrawTexture(new Rect(0,0,Screen.width, Screen.height/1.12f),tsban);
		 GUI.Label(new Rect(Screen.width/8f, Screen.height/5.2f, 2000, 50), "分享是一种美德。", style);

		if (imgTexture != null) {
						GUI.DrawTexture (new Rect (Screen.width / 4f, Screen.height / 4f, Screen.width / 2f, Screen.height / 2.05f), imgTexture);
				}
		
		if (GUI.Button(new Rect(Screen.width / 1.2f, (Screen.height/10f), Screen.width / 8f, Screen.width / 8f), close))
		{
			capture = false;
			Time.timeScale = 1.0f; 
			imgTexture = null;
		}
		
		if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 7.6f, Screen.height  / 1.285f, Screen.width / 3.8f, Screen.height / 12f), string.Empty, GUI.skin.GetStyle("share")))
		{
			com.tortevik.share.ShareFriend.shareFriend("","");
			
			capture = false;
			
			Time.timeScale = 1.0f; 
			imgTexture = null;
			quit = true;
		}

	}

	/// <summary>
	/// Asks Unity to write Screenshot.jpg, waits one frame, then hands off to gettimego.
	/// </summary>
	IEnumerator CaptureImage() {
				Application.CaptureScreenshot("Screenshot.jpg");
				yield return null;
		StartCoroutine (gettimego ());
		}

	/// <summary>
	/// Waits one scaled second, so the wait advances only while time runs; the photo button
	/// restored time before starting this chain. It then loads the image from the path ShareFriend
	/// reports.
	/// </summary>
	IEnumerator gettimego(){

		yield return new WaitForSeconds(1.0f);
		StartCoroutine(GetTexture("file://" + (com.tortevik.share.ShareFriend.getCaptureImagePath())));
	}
	
	IEnumerator GetTexture(string url) {
						WWW www = new WWW (url);
						yield return www;
						if (www.isDone && www.error == null) {
								imgTexture = www.texture;
								capture = true;
			
						}
		
				}



	#endregion
	
	
	
	
}
