/*
 * Runs one timed level: a 90-second countdown, a kill-progress bar with three star thresholds at
 * 150, 225 and 300 of taskJB.killamt, and three placeable items paid for from the taskJB.Stage
 * balance. Start resets the shared static timer and star count, adds 350 to Stage and opens the
 * intro window. Update ticks the timer, animates window positions and turns a left click into an
 * item placement by raycast. OnGUI draws the HUD every frame and opens whichever modal windows the
 * bool flags select. Time.timeScale is the pause mechanism: the menu, quit, audio, capture and
 * game-over paths set it to 0 and their buttons set it back to 1.
 */
using UnityEngine;
using System.Collections;
public class UIxinshou05 : MonoBehaviour
{
	public Firecracker FirecrackerPrefab; 
	public shikuai01 BrickPrefab; 
	public Mine WaterPrefab;
	/// <summary>
	/// Spawned at the clicked world point whenever an armed item's raycast hits nothing.
	/// </summary>
	public GameObject MissEffectPrefab;
	public Texture closeButton; 
	public Texture killwin;
	public Texture task1;
	public Texture task0;
	public Texture empty;
	public Texture FirecrackerIconTexture;
	public Texture uishikuai;
	public Texture WaterIconTexture;
	public Texture ExtraIconTexture;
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
	public Texture ExtraEnabledTexture;
	public Texture ExtraDisabledTexture;
	public Texture WaterEnabledTexture;
	public Texture WaterDisabledTexture;
	public Texture FirecrackerEnabledTexture;
	public Texture FirecrackerDisabledTexture;
	public Texture keng;
	public Texture ProgressBarBgTexture;
	public Texture ProgressBarFillTexture;
	public Texture starD;
	public Texture close;
	public Texture Coin40Texture;
	public Texture Coin30Texture;
	public Texture Coin50Texture;
	public Texture Coin60Texture;
	public Texture ItemCardTexture;
	public Texture TargetCardTexture;
	public Texture uimushu;
	public Texture SmallMouseIconTexture;
	public Texture uigongshu;
	public Texture tsban;
	public Texture2D imgTexture;
	/// <summary>
	/// Set once the screenshot texture has loaded; while true and quit is false, OnGUI shows the
	/// share window.
	/// </summary>
	bool capture = false;
	/// <summary>
	/// Countdown digits, static and reset by Start. MillisecondsOnes drops by one every timeRate
	/// (0.1 s), so it counts tenths; second1 is the units digit of seconds and second2 the tens
	/// digit. MillisecondsTens is only reset and displayed.
	/// </summary>
	public static int MillisecondsOnes=0 ;
	public static int MillisecondsTens;
	public static int second1 ;
	public static int second2 ;
	/// <summary>
	/// Interval between countdown ticks; nexttime holds the Time.time at which the next tick is
	/// due.
	/// </summary>
	float timeRate = 0.1f;
	float nexttime;
	/// <summary>
	/// Latches so each star-threshold sound in Update plays once.
	/// </summary>
	private float st1=0; private float st2=0;private float st3=0;
	/// <summary>
	/// Font sizes and colours are set at the start of every OnGUI pass, scaled from the current
	/// screen size.
	/// </summary>
	GUIStyle style0 =new GUIStyle();
	GUIStyle style = new GUIStyle();
	GUIStyle style2 =new GUIStyle();
	GUIStyle style3 =new GUIStyle();
	public GUISkin customSkin ;
	/// <summary>
	/// tawindow is the intro card, taskwindow the end-of-time results, showwindow the pause menu
	/// and killwindow the out-of-lives screen; click placement is blocked while any of them, quit
	/// or audiowindow is set.
	/// </summary>
	bool tawindow = false;
	bool taskwindow = false;
	bool showwindow = false;
	bool killwindow = false;
	/// <summary>
	/// A HUD button press leaves at most one of these true, since each button clears the other
	/// three; the flag survives a missed click and clears only after a successful placement.
	/// </summary>
	public bool FirecrackerArmed=false;
	public bool BrickArmed=false;
	public bool ExtraArmed=false;
	public bool WaterArmed=false;
	bool quit = false;
	bool audiowindow = false;
	/// <summary>
	/// posy2 and scaley2 become the y and height of the results window as it slides in; posy and
	/// scaley animate the same way for the intro.
	/// </summary>
	public float posy;
	public float scaley;
	public float posy2;
	public float scaley2;
	/// <summary>
	/// Y of the three star icons inside the results window; they start low and move up one after
	/// another.
	/// </summary>
	public float start1y;
	public float start2y;
	public float start3y;
	public float caty;
	/// <summary>
	/// Stars earned, 0 to 3, set by DotaskWindow from killamt.
	/// </summary>
	public static int star=0;
	/// <summary>
	/// Height of the pause-menu backdrop; it grows in Update and its size decides which menu
	/// buttons exist yet.
	/// </summary>
	public float beibanh;
	/// <summary>
	/// Latches so each star-landing sound plays once.
	/// </summary>
	private float start1 = 0; private float start2 = 0; private float start3 = 0;
	/// <summary>
	/// Incremented on a timer; its parity makes the results window's next button pulse.
	/// </summary>
	public float BlinkCounter=0;
	public float next=0;
	public float nextsize=0;
	public float NextButtonX = 0;
	public float nextposy = 0;
	private GameObject sound;
	void Start()
	{ 
		// Every sound goes through the audio00 component on the scene object named "sound"; if
		// that object is absent, Find returns null and this line throws.
		sound = GameObject.Find("sound");
		sound.GetComponent<audio00>().beijing.Play ();
		posy = Screen.height/2.7f;
		scaley = 0;

		posy2 = Screen.height/2.5f;
		scaley2 = 0;

		// Star icons start at height/1.2, well below their resting row near height/4.5.
		start1y = Screen.height/1.2f;
		start2y = Screen.height/1.2f;start3y = Screen.height/1.2f;
		caty = Screen.height/1.5f;
	
		// star and the timer digits are static, so without this reset they would carry values from
		// an earlier run.
		star = 0;

	 	// Adds to whatever Stage already holds; items cost 30, 50 and 60 from it. Example: from 0,
	 	// Stage becomes 350, enough for five firecrackers (350 - 300 = 50 left).
	 	taskJB.Stage+=350;
		shuamt.amount=0;
		MillisecondsOnes = 0;
		MillisecondsTens=0;
 		second1=0;
		// Timer starts at 90:00.
		second2=9;
		// Pause windows set timeScale to 0 and a scene load does not reset it, so normal time is
		// forced here.
		Time.timeScale = 1;
		// The countdown stays frozen until this intro window is closed.
		tawindow = true;
	}
	
