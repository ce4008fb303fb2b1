/*
 * Runs one timed level of a trap-placing game: it counts kills in taskJB against thresholds of
 * 120, 180 and 240 for one to three stars, spends the shared taskJB.Stage budget on tools, and
 * draws the HUD and its modal windows with immediate-mode GUI. Update advances the countdown,
 * animates window geometry and places tools on clicks. OnGUI reads that state each frame, draws
 * it, and turns button presses back into flags such as brickArmed or showwindow. Static fields of
 * taskJB, PauseState, audio00 and custom02 are shared with other scripts. Time.timeScale is set to
 * 0 by the pause, quit, sound, capture and defeat screens and back to 1 as they close. Start must
 * run first, since it finds the object named sound that every audio call here goes through.
 */
using UnityEngine;
using System.Collections;

public class UIxinshou04 : MonoBehaviour
{
	public TutorialBearTrap clipPrefab;
	public shikuai01 brickPrefab;
	public Mine gasPrefab;
	public jiansu1 gluePrefab;
	public GameObject missEffect;
	public Texture closeButton;
	public Texture killwin;
	public Texture task1;
	public Texture task0;
	public Texture empty;
	public Texture clipIconTexture;
	public Texture uishikuai;
	public Texture gasIconTexture;
	public Texture glueIconTexture;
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
	public Texture gasAvailableTexture;
	public Texture gasUnavailableTexture;
	public Texture clipAvailableTexture;
	public Texture clipUnavailableTexture;
	public Texture glueAvailableTexture;
	public Texture glueUnavailableTexture;
	public Texture keng;
	public Texture progressBackTexture;
	public Texture progressFillTexture;
	public Texture starD;
	public Texture close;
	public Texture clipCostTexture;
	public Texture brickCostTexture;
	public Texture gasCostTexture;
	public Texture glueCostTexture;
	public Texture itemFrameTexture;
	public Texture goalFrameTexture;
	public Texture uimushu;
	public Texture smallMouseIconTexture;
	public Texture uigongshu;
	public Texture tsban;
	/// <summary>
	/// Seconds between steps of the countdown's lowest digit, so ten steps make one second.
	/// </summary>
	private float timeRate =0.1f;
	/// <summary>
	/// The countdown is kept as separate decimal digits: second2 is tens of seconds, second1 is
	/// units and timerFractionLow is tenths. timerFractionHigh is only displayed and stays 0 here.
	/// Start sets them to 8, 0 and 0, which is shown as 80:00.
	/// </summary>
	public static int timerFractionLow =0;
	public static int timerFractionHigh;
	public static int second1;
	public static int second2;
	/// <summary>
	/// Time.time at which the tenths digit may next drop.
	/// </summary>
	private float nexttime;
	public Texture2D imgTexture;
	/// <summary>
	/// Set once a screenshot has been loaded into imgTexture; it opens the capture window unless
	/// quit is also set.
	/// </summary>
	private bool capture =false;
	/// <summary>
	/// Latches so that each kill-count sound in Update plays once as killamt sits at exactly 120,
	/// 180 or 240.
	/// </summary>
	private float st1;
	private float st2;
	private float st3;
	GUIStyle style0= new GUIStyle();
	GUIStyle style= new GUIStyle();
	GUIStyle style2= new GUIStyle();
	GUIStyle style3= new GUIStyle();
	public GUISkin customSkin;
	/// <summary>
	/// tawindow is the intro window opened by Start, taskwindow the result window opened when time
	/// runs out; while either is open the countdown does not advance.
	/// </summary>
	private bool tawindow;
	private bool taskwindow;
	/// <summary>
	/// showwindow is the side pause panel, killwindow the defeat screen that opens once lives drop
	/// below 1.
	/// </summary>
	private bool showwindow;
	private bool killwindow;
	/// <summary>
	/// The tool buttons in OnGUI set one of these and clear the other three, and a successful
	/// placement in Update clears the flag that was used.
	/// </summary>
	public bool clipArmed;
	public bool brickArmed;
	public bool gasArmed;
	public bool jiansu1;
	private bool quit;
	private bool audiowindow;
	/// <summary>
	/// posy2 and scaley2 are passed to GUI.Window as the result window's y and height; posy and
	/// scaley slide toward fixed fractions of the screen height while the intro is open.
	/// </summary>
	public float posy;
	public float scaley;
	public float posy2;
	public float scaley2;
	/// <summary>
	/// Current y of each of the three result stars; they start low and fall toward
	/// Screen.height/4.5 one after another.
	/// </summary>
	public float start1y;
	public float start2y;
	public float start3y;
	public float caty;
	/// <summary>
	/// Stars earned, 0 to 3, written by DotaskWindow from killamt and saved to PlayerPrefs.
	/// </summary>
	public static int star;
	/// <summary>
	/// Height of the pause panel, grown 30 pixels per frame while it is open; each menu button
	/// appears only once the panel has grown past its threshold.
	/// </summary>
	public float beibanh;
	/// <summary>
	/// Latches so that the landing sound of each result star plays once.
	/// </summary>
	private float start1;
	private float start2;
	private float start3;
	/// <summary>
	/// Counter advanced on a timer; its parity makes the result window's next button pulse between
	/// two sizes.
	/// </summary>
	public float animationTick;
	/// <summary>
	/// Time.time after which animationTick may advance again.
	/// </summary>
	public float next;
	public float nextsize;
	public float nextButtonX;
	public float nextposy;
	private GameObject sound;


	
	/// <summary>
	/// Resets per-level state: shuamt.amount, the 80-second countdown and Time.timeScale. It also
	/// adds 200 to taskJB.Stage as the shell budget. Opening the intro window here holds the
	/// countdown until its OK button is pressed.
	/// </summary>
	void Start()
	{
		sound=GameObject.Find("sound");
		sound.GetComponent<audio00>().beijing.Play();
		posy = Screen.height /2.7f;
		scaley = 0;
		posy2 = Screen.height /2.5f;
		scaley2 =0;
		start1y = Screen.height /1.2f;
		start2y = Screen.height /1.2f;
		start3y = Screen.height /1.2f;
		caty = Screen.height /1.5f;
		star = 0;
		shuamt.amount =0;
		// Adds rather than assigns, so any Stage already held carries into this level.
		taskJB.Stage=taskJB.Stage+200;
		timerFractionLow =0;
		timerFractionHigh=0;
		second1 =0;
		second2=8;
		Time.timeScale = 1;
		tawindow =true;
	}
	
