/*
 * Runs one tutorial level's HUD and flow: a 35-second countdown, a kill-progress bar with star
 * marks at 30, 45 and 60 kills, three item slots paid for out of taskJB.Stage, and the modal
 * windows for the intro, pause menu, settings, quit, game over, results and screenshot sharing.
 * Update moves the countdown, the slide-in animations and the click-to-place logic forward. OnGUI
 * draws everything and turns button presses into flag changes that Update reads on later frames.
 * Private bool flags choose which window is open. Time.timeScale goes to 0 while most modals are
 * up and back to 1 when they close. Tutorial steps are passed between this class and others
 * through the static Help002.help value.
 */
using UnityEngine;
using System.Collections;
using com.tortevik.share;

public class UIxinshou02 : MonoBehaviour
{
		/// <summary>
		/// Prefabs spawned by the click-to-place code in Update, one per item slot. MissEffect is
		/// spawned where a placement click hits nothing.
		/// </summary>
		public TutorialBearTrap ClipPrefab;
		public shikuai01 BlockPrefab;
		public eee01 GoosePrefab;
		public jiansu1 SlowPrefab;
		public GameObject MissEffect;
		/// <summary>
		/// Textures drawn by OnGUI and the window callbacks. Each is drawn only through
		/// GUI.DrawTexture or GUI.Button, so a missing assignment shows up as a blank slot rather
		/// than a change in game logic.
		/// </summary>
		public Texture closeButton;
		public Texture killwin;
		public Texture task1;
		public Texture task0;
		public Texture empty;
		public Texture ClipIcon;
		public Texture uishikuai;
		public Texture GooseIcon;
		public Texture zanting;
		public Texture kaishi;
		public Texture beiban;
		public Texture heiban;
		public Texture zhong;
		public Texture shezhiban;
		public Texture audioOFF;
		public Texture audioON;
		public Texture liveban;
		public Texture shikuaiY;
		public Texture shikuaiX;
		public Texture GooseReadyIcon;
		public Texture GooseLockedIcon;
		public Texture ClipReadyIcon;
		public Texture ClipLockedIcon;
		public Texture keng;
		public Texture ProgressBack;
		public Texture ProgressFill;
		public Texture starD;
		public Texture close;
		public Texture CostIcon20;
		public Texture CostIcon30;
		public Texture CostIcon40;
		public Texture ItemFrameA;
		public Texture ItemFrameB;
		public Texture ItemCardFrame;
		public Texture uigongshu;
		public Texture tsban;
		/// <summary>
		/// Static item counters shared with other scripts: Start sets skamount to 2, and jsamount
		/// drops by one on each slow-item placement.
		/// </summary>
		public static int skamount;
		public static int eeamount;
		public static int jsamount;
		
		/// <summary>
		/// Countdown digits shown as second2 second1 : HundredthsDigit TenthsDigit. Start sets them
		/// to 3, 5, 0, 0, so the label reads "35:00". Only TenthsDigit, second1 and second2 are
		/// counted down, so HundredthsDigit stays at 0.
		/// </summary>
		public static int TenthsDigit;
		public static int HundredthsDigit;
		public static int second1; 
		public static int second2;
		/// <summary>
		/// Seconds between countdown ticks. Ten ticks wrap TenthsDigit once and take one from
		/// second1, so the 35.0 starting value needs 350 ticks to reach zero.
		/// </summary>
		private float timeRate = 0.1f;
		private float nexttime;
		/// <summary>
		/// One-shot latches so the star sound plays only once as the kill count reaches 30, 45 and
		/// 60.
		/// </summary>
		private float st1;
		private float st2;
		private float st3;
		
		public Texture2D imgTexture; 
    /// <summary>
    /// Set by GetTexture once the screenshot texture has loaded. While it is true and no quit
    /// window is open, OnGUI shows the capture window.
    /// </summary>
    private bool capture = false; 
		public GUISkin customSkin;

		/// <summary>
		/// Window state flags. tawindow is the intro card, taskwindow the results panel, showwindow
		/// the pause sidebar and killwindow the game-over screen.
		/// </summary>
		private bool tawindow;
		private bool taskwindow;
		private bool showwindow;
		private bool killwindow;
	
		/// <summary>
		/// Placement modes picked by the item buttons in OnGUI. Each is cleared after one
		/// successful placement, so every purchase places one object.
		/// </summary>
		public bool  ClipPlacing;
		public bool  BlockPlacing;
		public bool GoosePlacing;
		public bool jiansu1;
		private bool quit;
		private bool audiowindow;
		/// <summary>
		/// posy/scaley and posy2/scaley2 hold the y position and height animated each frame for the
		/// intro and results windows. start1y..start3y are the falling y positions of the three
		/// result stars.
		/// </summary>
		public static int jzamount=0;
		public float posy;
		public float scaley;
		public float posy2;
		public float scaley2;
		public float start1y;
		public float start2y;
		public float start3y;
		public float caty;
		/// <summary>
		/// Stars earned this run (0 to 3). DotaskWindow recomputes it from taskJB.killamt and Start
		/// resets it. It is static, so other scripts can read the last value.
		/// </summary>
		public static int star; 
		/// <summary>
		/// Current height of the pause sidebar background. Update grows it while the sidebar is
		/// open, and the sidebar buttons appear only once it passes their thresholds.
		/// </summary>
		public float beibanh;
		/// <summary>
		/// One-shot latches for the landing sound of each result star.
		/// </summary>
		private float start1;
		private float start2;
		private float start3;
		/// <summary>
		/// Counter increased about every 0.25 s. Its parity switches two-frame blink animations,
		/// such as the tutorial goose slot and the pulsing Next button.
		/// </summary>
		public float Tick;
		public float next;
		/// <summary>
		/// Size and position of the Next button on the results panel, swapped by Tick parity so the
		/// button pulses.
		/// </summary>
		public float nextsize;
		public float NextButtonX;
		public float nextposy;
		