	void Update()
	{

		// Equality tests, so each sound plays on a frame where the count is exactly that value;
		// st1 to st3 keep it to once.
		if (taskJB.killamt ==150 && st1==0) {
			sound.GetComponent<audio00>().start.Play ();
			st1=1;

		}
		if (taskJB.killamt ==225 && st2==0) {
			sound.GetComponent<audio00>().start.Play ();
			st2=1;
		}
		if (taskJB.killamt ==300 && st3==0) {
			sound.GetComponent<audio00>().start.Play ();
			st3=1;
		}
		// BlinkCounter steps every 0.25 s of scaled time.
		if (Time.time > next) {
			next = Time.time + 0.25f;
			BlinkCounter=BlinkCounter+1;
		
		}
	 
 	    	// Update still runs at timeScale 0, so the backdrop keeps growing by 30 px per frame
 	    	// to height/1.6 while the game is paused.
 	    	if (showwindow ) {
					if (beibanh <Screen.height/1.6f) {
					beibanh = beibanh+30;
					}
		 }
		// The countdown runs only with no intro or results window and PauseState.Flag at 0;
		// timeScale 0 also freezes Time.time, so pause windows halt it too.
		if (tawindow ==false && taskwindow ==false && PauseState.Flag ==0) {
				if (Time.time > nexttime) {
					nexttime = Time.time + timeRate;
					MillisecondsOnes=MillisecondsOnes-1;
				}
				// Digits borrow like a subtraction: from 90:00 the first tick makes ones -1 into 9
				// and second1 -1 into 9 with second2 now 8, i.e. 89.9 s; 900 ticks of 0.1 s reach
				// all zeros.
				if (MillisecondsOnes<0) {MillisecondsOnes=9; second1=second1-1;}
				if (second1<0) {second1=9;second2=second2-1;}
		}

			// At all zeros the results window opens and PauseState.Flag = 1 stops the countdown;
			// this branch also steps BlinkCounter, sharing the next timestamp.
			if (second2<1 && second1<1 && MillisecondsOnes<1){taskwindow = true;PauseState.Flag =1;
									if (Time.time > next) {
										next = Time.time + 0.2f;
										BlinkCounter=BlinkCounter+1;
									}
				}

			// Rechecked every frame: no lives left shows the game-over window with time frozen.
			if ( taskJB.lives<1) {killwindow = true; Time.timeScale=0 ;}
					// Intro animation: posy rises 20 px and scaley grows 40 px per frame until
					// their limits.
					if (tawindow ) {
						if (posy > (Screen.height / 4.3f)) {posy=posy-20;
							}
				
						if (scaley <(Screen.height/3.8f)) {scaley = scaley+40;}}
					
					// Results window slides to height/4 while its height grows to height/2.4.
					if (taskwindow ) {
						if (posy2 > (Screen.height / 4f)) {posy2=posy2-20;
						}
					
						if (scaley2 <(Screen.height/2.4f)) {scaley2 = scaley2+40;}
					
						// Each star moves up by height/44 per frame until height/4.5; the second
						// and third start only after the one before has passed height/4.4, so they
						// arrive in sequence.
						if (start1y > Screen.height/4.5f) {start1y=start1y-Screen.height/44f;}
						if (start2y > Screen.height/4.5f && start1y<Screen.height/4.4f) {start2y=start2y-Screen.height/44f;}
						if (start3y > Screen.height/4.5f && start2y<Screen.height/4.4f) {start3y=start3y-Screen.height/44f;}
						// First star landing plays two sounds once; the other two landings are
						// handled in DotaskWindow.
						if (start1y<Screen.height/4.4f ||start1y==Screen.height/4.4f) {if (start1==0) {sound.GetComponent<audio00>().start.Play ();
								sound.GetComponent<audio00>().guoguan.Play ();
								start1=1;}
						}
						}
	 

	
					// Clicks place items only when no window or menu is open.
					if (showwindow==false && tawindow ==false && quit==false && audiowindow==false && taskwindow==false && killwindow==false) {
								if (FirecrackerArmed&&Input.GetMouseButtonDown(0))
								{
										// camera is the Camera on this GameObject; the click point
										// is put at z = 0 and cast along +z for 2 units.
										Vector3 v=camera.ScreenToWorldPoint(Input.mousePosition);
										v.z=0;			
										RaycastHit hit;
										if (Physics.Raycast(v,Vector3.forward,out hit,2)) {
												Firecracker s=Instantiate(FirecrackerPrefab) as Firecracker;
												// The item takes the hit object's position and the
												// hit object is pushed back to z = 10, behind the
												// item.
												s.transform.position=hit.transform.position;
												hit.transform.position =new Vector3(s.transform.position.x,s.transform.position.y,10);
												// Firecracker costs 60 and is charged only on a hit.
												taskJB.Stage=taskJB.Stage-60;
												FirecrackerArmed=false;}
										else {
												// A miss spawns the effect and leaves the item
												// armed.
												Instantiate(MissEffectPrefab,v,Quaternion.identity);
									
										}
								}
						
								if(BrickArmed && Input.GetMouseButtonDown(0))
								{
										Vector3 u=camera.ScreenToWorldPoint(Input.mousePosition);
										u.z = 0;
										RaycastHit hit1;
										if(Physics.Raycast(u,Vector3.forward,out hit1,2))
										{
												shikuai01 ss=Instantiate(BrickPrefab) as shikuai01;
												// Brick goes to z = -5, in front of the hit object,
												// which moves to z = 10.
												ss.transform.position=new Vector3(hit1.transform.position.x,hit1.transform.position.y,-5);
												hit1.transform.position=new Vector3(ss.transform.position.x,ss.transform.position.y,10);
												BrickArmed=false;
												// Brick costs 30.
												taskJB.Stage=taskJB.Stage-30;
												sound.GetComponent<audio00>().WoodBlockSound.Play ();
						
 										}
										else {
												Instantiate(MissEffectPrefab,u,Quaternion.identity);
										}
								}
						 
								if(WaterArmed && Input.GetMouseButtonDown(0))
								{
										Vector3 w=camera.ScreenToWorldPoint(Input.mousePosition);
										w.z=0;
										RaycastHit hit2;
										if (Physics.Raycast(w,Vector3.forward,out hit2,2)) {
												Mine s=Instantiate(WaterPrefab) as Mine;
												s.transform.position=hit2.transform.position;
												// Water pushes the hit object to z = 15 and costs
												// 50.
												hit2.transform.position =new Vector3(s.transform.position.x,s.transform.position.y,15);
												WaterArmed=false;
												taskJB.Stage=taskJB.Stage-50;
												sound.GetComponent<audio00>().WaterSound.Play ();
						
										}
										else {
												Instantiate(MissEffectPrefab,w,Quaternion.identity);
										}
								}
				}
			
 					// Escape opens the quit window, which pauses the game.
 					if (Input.GetKey(KeyCode.Escape)) {
                                 quit = true;
                         }
	}
 	