	void Update()
	{  

		// These equality tests mean a sound plays only if killamt sits on exactly 120, 180 or 240
		// during some frame; the st flags keep it from repeating on later frames at that count.
		if (taskJB.killamt == 120  && st1==0)
		{
			sound.GetComponent<audio00>().start.Play();
			st1 =1;
		}
		if (taskJB.killamt == 180 && st2==0)
		{
			sound.GetComponent<audio00>().start.Play();
			st2 =1;
		}
		if (taskJB.killamt == 240 && st3==0)
		{
			sound.GetComponent<audio00>().start.Play();
			st3 =1;
		}
		// Advances animationTick at most once every 0.25 seconds of Time.time.
		if (Time.time > next ) 
		{next = Time.time+0.25f;
			animationTick ++;}
		// Grows the pause panel 30 pixels per frame up to Screen.height/1.6, for example 800 on a
		// 1280-pixel-high screen.
		if(showwindow==true)
			if(beibanh<Screen.height/1.6f)
			beibanh=beibanh+30;

		// The countdown runs only with both the intro and result windows closed and
		// PauseState.Flag at 0. Traced from 80:00, the first step makes the tenths -1, which wraps
		// to 9 and borrows from second1. That wraps to 9 and borrows from second2, giving 79:09.
		// After that, every ten steps of 0.1 seconds take one second off.
		if(tawindow==false && taskwindow==false && PauseState.Flag == 0)
		{ 
			if (Time.time > nexttime ) 
			{nexttime = Time.time+timeRate;
				timerFractionLow--;}
			if (timerFractionLow<0)
			{
				timerFractionLow = 9;
				second1= second1 - 1;
			}
			if (second1<0)
			{
				second1 = 9;
				second2= second2 - 1;
			}
		}

		// Time is up only when all three digits are 0. This opens the result window and sets
		// PauseState.Flag to 1, and while the condition holds, animationTick also gets a
		// 0.2-second step.
		if (second2<1 && second1<1 && timerFractionLow <1)
		{
			taskwindow =true;
			PauseState.Flag = 1;
			if (Time.time > next ) 
			{next = Time.time+0.2f;
				animationTick ++;}
		}
		
		// Checked every frame, so the defeat flag and the frozen time scale are set again for as
		// long as lives stay below 1.
		if (taskJB.lives < 1)
		{
			killwindow =true;
			Time.timeScale = 0;
		}


		// While the intro is open its offset moves up 20 pixels and its height grows 40 pixels per
		// frame until each reaches its screen fraction.
		if(tawindow == true)
		{
			if (posy > Screen.height/4.3f)
				posy = posy - 20;
			if (scaley < Screen.height/3.8f)
				scaley += 40;
		}

		// The result window grows 40 pixels per frame and the stars fall Screen.height/44 per
		// frame, star two waiting for star one to pass Screen.height/4.4 and star three for star
		// two. On an 880-pixel screen, star one starts near 733, falls 20 per frame and stops
		// after 27 frames near 193, the first value below 200, which also releases star two.
		if(taskwindow == true)
		{
			if (posy2 > Screen.height/4f)
				posy2 = posy2 - 20;
			if (scaley2 < Screen.height/2.4f)
				scaley2 += 40;
			if (start1y > Screen.height/4.5f)
				start1y -= (Screen.height/44f);
			if (start2y > Screen.height/4.5f && start1y < Screen.height/4.4f)
				start2y -= (Screen.height/44f);
			if (start3y > Screen.height/4.5f && start2y < Screen.height/4.4f)
				start3y -= (Screen.height/44f);
			// When star one lands, both the star sound and the guoguan sound play, once, latched
			// by start1. start1y falls whatever killamt is, so this happens even with no star
			// earned.
			if (start1y < Screen.height/4.4f && start1 == 0 || start1y == Screen.height/4.4f && start1 == 0)
			{
				sound.GetComponent<audio00>().start.Play();
				sound.GetComponent<audio00>().guoguan.Play();
				start1 = 1;
			}
		}
		if(showwindow == false && tawindow == false && quit == false && audiowindow == false )
		{
		// Placement is ignored while the pause menu, quit or sound window or intro is open. A miss spawns missEffect and
		// leaves the tool armed. A hit takes the tool's shell cost and disarms it.
		if (clipArmed  && Input.GetMouseButtonDown (0)) 
		{
			// Converts the click to world space with this object's Camera and sets z to 0, so the
			// ray starts on the z=0 plane.
			Vector3 mousePos = camera.ScreenToWorldPoint (Input.mousePosition);
			mousePos.z = 0;
			RaycastHit hit;
			
			
			// Casts 2 units along +z. The tool lands on the object that is hit, and that object is
			// then moved to z=10, beyond the ray's reach, so the same spot cannot take a second
			// tool.
			if (Physics.Raycast (mousePos, Vector3.forward, out hit,2f))
			{
				
				TutorialBearTrap obj = Instantiate (clipPrefab) as  TutorialBearTrap ;

				obj.transform.position =hit.transform.position;

				hit.transform.position = new Vector3(obj.transform.position.x,obj.transform.position.y,10f);
				// The clip takes 20 from taskJB.Stage.
				taskJB.Stage=taskJB.Stage-20;
				clipArmed = false;
				
			}
			else
			{Instantiate (missEffect, mousePos, Quaternion.identity);
			
			}
		}
		if (brickArmed  && Input.GetMouseButtonDown (0)) 
		{
			Vector3 mousePos = camera.ScreenToWorldPoint (Input.mousePosition);
			mousePos.z = 0;
			RaycastHit hit;
			
			
			if (Physics.Raycast (mousePos, Vector3.forward, out hit,2f))
			{
				
				shikuai01 obj = Instantiate (brickPrefab) as  shikuai01;
				// The brick is placed at z=-5, in front of the spot, and costs 30.
				obj.transform.position =new Vector3(hit.transform.position.x,hit.transform.position.y,-5f);
				hit.transform.position = new Vector3(obj.transform.position.x,obj.transform.position.y,10f);
				brickArmed = false;
				taskJB.Stage=taskJB.Stage-30;
				sound.GetComponent<audio00>().WoodBlockSound.Play();
			}
			else
			{Instantiate (missEffect, mousePos, Quaternion.identity);
				
			}
		}
		if (gasArmed  && Input.GetMouseButtonDown (0)) 
		{
			Vector3 mousePos = camera.ScreenToWorldPoint (Input.mousePosition);
			mousePos.z = 0;
			RaycastHit hit;
			
			
			if (Physics.Raycast (mousePos, Vector3.forward, out hit,2f))
			{
				
				Mine obj = Instantiate (gasPrefab) as  Mine;
				
				// Gas is placed at z=-3 and costs 50.
				obj.transform.position =new Vector3(hit.transform.position.x,hit.transform.position.y,-3f);
				hit.transform.position = new Vector3(obj.transform.position.x,obj.transform.position.y,10f);
				gasArmed = false;
				taskJB.Stage=taskJB.Stage-50;
			}
			else
			{Instantiate (missEffect, mousePos, Quaternion.identity);
				
			}
		}
		if (jiansu1  && Input.GetMouseButtonDown (0)) 
		{
			Vector3 mousePos = camera.ScreenToWorldPoint (Input.mousePosition);
			mousePos.z = 0;
			RaycastHit hit;
			
			
			if (Physics.Raycast (mousePos, Vector3.forward, out hit,2f))
			{
				
				jiansu1 obj = Instantiate (gluePrefab) as  jiansu1;
				
				// Glue keeps the spot's own position and costs 10; here the spot is moved further
				// back, to z=15.
				obj.transform.position =hit.transform.position;

				hit.transform.position = new Vector3(obj.transform.position.x,obj.transform.position.y,15f);
				jiansu1 = false;
				taskJB.Stage=taskJB.Stage-10;
				sound.GetComponent<audio00>().WaterSound.Play();
			}
			else
			{Instantiate (missEffect, mousePos, Quaternion.identity);
				
			}
		}
		}
		// Escape opens the quit window, and the quit flag also blocks placement through the guard
		// above.
		if (Input.GetKey(KeyCode.Escape))
		{this.quit=true;}
		
	}
	