		GUIStyle style0=new GUIStyle ();
		GUIStyle style=new GUIStyle ();
		GUIStyle style2=new GUIStyle ();
		GUIStyle style3=new GUIStyle ();
		GameObject sound;


		// Use this for initialization
		void Start ()
		{
		 // Needs a scene object named "sound" with an audio00 component. Every sound in this class
		 // goes through it, so without it the first Play call fails.
		 sound=GameObject.Find("sound"); 
		 sound.GetComponent<audio00>().beijing.Play();
		
			// Window animations start in their collapsed, offset state and slide or grow toward
			// their targets in Update.
			posy =Screen.height / 2.7f;
			scaley =0;
			posy2 = Screen.height / 2.5f;
			scaley2 = 0;
			
			// Stars start low, at height/1.2, and fall toward height/4.5 once the results panel
			// opens.
			start1y =Screen.height / 1.2f;
			start2y =Screen.height / 1.2f;
			start3y =Screen.height / 1.2f;
			caty =Screen.height / 1.5f;
			star=0;
			// Resets run-wide counters. Stage is increased by 100 here, not assigned, so whatever
			// value taskJB.Stage already holds is kept and added to.
			shuamt.amount=0;
			
			taskJB.Stage+=100;
			skamount=2;
			TenthsDigit=0;
			HundredthsDigit=0;
			second1=5;
			second2=3;
			// Restores normal time, because the game-over and quit windows load a level while
			// Time.timeScale is still 0.
			Time.timeScale = 1;
			// The intro card opens first. The countdown gate in Update stays shut until its OK
			// button clears this flag.
			tawindow=true;
		}