	/// <summary>
	/// Any focus change, gained or lost, opens the quit window.
	/// </summary>
	void OnApplicationFocus(bool focusStatus) {
			quit = true;
		
		}
	/// <summary>
	/// OnGUI runs several times per frame, so every draw below repeats; later draws appear on top
	/// of earlier ones.
	/// </summary>
	void OnGUI () {
		GUI.skin = customSkin;
 		style0.fontSize = Screen.height / 25;
 		style0.normal.textColor = new Color (0.8f, 1.0f, 1.0f, 0.9f);
 		style0.fontStyle = FontStyle.Italic;
 		style.fontSize = Screen.width / 25;
 		style.normal.textColor = new Color (1.0f,0.9f,0.1f,0.9f);
 		style.fontStyle = FontStyle.Italic;
 		style2.fontSize = Screen.height / 34;
 		style2.normal.textColor = new Color (1.0f, 0.0f, 0.0f, 1.0f);
 		style3.fontSize = Screen.height / 36;
 		style3.normal.textColor = new Color (1.0f, 1.0f, 1.0f, 1.0f);
 
	 

		// Fill width is killamt/300 of Screen.width/3.05, clamped at 300 kills. Example: 720 px
		// wide and 150 kills gives about 118 px.
		GUI.DrawTexture(new Rect(0,0,Screen.width/2.4f,Screen.width/10f),ProgressBarBgTexture); 
				if (taskJB.killamt < 301) {
						GUI.DrawTexture(new Rect (Screen.width / 15f, 0, Screen.width / 3.05f * taskJB.killamt / 300, Screen.width / 10f), ProgressBarFillTexture);
				}
				if (taskJB.killamt >300) {
						GUI.DrawTexture(new Rect (Screen.width / 15f, 0, Screen.width / 3.05f, Screen.width / 10f), ProgressBarFillTexture);
				}
 		GUI.DrawTexture(new Rect(0,0,Screen.width/2.6f,Screen.width/10f),starD);
  		GUI.DrawTexture(new Rect(Screen.width/50f,Screen.height/100f,Screen.width/15f,Screen.width/15f),closeButton); 
		// Three empty slots along the bar; the blocks below cover them with closeButton as killamt
		// passes 149, 224 and 299.
		GUI.DrawTexture(new Rect(Screen.width/3f,Screen.height/80f,Screen.width/17f,Screen.width/17f),empty);
		GUI.DrawTexture(new Rect(Screen.width/5.5f,Screen.height/68f,Screen.width/20f,Screen.width/20f),empty);
		GUI.DrawTexture(new Rect(Screen.width/3.9f,Screen.height/75f,Screen.width/18.5f,Screen.width/18.5f),empty);
		
		
		if (taskJB.killamt >149) {
				GUI.DrawTexture (new Rect (Screen.width / 5.5f, Screen.height / 68f, Screen.width / 20f, Screen.width / 20f), closeButton);
		}
		
		if (taskJB.killamt >224) {
				GUI.DrawTexture (new Rect (Screen.width / 3.9f, Screen.height / 75f, Screen.width / 18.5f, Screen.width / 18.5f), closeButton);
		}

		if (taskJB.killamt >299) {
				GUI.DrawTexture (new Rect (Screen.width/3f, Screen.height/80f, Screen.width/17f,Screen.width/17f), closeButton);
		}

 	 

		// Three item slots at 2.1, 3.1 and 4.1 sevenths of the width: brick, water, firecracker.
		GUI.DrawTexture(new Rect(Screen.width / 7* 2.1f,Screen.height -Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),keng);
		GUI.DrawTexture(new Rect(Screen.width / 7* 3.1f,Screen.height -Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),keng);
		GUI.DrawTexture(new Rect(Screen.width / 7* 4.1f,Screen.height -Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),keng);
		GUI.DrawTexture(new Rect(Screen.width / 1.30f,Screen.height/6.3f,Screen.width/5.2f,Screen.width/9f),liveban);
				// Each slot shows its enabled texture only while Stage covers that item's cost
				// (30, 60, 50).
				if (taskJB.Stage>29) {
						GUI.DrawTexture(new Rect(Screen.width / 7 * 2.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),shikuaiY);
				}
				else {GUI.DrawTexture(new Rect(Screen.width / 7 * 2.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),shikuaiX);}
		
				if (taskJB.Stage>59) {
						GUI.DrawTexture(new Rect(Screen.width / 7 * 4.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),FirecrackerEnabledTexture);
				}
				else {GUI.DrawTexture(new Rect(Screen.width / 7 * 4.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),FirecrackerDisabledTexture);}
				if (taskJB.Stage>49) {
						GUI.DrawTexture(new Rect(Screen.width / 7 * 3.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),WaterEnabledTexture);
				}
				else {GUI.DrawTexture(new Rect(Screen.width / 7 * 3.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),WaterDisabledTexture);}

		// Intro and capture windows cover the whole screen; capture is held back while the quit
		// window is up.
		if (tawindow) {
						GUI.Window (0, new Rect (0, 0, Screen.width, Screen.height), taWindow, string.Empty);
		}
				if (capture && !quit) {
						GUI.Window (1, new Rect (0, 0, Screen.width, Screen.height), DoCaptureWindow, string.Empty);			
				}
				// The armed item is drawn as a larger icon above its slot.
				if (FirecrackerArmed) {GUI.DrawTexture(new Rect(Screen.width / 7f* 3.95f,Screen.height-Screen.width/5.8f,Screen.width/5.6f,Screen.width/5.6f),FirecrackerIconTexture);}
				if (BrickArmed) {GUI.DrawTexture(new Rect(Screen.width / 7f* 1.95f,Screen.height-Screen.width/5.8f,Screen.width/5.6f,Screen.width/5.6f),uishikuai);}
				if (WaterArmed) {GUI.DrawTexture(new Rect(Screen.width / 7* 2.9f,Screen.height-Screen.width/5.8f,Screen.width/5.6f,Screen.width/5.6f),WaterIconTexture);}
				


		// Price tags under the three slots, in the same order as the slots.
		GUI.DrawTexture(new Rect(Screen.width/7*2.1f,Screen.height-Screen.height/45f,Screen.width/7*0.9f,Screen.height/45f),Coin30Texture);
		GUI.DrawTexture(new Rect(Screen.width/7*3.1f,Screen.height-Screen.height/45f,Screen.width/7*0.9f,Screen.height/45f),Coin50Texture);
		GUI.DrawTexture(new Rect(Screen.width/7*4.1f,Screen.height-Screen.height/45f,Screen.width/7*0.9f,Screen.height/45f),Coin60Texture);
		GUI.Label(new Rect(Screen.width/1.25f,Screen.height/5.8f,120,40),""+taskJB.lives.ToString(),style3);
		GUI.DrawTexture(new Rect(Screen.width/2.2f,5,Screen.width/10f,Screen.width/10f),zhong);
		GUI.Label(new Rect(Screen.width/12f,Screen.height/8.5f,70,70),""+taskJB.Stage.ToString(),style3);
		GUI.Label(new Rect(Screen.width/12f,Screen.height/15f,120,40),taskJB.killamt.ToString(),style3);
		// Timer text is second2, second1, a colon, then MillisecondsTens and MillisecondsOnes,
		// concatenated.
		GUI.Label(new Rect(Screen.width / 2.35f,Screen.width / 10.0f,220,40),""+second2.ToString()+second1.ToString()+":"+MillisecondsTens.ToString()+MillisecondsOnes.ToString(),style2);
 

		if (killwindow) {
		GUI.Window (2, new Rect (0, 0, Screen.width, Screen.height), DokillWindow,string.Empty);
		}
				
		// Results window uses the animated posy2 and scaley2 as its y and height.
		if (taskwindow) {
				GUI.Window (3, new Rect (0, posy2, Screen.width, scaley2), DotaskWindow,string.Empty);
		}
				
		if (quit) {
				GUI.Window (4, new Rect (-5, Screen.height / 3.5f, Screen.width + 10, Screen.width / 1.8f), DoQuitWindow,string.Empty);
		}
				if (audiowindow) {
						GUI.Window (5, new Rect (-5, Screen.height / 3.5f, Screen.width + 10, Screen.width / 1.8f), DoAudioWindow,string.Empty);
				}
				// The pause button toggles the menu only while no intro, game-over or results
				// window is open; closing resets the backdrop height and resumes time.
				if (GUI.Button(new Rect(Screen.width-Screen.width/7.2f,0,Screen.width/7.2f,Screen.width/7.2f),string.Empty)&& tawindow==false&&killwindow==false&&taskwindow==false) {

						sound.GetComponent<audio00>().click.Play ();

						if (showwindow==false) {showwindow = true;}
						else  {showwindow=false; beibanh=0; Time.timeScale = 1; }
				}
				if (showwindow==false) {GUI.DrawTexture(new Rect(Screen.width-Screen.width/7.2f,0,Screen.width/7.2f,Screen.width/7.2f),zanting);}
				if (showwindow ) {
								GUI.DrawTexture(new Rect(Screen.width-Screen.width/7.2f,0,Screen.width/7.2f,beibanh),beiban);
								GUI.DrawTexture(new Rect(Screen.width-Screen.width/7.2f,0,Screen.width/7.2f,Screen.width/7.2f),kaishi);		
								// Time is held at 0 on every pass while the menu is open.
								Time.timeScale = 0;
								// Menu buttons appear as the backdrop grows past multiples of the
								// button size. Example, 720 px wide (unit 100): capture at 250,
								// settings at 375, custom at 390, replay at 400.
								if (beibanh>Screen.width/7.2f*2.5f &&GUI.Button(new Rect(Screen.width-Screen.width/7.2f,Screen.width/7.2f*1.25f,Screen.width/7.2f,Screen.width/7.2f),string.Empty,GUI.skin.GetStyle("paizhao"))) { 
								Time.timeScale = 1;
								sound.GetComponent<audio00>().paizhao.Play ();
								showwindow = false;
								// Time resumes before the capture chain starts, so its scaled
								// one-second wait can elapse.
								StartCoroutine(CaptureImage() );
								}
								if (beibanh>Screen.width/7.2f*3.75f &&GUI.Button(new Rect(Screen.width-Screen.width/7.2f,Screen.width/7.2f*2.5f,Screen.width/7.2f,Screen.width/7.2f),string.Empty,GUI.skin.GetStyle("shezhi"))) { 
								sound.GetComponent<audio00>().click.Play ();
								showwindow = false;
								Time.timeScale = 1;
								audiowindow = true;
								}
								if (beibanh>Screen.width/7.2f*3.9f &&GUI.Button(new Rect(Screen.width-Screen.width/7.2f,Screen.width/7.2f*3.75f,Screen.width/7.2f,Screen.width/7.2f),string.Empty,GUI.skin.GetStyle("custom"))) { 
								sound.GetComponent<audio00>().click.Play ();
								// Leaves for scene 14; replay below reloads scene 5.
								Application.LoadLevel(14);
								showwindow = false;
								Time.timeScale = 1;
								}
								if (beibanh>Screen.width/7.2f*4 &&GUI.Button(new Rect(Screen.width-Screen.width/7.2f,Screen.width/7.2f*5f,Screen.width/7.2f,Screen.width/7.2f),string.Empty,GUI.skin.GetStyle("replay"))) { 
								sound.GetComponent<audio00>().click.Play ();
								Application.LoadLevel(5);
								showwindow = false;
								Time.timeScale = 1;
								}
						}
		// Item buttons are hidden while the menu is open; each needs Stage at least its cost, arms
		// its item and clears the others.
		if (showwindow==false)	{
				if(GUI.Button(new Rect(Screen.width / 7* 4.05f,Screen.height-Screen.width/8f,Screen.width/7*0.98f,Screen.width/8f),string.Empty)&& taskJB.Stage>59)
					{
						FirecrackerArmed=true;
						ExtraArmed=false;BrickArmed=false;WaterArmed=false;
						sound.GetComponent<audio00>().dianji.Play ();
					}
					 
					if(GUI.Button(new Rect(Screen.width / 7* 2.05f,Screen.height-Screen.width/8f,Screen.width/7*0.98f,Screen.width/8f),string.Empty)&& taskJB.Stage>29)
					{
						BrickArmed=true;FirecrackerArmed=false;ExtraArmed=false;WaterArmed=false;
						sound.GetComponent<audio00>().dianji.Play ();
					}
					 
					if (GUI.Button(new Rect(Screen.width / 7* 3.05f,Screen.height-Screen.width/8f,Screen.width/7*0.98f,Screen.width/8f),string.Empty)&& taskJB.Stage>49)
					{
						WaterArmed=true;BrickArmed=false;FirecrackerArmed=false;ExtraArmed=false;
						sound.GetComponent<audio00>().dianji.Play ();
					}
				}
	}
					
 
	/// <summary>
	/// Intro card showing the new item with its icon and price and the kill target; OK closes it
	/// and clears PauseState.Flag so the countdown can start.
	/// </summary>
	void taWindow(int windowID){
                      
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height/1.12f),tsban);
			GUI.Label(new Rect(Screen.width/3f, Screen.height/5.5f, 2000, 50), "获得新道具！",style0);					 
			GUI.DrawTexture(new Rect(Screen.width/8, Screen.height/3.5f, Screen.width/6, Screen.width/6), ItemCardTexture); 
			GUI.DrawTexture(new Rect(Screen.width/6.6f, Screen.height/3.3f, Screen.width/9.5f, Screen.width/9.5f), FirecrackerIconTexture);
			GUI.DrawTexture(new Rect(Screen.width/6.0f, Screen.height/2.8f, Screen.width/9f,Screen.height/50f), Coin60Texture);
			GUI.Label(new Rect(Screen.width/3.5f, Screen.height/3.3f, 2000, 50), "爆竹", style);	
			GUI.Label(new Rect(Screen.width/3.5f, Screen.height/2.95f, 2000, 50), "瞬间消灭十字范围内所有老鼠。", style);
			 
			GUI.Label (new Rect (Screen.width / 7f, Screen.height / 1.75f, 2000, 50), "目标：", style0);	
			GUI.DrawTexture(new Rect(Screen.width/9, Screen.height/1.60f, Screen.width/3f, Screen.width/6), TargetCardTexture);
			GUI.DrawTexture(new Rect(Screen.width/6.9f, Screen.height/1.53f, Screen.width/11f, Screen.width/11f), SmallMouseIconTexture);
			GUI.DrawTexture(new Rect(Screen.width/4.5f, Screen.height/1.56f, Screen.width/9.5f, Screen.width/9.5f), uimushu);
			GUI.DrawTexture(new Rect(Screen.width/3.1f, Screen.height/1.56f, Screen.width/9.5f, Screen.width/9.5f), uigongshu);
			GUI.Label(new Rect(Screen.width/2.2f, Screen.height/1.5f, 2000, 50), "消灭150只老鼠.", style);
				if(GUI.Button(new Rect(Screen.width/2-Screen.width/7.6f,Screen.height/1.285f,Screen.width/3.8f,Screen.height/12f),string.Empty,GUI.skin.GetStyle("ok")))
				{
				sound.GetComponent<audio00>().click.Play ();
					tawindow = false;
					PauseState.Flag=0;
				}
 		} 
 	             

	/// <summary>
	/// Holds time at 0 while shown; resume restores 1 and clears quit, while the other two buttons
	/// load scenes 5 and 14 with timeScale still 0.
	/// </summary>
	void DoQuitWindow(int windowID){
						 Time.timeScale = 0;
						if(GUI.Button(new Rect((Screen.width-Screen.width/2f)/2f,Screen.width/4.7f,Screen.width/2f,Screen.width/7f),string.Empty,GUI.skin.GetStyle("cxks")))
						{
						sound.GetComponent<audio00>().click.Play ();
							Application.LoadLevel(5);
						}
						if(GUI.Button(new Rect((Screen.width-Screen.width/1.8f)/2,Screen.width/25f,Screen.width/1.8f,Screen.width/6.2f),string.Empty,GUI.skin.GetStyle("fhyx")))
						{
						sound.GetComponent<audio00>().click.Play ();
							Time.timeScale = 1;
							quit = false;
						}
						if(GUI.Button(new Rect((Screen.width-Screen.width/2.2f)/2,Screen.width/2.7f,Screen.width/2.2f,Screen.width/7.4f),string.Empty,GUI.skin.GetStyle("quit")))
						{
						sound.GetComponent<audio00>().click.Play ();
							Application.LoadLevel(14);
						}
					}
 
	/// <summary>
	/// Settings window; Help009.window is 1 while it is open and 0 after close.
	/// </summary>
	void DoAudioWindow(int windowID){
					
						Time.timeScale = 0;
						Help009.window = 1;
				
						GUI.DrawTexture(new Rect((Screen.width-Screen.width/1.5f)/2,Screen.width/30,Screen.width/1.5f,Screen.width/2f), shezhiban);
						// Textures are drawn only for values 0 and 1.
						if(audio00.EffectVolume == 1){GUI.DrawTexture(new Rect((Screen.width-Screen.width/5.5f)/2,Screen.width/4.4f,Screen.width/5f,Screen.width/10f), audioON);}
						if(audio00.EffectVolume == 0){GUI.DrawTexture(new Rect((Screen.width-Screen.width/5.5f)/2,Screen.width/4.4f,Screen.width/5f,Screen.width/10f), audioOFF);}
						
						if(audio00.MusicVolume == 1){GUI.DrawTexture(new Rect((Screen.width-Screen.width/5.5f)/2,Screen.width/3f,Screen.width/5f,Screen.width/10f), audioON);}
						if(audio00.MusicVolume == 0){GUI.DrawTexture(new Rect((Screen.width-Screen.width/5.5f)/2,Screen.width/3f,Screen.width/5f,Screen.width/10f), audioOFF);}
				
						if(GUI.Button(new Rect((Screen.width-Screen.width/5.5f)/2,Screen.width/4.4f,Screen.width/5f,Screen.width/10f),string.Empty))
						{
						sound.GetComponent<audio00>().click.Play ();
							// Toggles between 1 and 0; any other value is left unchanged.
							if (audio00.EffectVolume == 1){audio00.EffectVolume = 0;}
							else if (audio00.EffectVolume == 0){audio00.EffectVolume = 1;}
						}
				
						if(GUI.Button(new Rect((Screen.width-Screen.width/5.5f)/2,Screen.width/3.0f,Screen.width/5f,Screen.width/10f),string.Empty))
						{
						sound.GetComponent<audio00>().click.Play ();
							if (audio00.MusicVolume == 1){audio00.MusicVolume = 0;}
							else if (audio00.MusicVolume == 0){audio00.MusicVolume = 1;}
						}
						if(GUI.Button(new Rect(Screen.width/1.45f,Screen.width/2-Screen.width/8,Screen.width/8,Screen.width/8),close))
						{
						sound.GetComponent<audio00>().click.Play ();
							audiowindow = false;
							Time.timeScale = 1;
							Help009.window = 0;
						}
						
  				}

		/// <summary>
		/// Results window content, drawn every GUI pass: star banner, three star icons, then
		/// buttons; it also writes progress to PlayerPrefs.
		/// </summary>
		void DotaskWindow(int windowID){
						// star is raised further down this method, so the pass that first earns a
						// star still sees the old value; the x6 flag is written on the next pass.
						if (star > 0) {custom.x6 = 1;
				PlayerPrefs.SetInt("x6",custom.x6);}
						float mt1=Screen.width;float mt2=Screen.height;
						if (star>0) {GUI.DrawTexture(new Rect(mt1/5,0,mt1/1.7f,mt2/3.5f),task1);}
						if (star<1) {GUI.DrawTexture(new Rect(mt1/5,0,mt1/1.7f,mt2/3.5f),task0);}
								
						GUI.DrawTexture(new Rect(mt1/11*3.8f,mt2/4.6f,mt1/12,mt1/12),empty);
						GUI.DrawTexture(new Rect(mt1/11*5,mt2/4.6f,mt1/12,mt1/12),empty);
						GUI.DrawTexture(new Rect(mt1/11*6.1f,mt2/4.6f,mt1/12,mt1/12),empty);
						// Later thresholds overwrite star, so it ends at the highest reached: 1, 2
						// or 3.
						if (taskJB.killamt>149) {
								GUI.DrawTexture(new Rect(mt1/11*3.8f,start1y,mt1/12,mt1/12),closeButton);star = 1;}
						if (taskJB.killamt>224) {star = 2;
								GUI.DrawTexture(new Rect(mt1/11*5,start2y,mt1/12,mt1/12),closeButton);
								if (start2y < Screen.height/4.5f ||start2y==Screen.height/4.5f) {if (start2==0) {sound.GetComponent<audio00>().start.Play ();
								start2=1;}
									}}
						if (taskJB.killamt>299) {star = 3;
								GUI.DrawTexture(new Rect(mt1/11*6.1f,start3y,mt1/12,mt1/12),closeButton);
								if (start3y<Screen.height/4.5f ||start3y==Screen.height/4.5f) {if (start3==0) {sound.GetComponent<audio00>().start.Play ();
								start3=1;}}}
 
									// Alternate BlinkCounter values switch the next button between
									// w/7 and w/6.5, giving a pulse.
									if (BlinkCounter%2==0) {nextsize= Screen.width/7f ; 
										NextButtonX = (mt1/11)*7.9f;
										nextposy = mt2/3.2f;}
									if (BlinkCounter%2>0) {nextsize= (Screen.width/6.5f) ;
											NextButtonX = (mt1/11)*7.86f;
										nextposy = mt2/3.25f;}
									// Buttons appear with zero stars at once, otherwise only after
									// the icon of the highest star earned has passed height/4.4.
									if (star<1||(star==1 && start1y<Screen.height/4.4f)||(star==2 && start2y<Screen.height/4.4f)||(star==3 && start3y<Screen.height/4.4f)) {
									if (GUI.Button (new Rect (mt1 / 11 * 1.6f, mt2 / 3.2f, Screen.width / 7f, Screen.width / 7f), string.Empty, GUI.skin.GetStyle ("replay"))) {
										sound.GetComponent<audio00>().click.Play ();
										taskwindow = false;
										Application.LoadLevel (5);
									}
									if (GUI.Button (new Rect (mt1 / 11 * 4.75f, mt2 / 3.2f, Screen.width / 7f, Screen.width / 7f), string.Empty, GUI.skin.GetStyle ("custom"))) {
										sound.GetComponent<audio00>().click.Play ();
										taskwindow = false;
										Application.LoadLevel (14);
									}				
									// Next needs at least one star and loads scene 6.
									if (star > 0) {if (GUI.Button (new Rect (NextButtonX, nextposy, nextsize, nextsize), string.Empty, GUI.skin.GetStyle ("next"))) {
										sound.GetComponent<audio00>().click.Play ();
										taskwindow = false;
										Application.LoadLevel (6);
									}}
									}
										 
						 	// Saves the star count as "s5" only when it beats custom02.s5.
						 	if (star>custom02.s5) {PlayerPrefs.SetInt("s5",star);}
				}
		
		/// <summary>
		/// Game-over screen: replay loads scene 5, custom loads scene 14.
		/// </summary>
		void DokillWindow(int windowID){
										GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),heiban); 
										GUI.DrawTexture(new Rect(0,Screen.height/3f,Screen.width,Screen.height/4f),killwin);
											if(GUI.Button(new Rect(Screen.width/9f,Screen.height/1.80f,Screen.width/7f,Screen.width/7f),string.Empty,GUI.skin.GetStyle("replay")))
											 {
										sound.GetComponent<audio00>().click.Play ();
											killwindow = false;
											Application.LoadLevel(5);}
											if(GUI.Button(new Rect(Screen.width/1.25f,Screen.height/1.8f,Screen.width/7f,Screen.width/7f),string.Empty,GUI.skin.GetStyle("custom")))
											{
										sound.GetComponent<audio00>().click.Play ();
											killwindow = false;
											Application.LoadLevel(14);
											}
										}
		 








			/// <summary>
			/// Share window showing the captured screenshot; both buttons clear the texture and
			/// resume time.
			/// </summary>
			void DoCaptureWindow(int windowID)
		{	
				Time.timeScale = 0;
				GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height/1.12f),tsban);
				GUI.Label(new Rect(Screen.width/8f, Screen.height/5.2f, 2000, 50), "分享是一种美德。",style);	
				if (imgTexture != null) {
						GUI.DrawTexture(new Rect (Screen.width / 4f, Screen.height / 4f, Screen.width / 2f, Screen.height / 2.05f), imgTexture);
				}

				if(GUI.Button(new Rect(Screen.width/1.2f,Screen.height/10f,Screen.width/8f,Screen.width/8f),close))
				{ 
					capture = false;
				Time.timeScale = 1;
				imgTexture = null;    
				} 
				if(GUI.Button(new Rect(Screen.width/2-Screen.width/7.6f,Screen.height/1.285f,Screen.width/3.8f,Screen.height/12f),string.Empty,GUI.skin.GetStyle("share")))
				{
					// After sharing, quit is set, so the quit window opens next.
					com.tortevik.share.ShareFriend.shareFriend("","");
					capture = false;
					Time.timeScale = 1;
					imgTexture = null;
 					quit = true;

					
				}
			}

	/// <summary>
	/// Capture chain: take the screenshot, wait one frame, then gettimego waits 1 s and loads the
	/// image from the share library's capture path.
	/// </summary>
	IEnumerator CaptureImage()
		{
			Application.CaptureScreenshot("Screenshot.jpg");
      		yield return null;
			StartCoroutine(gettimego());
		}
	IEnumerator gettimego(){
		yield return new WaitForSeconds(1.0f);
		StartCoroutine(GetTexture("file://" + com.tortevik.share.ShareFriend.getCaptureImagePath()));
	}
	
	
	/// <summary>
	/// On an error or unfinished request nothing is stored and capture stays false, so no share
	/// window appears.
	/// </summary>
	IEnumerator GetTexture(string url) {
			WWW www = new WWW(url);
			yield return www;
				if(www.isDone && www.error == null) {
					imgTexture = www.texture;

					capture = true;
				}
		}
}