	/// <summary>
	/// Runs on focus gained and lost alike, so any focus change opens the quit window, which pauses
	/// play.
	/// </summary>
	void OnApplicationFocus(bool focusStatus)
	{
		this.quit=true;
	}

	/// <summary>
	/// The styles are set again on every call, so font sizes follow the current screen size.
	/// </summary>
	void  OnGUI() {

		GUI.skin = customSkin;

		style0.fontSize = Screen.height/25;
		style0.normal.textColor = new Color (0.8f,1,1, 0.9f);
		style0.fontStyle = FontStyle.Italic; 

		style.fontSize = Screen.width/25;
		style.normal.textColor = new Color (1,0.9f,0.1f,0.9f);
		style.fontStyle = FontStyle.Italic; 

		style2.fontSize = Screen.height/34;
		style2.normal.textColor = new Color (1,0,0, 1);

		style3.fontSize = Screen.height/36;
		style3.normal.textColor = new Color (1,1,1, 1);

			
		
		// Kill progress bar: the fill width is killamt/240 of its full width, drawn full once
		// killamt exceeds 240. With Screen.width at 1000 and 120 kills, the fill is about 327.9 ×
		// 120 / 240, or about 164 pixels.
		GUI.DrawTexture(new Rect(0, 0, Screen.width/2.4f , Screen.width/10f), progressBackTexture);
		
		if (taskJB.killamt > 240)
			GUI.DrawTexture(new Rect(Screen.width/15f, 0, Screen.width/3.05f , Screen.width/10f), progressFillTexture);

		if (taskJB.killamt < 241)
			GUI.DrawTexture(new Rect(Screen.width/15f, 0, Screen.width/3.05f * taskJB.killamt/240 , Screen.width/10f), progressFillTexture);

		GUI.DrawTexture(new Rect(0, 0, Screen.width/2.6f , Screen.width/10f), starD);

		GUI.DrawTexture(new Rect(Screen.width/50f, Screen.height/100f , Screen.width/15f , Screen.width/15f), closeButton);

		
		// Three empty star slots, each covered once killamt passes 119, 179 or 239.
		GUI.DrawTexture(new Rect(Screen.width/5.5f, Screen.height/68f , Screen.width/20f, Screen.width/20f),empty);
		GUI.DrawTexture(new Rect(Screen.width/3.9f, Screen.height/75f , Screen.width/18.5f, Screen.width/18.5f),empty);
		GUI.DrawTexture(new Rect(Screen.width/3f, Screen.height/80f , Screen.width/17f, Screen.width/17f),empty);


		if (taskJB.killamt > 119)
			GUI.DrawTexture(new Rect(Screen.width/5.5f, Screen.height/68f , Screen.width/20f, Screen.width/20f), closeButton);
		if (taskJB.killamt > 179)
			GUI.DrawTexture(new Rect(Screen.width/3.9f, Screen.height/75f , Screen.width/18.5f, Screen.width/18.5f), closeButton);
		if (taskJB.killamt > 239)
			GUI.DrawTexture(new Rect(Screen.width/3f, Screen.height/80f , Screen.width/17f, Screen.width/17f), closeButton);


		// The tool slots sit at 2.1, 3.1 and 4.1 sevenths of the width along the bottom edge.
		GUI.DrawTexture(new Rect(Screen.width/7 *2.1f, Screen.height - Screen.width /8f , Screen.width/7* 0.9f , Screen.width/8f), keng);
		GUI.DrawTexture(new Rect(Screen.width/7 *3.1f, Screen.height - Screen.width /8f , Screen.width/7* 0.9f , Screen.width/8f), keng);
		GUI.DrawTexture(new Rect(Screen.width/7 *4.1f, Screen.height - Screen.width /8f , Screen.width/7* 0.9f , Screen.width/8f), keng);
		
		GUI.DrawTexture(new Rect(Screen.width/1.3f, Screen.height/6.3f , Screen.width/5.2f , Screen.width/9f), liveban);

		// 以下为显示道具消耗贝壳 
		
		if ( taskJB.Stage > 29)
			GUI.DrawTexture(new Rect(Screen.width/7 *2.1f, Screen.height - Screen.width /8f , Screen.width/7* 0.9f , Screen.width/8f), shikuaiY);
					else
			GUI.DrawTexture(new Rect(Screen.width/7 *2.1f, Screen.height - Screen.width /8f , Screen.width/7* 0.9f , Screen.width/8f), shikuaiX);

	// Each tool shows its available art only when Stage is above its cost minus one: 30 for the
	// brick, 50 for gas and 10 for glue. These are the same tests that enable the tool buttons
	// further down.
	if ( taskJB.Stage > 49)
			GUI.DrawTexture(new Rect(Screen.width/7 *3.1f, Screen.height - Screen.width /8f , Screen.width/7* 0.9f , Screen.width/8f), gasAvailableTexture);
		else
			GUI.DrawTexture(new Rect(Screen.width/7 *3.1f, Screen.height - Screen.width /8f , Screen.width/7* 0.9f , Screen.width/8f), gasUnavailableTexture);
	
	if ( taskJB.Stage > 9)
			GUI.DrawTexture(new Rect(Screen.width/7 *4.1f, Screen.height - Screen.width /8f , Screen.width/7* 0.9f , Screen.width/8f), glueAvailableTexture);
		else
			GUI.DrawTexture(new Rect(Screen.width/7 *4.1f, Screen.height - Screen.width /8f , Screen.width/7* 0.9f , Screen.width/8f), glueUnavailableTexture);



		// Windows are drawn in this order each frame, and the GUI.Window ids 0 to 5 keep them
		// distinct.
		if (tawindow) 
		{
			GUI.Window(0,new Rect(0,0, Screen.width, Screen.height),taWindow,string.Empty);	
		}

		// The armed tool's icon is drawn enlarged over its slot.
		if (brickArmed) 
		{
			GUI.DrawTexture(new Rect(Screen.width/7f *1.95f, Screen.height - Screen.width /5.8f , Screen.width/5.6f, Screen.width/5.6f), uishikuai);
		}
		
		if (gasArmed) 
		{
			GUI.DrawTexture(new Rect(Screen.width/7 *2.9f, Screen.height - Screen.width /5.8f , Screen.width/5.6f, Screen.width/5.6f), gasIconTexture);
		}
		
		if (jiansu1) 
		{
			GUI.DrawTexture(new Rect(Screen.width/7 *3.9f, Screen.height - Screen.width /5.8f , Screen.width/5.6f, Screen.width/5.6f), glueIconTexture);
		}

	
		GUI.DrawTexture(new Rect(Screen.width/7 *2.1f, Screen.height - Screen.height/45f , Screen.width/7* 0.9f , Screen.height/45f), brickCostTexture);
		GUI.DrawTexture(new Rect(Screen.width/7 *3.1f, Screen.height - Screen.height/45f , Screen.width/7* 0.9f , Screen.height/45f), gasCostTexture);
		GUI.DrawTexture(new Rect(Screen.width/7 *4.1f, Screen.height - Screen.height/45f , Screen.width/7* 0.9f , Screen.height/45f), glueCostTexture);


		GUI.Label(new Rect(Screen.width/1.25f, Screen.height/5.8f, 120f, 40), string.Empty + taskJB.lives.ToString(),style3);
		GUI.DrawTexture(new Rect(Screen.width/2.2f, 5, Screen.width/10f, Screen.width/10f), zhong);
		GUI.Label(new Rect(Screen.width/12f, Screen.height/8.5f, 70f, 70), string.Empty + taskJB.Stage.ToString(),style3);
		GUI.Label(new Rect(Screen.width/12f, Screen.height/15f, 120f, 40), taskJB.killamt.ToString(),style3);

		
		// The digits are joined as text, so 7, 9, 0, 9 shows as 79:09.
		GUI.Label(new Rect(Screen.width/2.35f, Screen.width/10f, 220f, 40),string.Empty+ second2.ToString() + second1.ToString()+":"+timerFractionHigh.ToString() + timerFractionLow.ToString(),style2);


		if (killwindow) 
		{
			GUI.Window(1,new Rect(0,0, Screen.width, Screen.height),DokillWindow,string.Empty);	
		}
		if (capture && !quit) 
		{
			GUI.Window(2,new Rect(0,0, Screen.width, Screen.height),DoCaptureWindow,string.Empty);	
		}
		if (taskwindow) 
		{
			GUI.Window(3,new Rect(0,posy2, Screen.width, scaley2),DotaskWindow,string.Empty);
		}
		if (quit) 
		{
			GUI.Window(4,new Rect(-5,Screen.height/3.5f,Screen.width+10,Screen.width/1.8f),DoQuitWindow,string.Empty);
		}
		if (audiowindow) 
		{
			GUI.Window(5,new Rect(-5,Screen.height/3.5f,Screen.width+10,Screen.width/1.8f),DoAudioWindow,string.Empty);
		}
		// The pause toggle responds only with the intro, result and defeat screens closed. Closing
		// the panel collapses it to zero height and restores time.
		if (GUI.Button( new Rect (Screen.width-Screen.width/7.2f , 0 , Screen.width/7.2f , Screen.width/7.2f),string.Empty)&& tawindow==false && killwindow==false && taskwindow == false) 
		{
			sound.GetComponent<audio00>().click.Play();
			if(showwindow==false)
				{showwindow =true;}
			else
			{showwindow =false;
				beibanh = 0;
				Time.timeScale = 1;
			}
		}
		if (showwindow==false)
			GUI.DrawTexture(new Rect (Screen.width-Screen.width/7.2f , 0 , Screen.width/7.2f , Screen.width/7.2f),zanting);

		if (showwindow==true)
		{
			GUI.DrawTexture(new Rect (Screen.width-Screen.width/7.2f , 0 , Screen.width/7.2f , beibanh),beiban);
			GUI.DrawTexture(new Rect(Screen.width-Screen.width/7.2f , 0 , Screen.width/7.2f , Screen.width/7.2f),kaishi);
			
			// Scaled time is held at 0 on every frame the panel is open.
			Time.timeScale=0;
			
			// With Screen.width at 720 the unit width/7.2 is 100, so the photo button appears once
			// the panel passes 250 pixels, settings after 375, the custom button after 390 and
			// replay after 400.
			if ( beibanh > Screen.width/7.2f *2.5f && GUI.Button(new Rect (Screen.width-Screen.width/7.2f , Screen.width/7.2f *1.25f ,
			                                                               Screen.width/7.2f , Screen.width/7.2f),string.Empty,GUI.skin.GetStyle("paizhao")))
			{
				// Time resumes before the capture starts, so the one-second WaitForSeconds in
				// gettimego, which counts scaled time, can elapse.
				Time.timeScale = 1;
				sound.GetComponent<audio00>().paizhao.Play();
				showwindow=false;
				StartCoroutine(CaptureImage()); 		
				}
			
			if ( beibanh > Screen.width/7.2f *3.75f && GUI.Button( new Rect (Screen.width-Screen.width/7.2f , Screen.width/7.2f *2.5f ,
			                                                               Screen.width/7.2f , Screen.width/7.2f),string.Empty,GUI.skin.GetStyle("shezhi"))) 
			{
				sound.GetComponent<audio00>().click.Play();
				showwindow=false;
				Time.timeScale = 1;
				audiowindow=true;
			}

			if ( beibanh > Screen.width/7.2f *3.9f && GUI.Button( new Rect (Screen.width-Screen.width/7.2f , Screen.width/7.2f *3.75f ,
			                                                               Screen.width/7.2f , Screen.width/7.2f),string.Empty,GUI.skin.GetStyle("custom"))) 
			{
				sound.GetComponent<audio00>().click.Play();
				Application.LoadLevel(14);
				showwindow=false;
				Time.timeScale = 1;
			}
			
			if ( beibanh > Screen.width/7.2f *4 && GUI.Button( new Rect (Screen.width-Screen.width/7.2f , Screen.width/7.2f *5 ,
			                                                               Screen.width/7.2f , Screen.width/7.2f),string.Empty,GUI.skin.GetStyle("replay"))) 
			{
				sound.GetComponent<audio00>().click.Play();
				Application.LoadLevel(4);
				showwindow=false;
				Time.timeScale = 1;
			}
		}

		// Tool buttons work only while the pause panel is closed, and each requires Stage above
		// its cost minus one, so Stage holds at least the cost when that tool is armed.
		if(showwindow == false)
		{
			if(	GUI.Button(new Rect(Screen.width/7* 4.05f, Screen.height -Screen.width/8f  , Screen.width/7*0.98f, Screen.width/8f),string.Empty)
			   &&taskJB.Stage>9)
			{

				jiansu1 =true;gasArmed =false;clipArmed=false;brickArmed=false;
				sound.GetComponent<audio00>().dianji.Play();
		}

			if(	GUI.Button(new Rect(Screen.width/7* 3.05f, Screen.height - Screen.width/8f  , Screen.width/7* 0.98f, Screen.width/8f),string.Empty)
			   &&taskJB.Stage>49)
			{
				gasArmed =true;clipArmed=false;brickArmed=false;jiansu1 =false;
				sound.GetComponent<audio00>().dianji.Play();
			}
			
			if(	GUI.Button(new Rect(Screen.width/7* 2.05f, Screen.height - Screen.width/8f  , Screen.width/7* 0.98f, Screen.width/8f),string.Empty)
			   &&taskJB.Stage>29)
			{
				brickArmed =true;clipArmed=false;gasArmed =false;jiansu1 =false;
				sound.GetComponent<audio00>().dianji.Play();
			}

		}



	}
	
	
	/// <summary>
	/// Intro window showing the two new tools and the 120-kill goal. Its OK button closes it and
	/// clears PauseState.Flag, which lets the countdown and tool placement begin.
	/// </summary>
	void taWindow( int windowID )
	{
		GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height/1.12f), tsban);
		GUI.Label(new Rect(Screen.width/3f, Screen.height/5.5f, 2000f, 50), "获得新道具！",style0);
		GUI.DrawTexture(new Rect(Screen.width/8, Screen.height/3.8f, Screen.width/6, Screen.width/6),itemFrameTexture);
		GUI.DrawTexture(new Rect(Screen.width/6.6f, Screen.height/3.6f, Screen.width/9.5f, Screen.width/9.5f), gasIconTexture);
		GUI.Label(new Rect(Screen.width/3.5f, Screen.height/3.5f, 2000f, 50), "毒气 " ,style); 
		GUI.Label(new Rect(Screen.width/3.5f, Screen.height/3.1f, 2000f, 50), "施放毒气,十字范围内老鼠都完蛋.",style);

		GUI.DrawTexture(new Rect(Screen.width/8, Screen.height/2.65f, Screen.width/6, Screen.width/6),itemFrameTexture);
		GUI.DrawTexture(new Rect(Screen.width/6.5f, Screen.height/2.55f, Screen.width/9.5f, Screen.width/9.5f), glueIconTexture);
		GUI.Label(new Rect(Screen.width/3.5f, Screen.height/2.5f, 2000f, 50), "胶水",style); 
		GUI.Label(new Rect(Screen.width/3.5f, Screen.height/2.3f, 2000f, 50), "能粘住老鼠,使其行走速度减慢.",style);

		GUI.Label(new Rect(Screen.width/7f, Screen.height/1.75f, 2000f, 50), "目标：",style0);
		GUI.DrawTexture(new Rect(Screen.width/9, Screen.height/1.6f, Screen.width/3f, Screen.width/6),goalFrameTexture);
		GUI.DrawTexture(new Rect(Screen.width/6.9f, Screen.height/1.53f, Screen.width/11f, Screen.width/11f), smallMouseIconTexture);
		GUI.DrawTexture(new Rect(Screen.width/4.5f, Screen.height/1.56f, Screen.width/9.5f, Screen.width/9.5f), uimushu);
		GUI.DrawTexture(new Rect(Screen.width/3.1f, Screen.height/1.56f, Screen.width/9.5f, Screen.width/9.5f), uigongshu);
		GUI.Label(new Rect(Screen.width/2.2f, Screen.height/1.5f, 2000f, 50), "消灭120只老鼠.",style); 

		if (GUI.Button(new Rect(Screen.width/2 -Screen.width/7.6f, Screen.height/1.285f , Screen.width/3.8f, Screen.height/12f),string.Empty,GUI.skin.GetStyle("ok")))
		{
			sound.GetComponent<audio00>().click.Play();
			tawindow =false;
			PauseState.Flag=0;
		}


	}
	
	/// <summary>
	/// Holds scaled time at 0 on each frame it is drawn. Only the middle button restores time and
	/// clears quit; the other two load scenes 4 and 14.
	/// </summary>
	void DoQuitWindow( int windowID )
	{
		Time.timeScale = 0;

		if (GUI.Button(new Rect((Screen.width-Screen.width/2f)/2, Screen.width/4.7f, Screen.width/2f, Screen.width/7f),string.Empty,GUI.skin.GetStyle("cxks")))
		{
			sound.GetComponent<audio00>().click.Play();
			Application.LoadLevel(4);
		}

		if (GUI.Button(new Rect((Screen.width-Screen.width/1.8f)/2, Screen.width/25f, Screen.width/1.8f, Screen.width/6.2f),string.Empty,GUI.skin.GetStyle("fhyx"))) 
		{
			sound.GetComponent<audio00>().click.Play();
			Time.timeScale = 1;
			quit=false;
		}

		if (GUI.Button (new Rect((Screen.width- Screen.width/2.2f)/2, Screen.width/2.7f, Screen.width/2.2f, Screen.width/7.4f),string.Empty,GUI.skin.GetStyle("quit"))) 
		{
			sound.GetComponent<audio00>().click.Play();
			Application.LoadLevel(14);
		}
	}

	/// <summary>
	/// Each button flips a static audio00 volume between 0 and 1. A value other than 0 or 1 is left
	/// unchanged and gets no icon.
	/// </summary>
	void DoAudioWindow( int windowID )
	{
		Time.timeScale = 0;

		GUI.DrawTexture(new Rect((Screen.width-Screen.width/1.5f)/2, Screen.width/30, Screen.width/1.5f, Screen.width/2f),shezhiban);

		if (audio00.EffectVolume == 1)
		GUI.DrawTexture(new Rect((Screen.width-Screen.width/5.5f)/2, Screen.width/4.4f, Screen.width/5f, Screen.width/10f),audioON);

		if (audio00.EffectVolume == 0)
			GUI.DrawTexture(new Rect((Screen.width-Screen.width/5.5f)/2, Screen.width/4.4f, Screen.width/5f, Screen.width/10f),audioOFF);

		if (audio00.MusicVolume == 1)
			GUI.DrawTexture(new Rect((Screen.width-Screen.width/5.5f)/2, Screen.width/3f, Screen.width/5f, Screen.width/10f),audioON);
		
		if (audio00.MusicVolume == 0)
			GUI.DrawTexture(new Rect((Screen.width-Screen.width/5.5f)/2, Screen.width/3f, Screen.width/5f, Screen.width/10f),audioOFF);


		if (GUI.Button(new Rect((Screen.width-Screen.width/5.5f)/2, Screen.width/4.4f, Screen.width/5f, Screen.width/10f),string.Empty))
		{
			sound.GetComponent<audio00>().click.Play();
			if (audio00.EffectVolume ==1)
				audio00.EffectVolume =0;
			else if (audio00.EffectVolume ==0)
				audio00.EffectVolume =1;
		}
		if (GUI.Button(new Rect((Screen.width-Screen.width/5.5f)/2, Screen.width/3f, Screen.width/5f, Screen.width/10f),string.Empty))
		{
			sound.GetComponent<audio00>().click.Play();
			if (audio00.MusicVolume ==1)
				audio00.MusicVolume =0;
			else if (audio00.MusicVolume ==0)
				audio00.MusicVolume =1;
		}

		// Closing is the only way out of this window and restores scaled time.
		if (GUI.Button(new Rect(Screen.width/1.45f, Screen.width/2-Screen.width/8, Screen.width/8, Screen.width/8),close)) 
		{
			sound.GetComponent<audio00>().click.Play();
			audiowindow  = false;
			Time.timeScale = 1;
		}


	}



	/// <summary>
	/// star is recomputed here from killamt on each frame, so it changes only while this window is
	/// open. Any star also sets custom.x5 to 1 and stores it under x5.
	/// </summary>
	void DotaskWindow(int windowID)
	{


		if (star>0)
		{ custom.x5=1;
			PlayerPrefs.SetInt("x5" , custom.x5);
		}

		float w= Screen.width;
		float h= Screen.height;

		if (star>0)
			GUI.DrawTexture(new Rect(w/5 , 0 , w/1.7f , h/3.5f), task1);

		if (star<1)
			GUI.DrawTexture(new Rect(w/5 , 0 , w/1.7f , h/3.5f), task0);


		GUI.DrawTexture(new Rect(w/11 *3.8f, h/4.6f, w/12, w/12),empty);
		GUI.DrawTexture(new Rect(w/11 *5f, h/4.6f, w/12, w/12),empty);
		GUI.DrawTexture(new Rect(w/11 *6.1f, h/4.6f, w/12, w/12),empty);
		
		// Each threshold overwrites star, so 250 kills ends at 3.
		if(taskJB.killamt > 119)
		{GUI.DrawTexture(new Rect(w/11 *3.8f, start1y, w/12, w/12),closeButton);
			star = 1;
		}

		if(taskJB.killamt > 179)
		{
			star =2;
			GUI.DrawTexture(new Rect(w/11 *5f, start2y, w/12, w/12),closeButton);
			
			if ((start2y < Screen.height/4.5f || start2y == Screen.height/4.5f) && start2 == 0)
			{
				sound.GetComponent<audio00>().start.Play();
				start2 = 1;
			}
			
		}
		
		if(taskJB.killamt > 239)
		{
			star =3;
			GUI.DrawTexture(new Rect(w/11 *6.1f, start3y, w/12, w/12),closeButton);
			
			if ((start3y < Screen.height/4.5f || start3y == Screen.height/4.5f) && start3 == 0)
			{
				sound.GetComponent<audio00>().start.Play();
				start3 = 1;
			}
		}

		// Even ticks give the smaller next button and odd ticks the larger, so it pulses as
		// animationTick advances.
		if (animationTick %2 == 0)
		{nextsize = Screen.width/7f; 
			nextButtonX = w/11 * 7.9f;
			nextposy = h/3.2f;}
		
		if (animationTick %2 > 0)
		{nextsize = Screen.width/6.5f; 
			nextButtonX = w/11 * 7.86f;
			nextposy = h/3.25f;}

		// The buttons appear at once with no star; otherwise they wait until the highest earned
		// star has fallen below Screen.height/4.4. The next button also needs at least one star.
		if (star <1 || star == 1 && start1y < Screen.height/4.4f || star == 2 && start2y < Screen.height/4.4f || star == 3 && start3y < Screen.height/4.4f)
		{
		if (GUI.Button(new Rect(w/11 *1.6f, h/3.2f ,Screen.width/7f, Screen.width/7f),string.Empty,GUI.skin.GetStyle("replay"))) 
		{
			sound.GetComponent<audio00>().click.Play();
			taskwindow = false;
			Application.LoadLevel(4);
		}
		if (GUI.Button(new Rect(w/11 *4.75f, h/3.2f, Screen.width/7f, Screen.width/7f),string.Empty,GUI.skin.GetStyle("custom"))) 
		{
			sound.GetComponent<audio00>().click.Play();
			taskwindow = false;
			Application.LoadLevel(14);
		}
		if (star > 0 && GUI.Button(new Rect(nextButtonX,  nextposy, nextsize, nextsize),string.Empty,GUI.skin.GetStyle("next"))) 
		{
			sound.GetComponent<audio00>().click.Play();
			taskwindow = false;
			Application.LoadLevel(5);
		}
		}

		// The new star count is stored under s4 only when it exceeds the in-memory custom02.s4.
		if (star > custom02.s4) 
		{
			PlayerPrefs.SetInt("s4" , star);
		}
	}
	
	
	/// <summary>
	/// Defeat screen drawn over a full-screen backdrop; both buttons clear killwindow and leave the
	/// level by loading scene 4 or 14.
	/// </summary>
	void DokillWindow(int windowID)
	{
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), heiban);
		GUI.DrawTexture(new Rect(0,Screen.height/3f, Screen.width, Screen.height/4f),killwin);
		if (GUI.Button(new Rect(Screen.width/9f, Screen.height/1.8f, Screen.width/7f, Screen.width/7f),string.Empty,GUI.skin.GetStyle("replay")))
		{
			sound.GetComponent<audio00>().click.Play();
			killwindow = false;
			Application.LoadLevel(4);
		}
		if (GUI.Button(new Rect(Screen.width/1.25f, Screen.height/1.8f, Screen.width/7f, Screen.width/7f),string.Empty,GUI.skin.GetStyle("custom")))
		{
			sound.GetComponent<audio00>().click.Play();
			killwindow = false;
			Application.LoadLevel(14);
		}

	}

	
	
	/// <summary>
	/// Holds time at 0 while the captured image is shown. Close drops imgTexture and resumes time.
	/// Share does the same and also sets quit, which hides this window through the capture
	/// &amp;&amp; !quit test and opens the quit window.
	/// </summary>
	void DoCaptureWindow( int windowID )
	{
		Time.timeScale = 0;
		GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height/1.12f), tsban);
		GUI.Label(new Rect(Screen.width/8f, Screen.height/5.2f, 2000f, 50), "分享是一种美德。",style); //加文字
		if (imgTexture!=null)    
		{
			GUI.DrawTexture(new Rect(Screen.width/4f, Screen.height/4f, Screen.width/2f, Screen.height/2.05f),imgTexture); 
		}

		if (GUI.Button(new Rect(Screen.width/1.2f, Screen.height/10f, Screen.width/8f, Screen.width/8f),close)) 
		{
			capture = false;
			Time.timeScale = 1;
			imgTexture = null;
		}
		
		if (GUI.Button(new Rect(Screen.width/2 -Screen.width/7.6f, Screen.height/1.285f , Screen.width/3.8f, Screen.height/12f),string.Empty,GUI.skin.GetStyle("share")))
		{
			com.tortevik.share.ShareFriend.shareFriend("","");
			capture = false;
			Time.timeScale = 1;
			imgTexture = null;
			quit = true;
		}
		
	}
	
	/// <summary>
	/// Screenshot chain: capture, wait one frame, then gettimego waits one second before loading
	/// the image from the path that the share plugin reports.
	/// </summary>
	IEnumerator CaptureImage()
	{
		Application.CaptureScreenshot("Screenshot.jpg");  
		yield return null;
		StartCoroutine(gettimego());

	}
	IEnumerator gettimego()
	{
		yield return new WaitForSeconds(1f);
		StartCoroutine(GetTexture("file://" + com.tortevik.share.ShareFriend.getCaptureImagePath())); 
	}
	
	/// <summary>
	/// Only a finished load with no error sets imgTexture and capture, so a failed load leaves the
	/// capture window closed.
	/// </summary>
	IEnumerator GetTexture(string url)
	{
		WWW www = new WWW (url); 
		yield return www;
		if (www.isDone && www.error == null)  
		{
			imgTexture = www.texture;  
			capture = true;
		}
	}


}