		// Update is called once per frame
		void Update ()
		{

		
			
		// Each star threshold plays a sound the first frame killamt equals it. The st latch stops
		// repeats while killamt stays at that value.
		if(taskJB.killamt==30 && st1==0)
			{
				sound.GetComponent<audio00>().start.Play();
				st1=1;
			}
			if(taskJB.killamt==45 && st2==0)
			{
				sound.GetComponent<audio00>().start.Play();
				st2=1;
			}
			if(taskJB.killamt==60&& st3==0)
			{
				sound.GetComponent<audio00>().start.Play();
				st3=1;
			}
		
			// Advances the blink counter every quarter second of scaled time, so it stops while
			// Time.timeScale is 0.
			if(Time.time>next)
			{
			next= Time.time + 0.25f;
			Tick++;
			}
			
			// Grows the pause sidebar by 30 pixels per frame up to height/1.6. Update still runs
			// at timeScale 0, so the animation plays while the game is paused.
			if(showwindow && beibanh<Screen.height/1.6f)
			{
			beibanh=beibanh+30;
			}
			
if(tawindow==false &&taskwindow==false &&PauseState.Flag==0)
{
			if (Time.time > nexttime) 
				{
				nexttime = Time.time + timeRate;
   			 	// Borrow chain: TenthsDigit below 0 wraps to 9 and takes one from second1, and
   			 	// second1 below 0 wraps to 9 and takes one from second2. For example, 35:00
   			 	// becomes 34:09 on the first tick.
   			 	TenthsDigit = TenthsDigit + -1;
			 		}
			if (TenthsDigit < 0) 
					{
				  TenthsDigit = 9;
   					second1 = second1 + -1;
					}
			if (second1 < 0) 
					{
					second1 = 9;
   					second2 = second2 + -1;
						}
}
						
			// Time is up once all three counted digits are 0. This opens the results panel and
			// sets PauseState.Flag to 1, which also holds the countdown gate above shut.
			if (second2 < 1&&second1 < 1 &&  TenthsDigit < 1 ) 
					{
				  taskwindow=true;
				  PauseState.Flag=1;
				  
				 if(Time.time>next)
			{
			next= Time.time + 0.2f;
			Tick++;
			}
				}
				
							
			// No lives left shows the game-over window and freezes scaled time. Its buttons load a
			// new level, and Start then restores timeScale.
			if(taskJB.lives<1)
			{
			killwindow=true;
			Time.timeScale = 0;
			}
		
			// Intro card animation: posy slides up 20 px and scaley grows 40 px per frame until
			// they reach height/4.3 and height/3.8.
			if(tawindow)
			{
				if(posy > Screen.height / 4.3f)
				{
				posy=posy-20;
				}
				if(scaley < Screen.height / 3.8f)
				{
				scaley=scaley+40;
				}		
			}
			
				
			
		
			
			
			// Results panel animation: the panel rises and grows toward height/4 and height/2.4.
			// Each star then falls height/44 per frame, starting only after the previous star has
			// passed height/4.4, so they land one after another.
			if(taskwindow)
			{
				if(posy2 > Screen.height / 4f)
				{
				posy2=posy2-20;
				}
				if(scaley2 <Screen.height / 2.4f)
				{
				scaley2=scaley2+40;
				}
				if(start1y > Screen.height / 4.5f)
				{
				start1y=start1y-Screen.height / 44f;
				}
				if(start2y > Screen.height / 4.5f && start1y<Screen.height / 4.4f)
				{
				start2y=start2y-Screen.height / 44f;
				}
				if(start3y > Screen.height / 4.5f && start2y<Screen.height / 4.4f)
				{
				start3y=start3y-Screen.height / 44f;
				}
				
				// Once the first star has landed, the star and level-clear sounds play once,
				// latched by start1.
				if(start1y<Screen.height / 4.4f || start1y==Screen.height / 4.4f)
				{
				if(start1==0)
				{
				sound.GetComponent<audio00>().start.Play();
				sound.GetComponent<audio00>().guoguan.Play();
				start1=1;
				}
				}
				
			}	
			
			// Placement clicks are ignored while the pause sidebar, intro card, quit window or
			// settings window is open.
			if(showwindow==false && tawindow==false && quit==false && audiowindow==false)
			{
				if (ClipPlacing && Input.GetMouseButtonDown(0))
				{
				// Converts the click to world space and flattens it to z = 0. A 2-unit ray along
				// +z then picks the slot under the cursor.
				Vector3 screenPoint = camera.ScreenToWorldPoint(Input.mousePosition);
				screenPoint.z =0f;
				RaycastHit hit;
					if (Physics.Raycast(screenPoint, Vector3.forward, out hit, 2f)) {
						TutorialBearTrap jiazi = Instantiate (ClipPrefab) as TutorialBearTrap;
						// The trap takes the slot's position, and the slot is pushed to z = 10.
						// That is past the 2-unit ray's reach, so later rays from z = 0 no longer
						// hit it and a slot is not filled twice.
						jiazi.transform.position = hit.transform.position;
						hit.transform.position=new Vector3(jiazi.transform.position.x,jiazi.transform.position.y,10);
						// Pays the clip cost of 20. The button only enables this mode when Stage
						// is above 19, so the balance cannot go below zero this way.
						taskJB.Stage=taskJB.Stage+-20;
						ClipPlacing = false;
					} else {
						Instantiate (MissEffect, screenPoint, Quaternion.identity);
					}
				}
				
				if (BlockPlacing && Input.GetMouseButtonDown(0))
				{
				Vector3 screenPoint = camera.ScreenToWorldPoint(Input.mousePosition);
				screenPoint.z =0f;
				RaycastHit hit;
					if (Physics.Raycast(screenPoint, Vector3.forward, out hit, 2f)) {
						shikuai01 shikuai = Instantiate (BlockPrefab) as shikuai01;
						// The block sits at z = -5, in front of the slot, before the slot is
						// pushed back to z = 10 like the trap's slot.
						shikuai.transform.position = new Vector3(hit.transform.position.x,hit.transform.position.y,-5);
						hit.transform.position=new Vector3(shikuai.transform.position.x,shikuai.transform.position.y,10);
						
						BlockPlacing = false;
						taskJB.Stage=taskJB.Stage+-30;
						sound.GetComponent<audio00>().WoodBlockSound.Play();
					} else {
						Instantiate (MissEffect, screenPoint, Quaternion.identity);
					}
				}
				
				
				// Tutorial step 4 placement: does the same as the general goose branch below, and
				// also moves Help002.help on to 5. Clearing GoosePlacing here stops the general
				// branch from placing a second goose on the same click.
				if (GoosePlacing && Help002.help==4 && Input.GetMouseButtonDown(0))
				{
				Vector3 screenPoint = camera.ScreenToWorldPoint(Input.mousePosition);
				screenPoint.z =0f;
				RaycastHit hit;
					if (Physics.Raycast(screenPoint, Vector3.forward, out hit, 2f)) {
						eee01 ee1 = Instantiate (GoosePrefab) as eee01;
						ee1.transform.position = new Vector3(hit.transform.position.x,hit.transform.position.y,-3);
						hit.transform.position=new Vector3(ee1.transform.position.x,ee1.transform.position.y,10);
						GoosePlacing = false;
						taskJB.Stage=taskJB.Stage+-40;
						
						Help002.help=5;
						
					} else {
						Instantiate (MissEffect, screenPoint, Quaternion.identity);
					}
				}
				// General goose placement, which costs 40. It runs only if the tutorial branch
				// above did not already handle this click.
				if (GoosePlacing  && Input.GetMouseButtonDown(0))
				{
				Vector3 screenPoint = camera.ScreenToWorldPoint(Input.mousePosition);
				screenPoint.z =0f;
				RaycastHit hit;
					if (Physics.Raycast(screenPoint, Vector3.forward, out hit, 2f)) {
						eee01 ee1 = Instantiate (GoosePrefab) as eee01;
						ee1.transform.position = new Vector3(hit.transform.position.x,hit.transform.position.y,-3);
						hit.transform.position=new Vector3(ee1.transform.position.x,ee1.transform.position.y,10);
						GoosePlacing = false;
						taskJB.Stage=taskJB.Stage+-40;
					} else {
						Instantiate (MissEffect, screenPoint, Quaternion.identity);
					}
				}
				
				
				// Slow-item placement takes one from jsamount instead of charging Stage. Its slot
				// is pushed to z = 15.
				if (jiansu1 && Input.GetMouseButtonDown(0))
				{
				Vector3 screenPoint = camera.ScreenToWorldPoint(Input.mousePosition);
				screenPoint.z =0f;
				RaycastHit hit;
					if (Physics.Raycast(screenPoint, Vector3.forward, out hit, 2f)) {
						jiansu1 js= Instantiate (SlowPrefab) as jiansu1;
						js.transform.position = hit.transform.position;
						hit.transform.position=new Vector3(js.transform.position.x,js.transform.position.y,15);
						jiansu1 = false;
						jsamount=jsamount-1;
						sound.GetComponent<audio00>().WaterSound.Play();
					} else {
						Instantiate (MissEffect, screenPoint, Quaternion.identity);
					}
				}
			}
			
			// GetKey fires every frame the key is held, but setting quit to true is idempotent, so
			// holding Escape just keeps the quit window open.
			if(Input.GetKey(KeyCode.Escape))
			{
				  quit=true;
					
				}
		}
		
		/// <summary>
		/// Any focus change, gained or lost, opens the quit window, which then pauses the game.
		/// </summary>
		void OnApplicationFocus(bool focusStatus)
	{
		quit=true;
	}
	
		/// <summary>
		/// Immediate-mode GUI: everything is drawn again on every OnGUI call. Later draws cover
		/// earlier ones, so the drawing order sets the layering.
		/// </summary>
		void OnGUI ()
		{
			GUI.skin=customSkin;
			// Font sizes scale with screen height. For example, at 720 px high, style0 is 28 pt
			// and style is 20 pt.
			style0.fontSize=Screen.height/25;
			style0.normal.textColor=new Color(0.8f,1,1,0.9f);
			style0.fontStyle=FontStyle.Bold;
			style.fontSize=Screen.height/36;
			style.normal.textColor=new Color(1f,0.9f,0.1f,0.9f);
			style.fontStyle=FontStyle.Bold;
			style2.fontSize=Screen.height/34;
			style2.normal.textColor=new Color(1,0,0,1);
			style3.fontSize=Screen.height/36;
			style3.normal.textColor=new Color(1,1,1f,1);
			
			
			GUI.DrawTexture(new Rect(0,0,Screen.width/2.4f,Screen.width/10f),ProgressBack);
			if(taskJB.killamt<61)
			{
			// Fill width is proportional to kills out of 60. With killamt 30 it is half of
			// width/3.05. Above 60 the next branch clamps it to full width.
			GUI.DrawTexture(new Rect(Screen.width/15f,0,Screen.width/3.05f*taskJB.killamt/60,Screen.width/10f),ProgressFill);
			}
			if(taskJB.killamt>60)
			{
			GUI.DrawTexture(new Rect(Screen.width/15f,0,Screen.width/3.05f,Screen.width/10f),ProgressFill);
			}
			GUI.DrawTexture(new Rect(0,0,Screen.width/2.6f,Screen.width/10f),starD);
			GUI.DrawTexture(new Rect(Screen.width/50f,Screen.height/100f,Screen.width/15f,Screen.width/15f),closeButton);
			
			GUI.DrawTexture(new Rect(Screen.width/5.5f,Screen.height/68f,Screen.width/20f,Screen.width/20f),empty);
			
			GUI.DrawTexture(new Rect(Screen.width/3.9f,Screen.height/75f,Screen.width/18.5f,Screen.width/18.5f),empty);
			
			GUI.DrawTexture(new Rect(Screen.width/3f,Screen.height/80f,Screen.width/17f,Screen.width/17f),empty);
			

			{if(taskJB.killamt>29)
			{
			GUI.DrawTexture(new Rect(Screen.width/5.5f,Screen.height/68f,Screen.width/20f,Screen.width/20f),closeButton);
			}
		     if(taskJB.killamt>44)
			{
			GUI.DrawTexture(new Rect(Screen.width/3.9f,Screen.height/75f,Screen.width/18.5f,Screen.width/18.5f),closeButton);
			}
			 if(taskJB.killamt>59)
			{
			GUI.DrawTexture(new Rect(Screen.width/3f,Screen.height/80f,Screen.width/17f,Screen.width/17f),closeButton);
			}
			}

		// Three item slot backgrounds at x = 2.1, 3.1 and 4.1 sevenths of the screen width along
		// the bottom edge.
		GUI.DrawTexture(new Rect(Screen.width/7*2.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),keng);
		GUI.DrawTexture(new Rect(Screen.width/7*3.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),keng);
		GUI.DrawTexture(new Rect(Screen.width/7*4.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),keng);
		
		GUI.DrawTexture(new Rect(Screen.width/1.3f,Screen.height/6.3f,Screen.width/5.2f,Screen.width/9f),liveban);

		// Slot icons show ready or locked depending on whether Stage covers the cost (20, 30, 40)
		// and whether the tutorial has moved past the needed Help002.help step.
		if(taskJB.Stage>19 && Help002.help>6)
			{
		GUI.DrawTexture(new Rect(Screen.width/7*2.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),ClipReadyIcon);
			}else
			{GUI.DrawTexture(new Rect(Screen.width/7*2.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),ClipLockedIcon);
			}
		if(taskJB.Stage>29 && Help002.help>6)
			{
		GUI.DrawTexture(new Rect(Screen.width/7*3.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),shikuaiY);
		}else
			{GUI.DrawTexture(new Rect(Screen.width/7*3.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),shikuaiX);
			}
		if(taskJB.Stage>39 && Help002.help>1)
			{
			// At tutorial step 2 the goose slot blinks between two frames on Tick parity, pointing
			// the player at it.
			if(Help002.help==2)
				{	
					if(Tick%2==0)
					{
					GUI.DrawTexture(new Rect(Screen.width/7*4.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),GooseIcon);
					GUI.DrawTexture(new Rect(Screen.width/7*4.2f,Screen.height-Screen.width/5.3f,Screen.width/8f,Screen.width/8f),ItemFrameA);
					}
					if(Tick%2>0)
					{
					GUI.DrawTexture(new Rect(Screen.width/7*4.07f,Screen.height-Screen.width/7.2f,Screen.width/7*0.95f,Screen.width/7*0.95f),GooseIcon);
					GUI.DrawTexture(new Rect(Screen.width/7*4.2f,Screen.height-Screen.width/5.6f,Screen.width/8f,Screen.width/8f),ItemFrameB);
					}
				}
				else
				{
				GUI.DrawTexture(new Rect(Screen.width/7*4.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),GooseReadyIcon);
				}
			}else
			{
		GUI.DrawTexture(new Rect(Screen.width/7*4.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),GooseLockedIcon);
			}
			// The intro card covers the whole screen and is drawn from taWindow while tawindow is
			// set.
			if(tawindow)
		{
			GUI.Window (0,new Rect (0,0,Screen.width,Screen.height),taWindow, string.Empty);		
		}
		
		// The screenshot preview is held back while the quit window is up, so the two don't stack.
		if (capture && quit==false) 
		{ 
			 GUI.Window (5, new Rect (0, 0,Screen.width, Screen.height), DoCaptureWindow,string.Empty); 
		}
		
			// The chosen item icon is drawn larger above its slot while its placement mode is
			// active.
			if(ClipPlacing)
			{
		GUI.DrawTexture(new Rect(Screen.width/7f*1.95f,Screen.height-Screen.width/5.8f,Screen.width/5.6f,Screen.width/5.6f),ClipIcon);
			}
			if(BlockPlacing)
			{
		GUI.DrawTexture(new Rect(Screen.width/7f*2.95f,Screen.height-Screen.width/5.8f,Screen.width/5.6f,Screen.width/5.6f),uishikuai);
			}
			if(GoosePlacing)
			{
		GUI.DrawTexture(new Rect(Screen.width/7*3.9f,Screen.height-Screen.width/5.8f,Screen.width/5.6f,Screen.width/5.6f),GooseIcon);
			}
		GUI.DrawTexture(new Rect(Screen.width/7*2.1f,Screen.height-Screen.height/45f,Screen.width/7*0.9f,Screen.height/45f),CostIcon20);
		GUI.DrawTexture(new Rect(Screen.width/7*3.1f,Screen.height-Screen.height/45f,Screen.width/7*0.9f,Screen.height/45f),CostIcon30);
		GUI.DrawTexture(new Rect(Screen.width/7*4.1f,Screen.height-Screen.height/45f,Screen.width/7*0.9f,Screen.height/45f),CostIcon40);
		
			GUI.Label(new Rect(Screen.width/1.25f,Screen.height / 5.8f, 120, 40), ""+taskJB.lives.ToString(), style3);
			
		GUI.DrawTexture(new Rect(Screen.width/2.2f,5,Screen.width/10f,Screen.width/10f),zhong);
			GUI.Label(new Rect(Screen.width/12f,Screen.height/8.5f, 70, 70),""+taskJB.Stage.ToString(),style3);
			GUI.Label(new Rect(Screen.width/12f,Screen.height/15f,120,40),taskJB.killamt.ToString(),style3);
			// Builds the timer text from its digit fields, for example "34:09".
			GUI.Label(new Rect(Screen.width/2.35f,Screen.width/10f,220,40), ""+ second2.ToString()+second1.ToString()+":"+HundredthsDigit.ToString()+TenthsDigit.ToString(),style2);
			if(killwindow)
		{
			GUI.Window (3,new Rect (0,0,Screen.width,Screen.height),DokillWindow, string.Empty);		
		}
		
			if (taskwindow)
		{
			GUI.Window (4,new Rect (0,posy2,Screen.width,scaley2),DotaskWindow, string.Empty);		
		}
		if(quit == true)
		{
	 		 GUI.Window (1, new Rect (-5,Screen.height / 3.5f,Screen.width+10,Screen.width /1.8f), DoQuitWindow, string.Empty);		
		    }
		if(audiowindow == true)
		{
	 		 GUI.Window (2, new Rect (-5,Screen.height / 3.5f,Screen.width+10,Screen.width /1.8f), DoAudioWindow, string.Empty);		
		    }
			
			// Pause button: the click is ignored while the intro, game-over or results window is
			// open. Closing the sidebar resets beibanh so it grows again the next time it opens.
			if(GUI.Button(new Rect(Screen.width-Screen.width/7.2f,0,Screen.width/7.2f,Screen.width/7.2f),string.Empty)&&tawindow==false &&killwindow==false && taskwindow==false)
			{
			sound.GetComponent<audio00>().click.Play();
			if(showwindow == false)
			{
				showwindow=true;}
			else
			{
				showwindow = false;
				beibanh=0;
				Time.timeScale=1;
			}
		}
		if(showwindow == false)
			{
			GUI.DrawTexture(new Rect(Screen.width-Screen.width/7.2f,0,Screen.width/7.2f,Screen.width/7.2f),zanting);}
			// While the sidebar is open, timeScale is forced to 0 on every GUI pass.
			if (showwindow)
			{
			GUI.DrawTexture(new Rect(Screen.width-Screen.width/7.2f,0,Screen.width/7.2f,beibanh),beiban);
			GUI.DrawTexture(new Rect(Screen.width-Screen.width/7.2f,0,Screen.width/7.2f,Screen.width/7.2f),kaishi);
			Time.timeScale=0;
				// Sidebar buttons appear as beibanh grows past 2.5, 3.75, 3.9 and 4 units of
				// width/7.2, so they show up one after another as the panel extends.
				if(beibanh>(Screen.width/7.2f)*2.5 )  		{				
				if(GUI.Button (new Rect(Screen.width-Screen.width/7.2f,(Screen.width/7.2f)*1.25f,Screen.width/7.2f,Screen.width/7.2f),string.Empty,GUI.skin.GetStyle("paizhao")))
			{
			Time.timeScale=1;
			sound.GetComponent<audio00>().paizhao.Play();
			showwindow = false;
			// Time is resumed before the capture starts, because gettimego's WaitForSeconds uses
			// scaled time and would never finish at timeScale 0.
			StartCoroutine (CaptureImage());
 			    }
 			   }
		
			if(beibanh>(Screen.width/7.2f)*3.75  )  		{	
				if(GUI.Button (new Rect(Screen.width-Screen.width/7.2f,(Screen.width/7.2f)*2.5f,Screen.width/7.2f,Screen.width/7.2f),string.Empty,GUI.skin.GetStyle("shezhi")))
			{
			sound.GetComponent<audio00>().click.Play();
			showwindow = false;
			Time.timeScale=1;
			audiowindow=true;
			}
				}
			
			if( beibanh>(Screen.width/7.2f)*3.9  )  		{	
				if(GUI.Button (new Rect(Screen.width-Screen.width/7.2f,(Screen.width/7.2f)*3.75f,Screen.width/7.2f,Screen.width/7.2f),string.Empty,GUI.skin.GetStyle("custom")))
			{
			sound.GetComponent<audio00>().click.Play();
			// LoadLevel runs the lines after it in this same call, which is why timeScale is reset
			// after the load request.
			Application.LoadLevel(14);
			showwindow = false;
			Time.timeScale=1;
			}
			  }
		
		if( beibanh>(Screen.width/7.2f)*4  )  		{	
				if(GUI.Button (new Rect(Screen.width-Screen.width/7.2f,(Screen.width/7.2f)*5,Screen.width/7.2f,Screen.width/7.2f),string.Empty,GUI.skin.GetStyle("replay")))
			{
			sound.GetComponent<audio00>().click.Play();
					Application.LoadLevel(2);
			showwindow = false;
			Time.timeScale=1;
			}
			  }
		
			}
		// Item slot buttons are live only while the sidebar is closed. Each one selects its mode
		// and clears the other modes, so only one placement mode is active at a time.
		if(showwindow==false){
		
		// The goose slot needs Stage above 39 and a tutorial step past 1, excluding step 6.
		// Clicking it at step 2 moves the tutorial on to step 3.
		if(GUI.Button (new Rect(Screen.width/7*4.05f,Screen.height-Screen.width/8f,Screen.width/7*0.98f,Screen.width/8f),string.Empty) && taskJB.Stage>39 && Help002.help>1 && Help002.help!=6)
			{
			GoosePlacing = true;
			ClipPlacing = false;
			BlockPlacing = false;
			jiansu1=false;
			sound.GetComponent<audio00>().dianji.Play();
			if(Help002.help==2)
				{
					Help002.help=3;
				}
			}
		// The clip and block slots stay locked until the tutorial is past step 6.
		if(GUI.Button(new Rect(Screen.width/7*2.05f,Screen.height-Screen.width/8f,Screen.width/7*0.98f,Screen.width/8f),string.Empty) && taskJB.Stage>19 && Help002.help>6)
			{
			ClipPlacing = true;
				GoosePlacing = false;
				BlockPlacing = false;
				sound.GetComponent<audio00>().dianji.Play();
			}

			
		if(GUI.Button(new Rect(Screen.width/7*3.05f,Screen.height-Screen.width/8f,Screen.width/7*0.98f,Screen.width/8f),string.Empty) && taskJB.Stage>29 && Help002.help>6)
			{
				BlockPlacing = true;
				ClipPlacing = false;
				GoosePlacing = false;
				sound.GetComponent<audio00>().dianji.Play();
				}
		}
		}
		
		
		
			/// <summary>
			/// Intro card: shows the new item with its cost and the 30-kill goal. Its OK button
			/// starts the level clock.
			/// </summary>
			void taWindow(int windowID)
		{
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height/1.12f),tsban);
			GUI.Label(new Rect(Screen.width/3f,Screen.height / 5.5f, 2000, 50), "获得新道具！", style0);
			
			
			
			GUI.DrawTexture(new Rect(Screen.width/8,Screen.height/3.5f,Screen.width/6,Screen.width/6),ItemCardFrame);
			GUI.DrawTexture(new Rect(Screen.width/6.6f,Screen.height/3.35f,Screen.width/9.5f,Screen.width/9.5f),GooseIcon);
			GUI.DrawTexture(new Rect(Screen.width/6f,Screen.height/2.8f,Screen.width/9f,Screen.height/50f),CostIcon40);
			GUI.Label(new Rect(Screen.width/3.5f,Screen.height / 3.3f, 2000, 50), "喷火鹅　能喷出一串火焰，", style);
			GUI.Label(new Rect(Screen.width/3.5f,Screen.height / 2.95f, 2000, 50), "所经之处樯橹灰飞烟灭。", style);
			
			
			GUI.Label(new Rect(Screen.width/7f,Screen.height/1.75f, 2000, 50), "目标：", style0);
			GUI.DrawTexture(new Rect(Screen.width/8,Screen.height/1.6f,Screen.width/6,Screen.width/6),ItemCardFrame);
			GUI.DrawTexture(new Rect(Screen.width/6.3f,Screen.height/1.56f,Screen.width/9.5f,Screen.width/9.5f),uigongshu);
		
		  	GUI.Label(new Rect(Screen.width/3.6f,Screen.height /1.5f, 2000, 50), "消灭30只老鼠。", style);
		  	
		  	if(GUI.Button(new Rect((Screen.width)/2-Screen.width/7.6f,Screen.height/1.285f,Screen.width/3.8f,Screen.height/12f),string.Empty,GUI.skin.GetStyle("ok")))
			{
			sound.GetComponent<audio00>().click.Play();
			// Clearing tawindow and PauseState.Flag opens the countdown gate in Update.
			// Help002.skhelp is set to 1 for other scripts to read.
			tawindow = false;
			PauseState.Flag=0;
			Help002.skhelp=1;
	
			}
		  
		}
		
		
		/// <summary>
		/// Quit window: pauses time and offers restart (level 2), resume, or level 14. Only resume
		/// sets timeScale back to 1 here, and Start covers the other two.
		/// </summary>
		void DoQuitWindow(int windowID)
	{
		
		Time.timeScale = 0;
		
		if (GUI.Button(new Rect((Screen.width-Screen.width/2f)/2,Screen.width/4.7f,Screen.width/2f,Screen.width/7f),string.Empty,GUI.skin.GetStyle("cxks")))
			{
			sound.GetComponent<audio00>().click.Play();
			Application.LoadLevel (2);
			}
		
        if (GUI.Button (new Rect((Screen.width-Screen.width/1.8f)/2,Screen.width/25f,Screen.width/1.8f,Screen.width/6.2f),string.Empty,GUI.skin.GetStyle("fhyx")))
        {
        sound.GetComponent<audio00>().click.Play();
		Time.timeScale = 1;
		quit = false;
		}  
		 if (GUI.Button (new Rect((Screen.width-Screen.width/2.2f)/2,Screen.width/2.7f,Screen.width/2.2f,Screen.width/7.4f),string.Empty,GUI.skin.GetStyle("quit")))
{
sound.GetComponent<audio00>().click.Play();
		Application.LoadLevel (14);
	}
        }
        
        /// <summary>
        /// Settings window: pauses time and sets Help009.window to 1 while open. Closing it resets
        /// both.
        /// </summary>
        void DoAudioWindow(int windowID)
	{
	
		Time.timeScale = 0;
		Help009.window=1;
		
		GUI.DrawTexture(new Rect((Screen.width-Screen.width/1.5f)/2,Screen.width/30,Screen.width/1.5f,Screen.width/2f),shezhiban);
	
			// Shows an on or off image for each volume flag. Only the values 0 and 1 are drawn, so
			// any other value leaves that row without an image.
			if(audio00.EffectVolume == 1)
			{
		GUI.DrawTexture(new Rect((Screen.width-Screen.width/5.5f)/2,Screen.width/4.4f,Screen.width/5f,Screen.width/10f),audioON);
			}
		    if(audio00.EffectVolume == 0)
			{
		GUI.DrawTexture(new Rect((Screen.width-Screen.width/5.5f)/2,Screen.width/4.4f,Screen.width/5f,Screen.width/10f),audioOFF);
			}
			
			
			if(audio00.MusicVolume == 1)
			{
		GUI.DrawTexture(new Rect((Screen.width-Screen.width/5.5f)/2,Screen.width/3f,Screen.width/5f,Screen.width/10f),audioON);
			}
		    if(audio00.MusicVolume == 0)
			{
		GUI.DrawTexture(new Rect((Screen.width-Screen.width/5.5f)/2,Screen.width/3f,Screen.width/5f,Screen.width/10f),audioOFF);
			}
			
			
			
			
		if (GUI.Button (new Rect((Screen.width-Screen.width/5.5f)/2,Screen.width/4.4f,Screen.width/5f,Screen.width/10f),string.Empty))
        {
        sound.GetComponent<audio00>().click.Play();
        // The else-if makes one click flip the value once. Two separate ifs would turn 1 into 0
        // and then straight back into 1.
        if(audio00.EffectVolume == 1)
  			{
  			audio00.EffectVolume = 0;
  			}
  		  else if(audio00.EffectVolume == 0)
  		  	{
  			audio00.EffectVolume = 1;
  			}
        }  
		if (GUI.Button (new Rect((Screen.width-Screen.width/5.5f)/2,Screen.width/3f,Screen.width/5f,Screen.width/10f),string.Empty))
        {
        sound.GetComponent<audio00>().click.Play();
         if(audio00.MusicVolume == 1)
  			{
  			audio00.MusicVolume = 0;
  		
  			}
  		  else if(audio00.MusicVolume == 0)
  		  	{
  			audio00.MusicVolume = 1;
  			}
		}  
		   if (GUI.Button(new Rect(Screen.width/1.45f,Screen.width/2-Screen.width/8,Screen.width/8,Screen.width/8),close ))
        {
       	sound.GetComponent<audio00>().click.Play();
			audiowindow = false;
			Time.timeScale = 1;
	Help009.window=0;
   	}
        
        }
		
		/// <summary>
		/// Results panel: works out the star count from kills, shows the falling stars, and saves
		/// progress to PlayerPrefs.
		/// </summary>
		void DotaskWindow(int windowID)
	{
	// Uses the star value from the previous pass, since it is recomputed further down. Any star at
	// all sets custom.x3 to 1 and stores it under "x3".
	if(star>0)
	{
	custom.x3=1;
	PlayerPrefs.SetInt("x3",custom.x3);
	}
		float pinx=Screen.width;
		float piny=Screen.height;
		
       if(star>0)
			{		
		GUI.DrawTexture(new Rect(pinx/5,0,pinx/1.7f,piny/3.5f),task1);
			}
		if(star<1)
			{		
		GUI.DrawTexture(new Rect(pinx/5,0,pinx/1.7f,piny/3.5f),task0);
			}
			GUI.DrawTexture(new Rect(pinx/11*3.8f,piny/4.6f,pinx/12,pinx/12),empty);
			
			GUI.DrawTexture(new Rect(pinx/11*5,piny/4.6f,pinx/12,pinx/12),empty);
			
			GUI.DrawTexture(new Rect(pinx/11*6.1f,piny/4.6f,pinx/12,pinx/12),empty);

		{if(taskJB.killamt>29)
			{
			GUI.DrawTexture(new Rect(pinx/11*3.8f,start1y,pinx/12,pinx/12),closeButton);
			star=1;
			}
		     if(taskJB.killamt>44)
			{
			star=2;
			GUI.DrawTexture(new Rect(pinx/11*5f,start2y,pinx/12,pinx/12),closeButton);
			// Second and third stars play their landing sound once, when their y reaches
			// height/4.5.
			if(start2y<Screen.height / 4.5f || start2y==Screen.height / 4.5f)
				{
				if(start2==0)
					{
					sound.GetComponent<audio00>().start.Play();
					start2=1;
					}
				}
			}
			 if(taskJB.killamt>59)
			{
				star=3;
			GUI.DrawTexture(new Rect(pinx/11*6.1f,start3y,pinx/12,pinx/12),closeButton);
				if(start3y<Screen.height / 4.5f || start3y==Screen.height / 4.5f)
				{
				if(start3==0)
					{
					sound.GetComponent<audio00>().start.Play();
					start3=1;
					}
				}
			}
			}
			// Next button size and position alternate with Tick parity, so it pulses while the
			// panel is shown.
			if(Tick%2==0)
				{
				nextsize=Screen.width/7f;
				NextButtonX=pinx/11*7.9f;
				nextposy=piny/3.2f;
				
				
				}
			if(Tick%2>0)
				{
				nextsize=Screen.width/6.5f;
				NextButtonX=pinx/11*7.86f;
				nextposy=piny/3.25f;
				}
			// Navigation buttons appear when no star was earned, or once the highest earned star
			// has dropped below height/4.4. For example, with 2 stars they wait for start2y.
			if(star<1 || (star==1 && start1y<Screen.height / 4.4f || (star==2 && start2y<Screen.height / 4.4f || star==3 && start3y<Screen.height / 4.4f)))
			{
			
			if(GUI.Button (new Rect(pinx/11*1.6f,piny/3.2f,Screen.width/7f,Screen.width/7f),string.Empty,GUI.skin.GetStyle("replay")))
			{
			sound.GetComponent<audio00>().click.Play();
			taskwindow = false;
	 		Application.LoadLevel (2);
 			}
 		   if(GUI.Button (new Rect(pinx/11*4.75f,piny/3.2f,Screen.width/7f,Screen.width/7f),string.Empty,GUI.skin.GetStyle("custom")))
			{
			sound.GetComponent<audio00>().click.Play();
 			taskwindow = false;
 		Application.LoadLevel (14);
 			}
 			
 			// Next (level 3) is offered only with at least one star.
 			if(star>0)
 			{
		if(GUI.Button (new Rect(NextButtonX,nextposy,nextsize,nextsize),string.Empty,GUI.skin.GetStyle("next")))
			{
			sound.GetComponent<audio00>().click.Play();
 			taskwindow = false;
 		Application.LoadLevel (3);
 			}
 			}
 			}
 		// Stores the star count under "s2" only when it beats custom02.s2, so a worse run does not
 		// lower the saved best.
 		if(star>custom02.s2)
			{
	PlayerPrefs.SetInt("s2",star);
			}
 			
		}
		
		/// <summary>
		/// Game-over window, shown with scaled time at 0: restart loads level 2 and the other
		/// button loads level 14.
		/// </summary>
		void DokillWindow(int windowID)
	{
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),heiban);
		GUI.DrawTexture(new Rect(0,Screen.height/3f,Screen.width,Screen.height/4f),killwin);
		if(GUI.Button (new Rect(Screen.width/9f,Screen.height/1.8f,Screen.width/7f,Screen.width/7f),string.Empty,GUI.skin.GetStyle("replay")))
			{
			sound.GetComponent<audio00>().click.Play();
			killwindow = false;
 			Application.LoadLevel (2);
 			}
 		   if(GUI.Button (new Rect(Screen.width/1.25f,Screen.height/1.8f,Screen.width/7f,Screen.width/7f),string.Empty,GUI.skin.GetStyle("custom")))
			{
			sound.GetComponent<audio00>().click.Play();
			killwindow = false;
 		Application.LoadLevel (14);
 			}
		}
		
		
		
		/// <summary>
		/// Screenshot preview: pauses time and shows the loaded image. Both buttons clear the
		/// texture and resume time, and sharing also opens the quit window.
		/// </summary>
		void DoCaptureWindow(int windowID) { 
			Time.timeScale = 0;
			
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height/1.12f),tsban);
			GUI.Label(new Rect(Screen.width/8f,Screen.height/5.2f, 2000, 50), "分享是一种美德。", style);
			if (imgTexture != null) {
       			 GUI.DrawTexture(new Rect(Screen.width/4f, Screen.height/4f, Screen.width/2f, Screen.height/2.05f), imgTexture);
      		} 
      		
      	if(GUI.Button(new Rect(Screen.width/1.2f,Screen.height/10f,Screen.width/8f,Screen.width/8f),close)) { 
         		capture = false;
 				Time.timeScale = 1;
 				imgTexture=null;
      		} 
      		if(GUI.Button(new Rect(Screen.width/2-Screen.width/7.6f,Screen.height/1.285f,Screen.width/3.8f,Screen.height/12f),string.Empty,GUI.skin.GetStyle("share"))) { 
      		
      		ShareFriend.shareFriend("","");
         	capture = false;
 				Time.timeScale = 1;
 				imgTexture=null;
 				quit=true; 
      		} 
    	} 
    	
    	/// <summary>
    	/// Screenshot chain: request the capture, wait a frame, wait one more second in gettimego,
    	/// then load the file. The wait gives the screenshot file time to be written before
    	/// GetTexture reads it.
    	/// </summary>
    	IEnumerator CaptureImage() { 
    	Application.CaptureScreenshot ("Screenshot.jpg");
    
    	yield return null;
    		StartCoroutine (gettimego());
    		
    	}
    		IEnumerator gettimego()
    		{
    		yield return new WaitForSeconds(1);
    		StartCoroutine (GetTexture("file://"+ShareFriend.getCaptureImagePath()));
    		}
   		 IEnumerator GetTexture(string url) {
    	
    
    WWW www = new WWW(url);
    	yield return www;
    // Only a load that finishes without error sets the texture and raises capture. A failed load
    // leaves the preview closed.
    if(www.isDone && www.error == null) {
 //屏幕截图
           imgTexture = www.texture;
           capture = true;
    	}
	}
}
