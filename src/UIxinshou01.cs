/*
 * Runs one timed level of a trap-placing game and draws its whole immediate-mode HUD. Start resets
 * a 30-second countdown, adds 100 to taskJB.Stage as spendable points and opens an intro window.
 * Update ticks the countdown, animates window and star positions, and turns a click into a clamp
 * or wood-block placement while ClampMode or WoodMode is set. OnGUI reads shared static state
 * (taskJB, Help001, PauseState, audio00) every call to draw the kill bar, item slots, timer and
 * whichever modal windows the boolean flags select; its buttons flip those flags, step
 * Help001.help through tutorial stages or load other levels. When the countdown ends, a result
 * window rates 0–3 stars by kill count and stores them in PlayerPrefs, while a screenshot path
 * chains three coroutines that fill imgTexture and then open a share window.
 */
using UnityEngine;
using System.Collections;

public class UIxinshou01 : MonoBehaviour {
	
	
	public TutorialBearTrap ClampPrefab;
	public shikuai01 WoodBlockPrefab;
	
	public GameObject InvalidPlacementMarker;
	
	public Texture closeButton;
	public Texture kill;
	public Texture zhong;
	public Texture empty;
	public Texture heiban;
	public Texture task1;
	public Texture task0;
	public Texture ClampIconTexture;
	public Texture uishikuai;
	public Texture zanting;
	public Texture kaishi;
	
	public Texture beiban;
	public Texture cang;
	public Texture killwin;
	public Texture liveban;
	public Texture shezhiban;
	public Texture audioOFF;
	public Texture audioON;
	

	public Texture ClampReadyTexture;
	public Texture ClampDisabledTexture;
	public Texture shikuaiY;
	public Texture shikuaiX;
	
	public Texture2D imgTexture;
	
	
	public Texture finish;
	
	public Texture keng;
	
	public Texture KillBarBackgroundTexture;
	public Texture KillBarFillTexture;
	public Texture starD;
	public Texture close;
	
	public Texture CurrencyBar20Texture;
	public Texture CurrencyBar30Texture;
	public Texture PropFrame01Texture;
	public Texture PropFrame02Texture;
	public Texture tsban;
	public Texture ItemFrameTexture;
	public Texture uigongshu;
	
	/// <summary>
	/// Timer digits, shown as second2 second1 : CountdownTenthsTens CountdownTenthsOnes. Only the
	/// ones digit is decremented, one step per timeRate (0.1 s), and CountdownTenthsTens stays 0.
	/// Start's 3,0,0,0 therefore reads 30:00 and runs out after 300 ticks, which is 30 seconds.
	/// </summary>
	public static int CountdownTenthsOnes=0;
	public static int CountdownTenthsTens;
	
	public static int second1;
	public static int second2;
	

	
	private float timeRate = 0.1f;
	private float nexttime;
	
	/// <summary>
	/// Flags holding 0 or 1 so that each falling result star plays its landing sound only once.
	/// </summary>
	private  float start1 ;
	private  float start2 ;
	private  float start3 ;
	/// <summary>
	/// Flags holding 0 or 1 so that the kill milestones 10, 20 and 30 each play a sound only once.
	/// </summary>
	private  float st1 ;
	private  float st2 ;
	private  float st3 ;
	
	public GUISkin customSkin;
	
	
	/// <summary>
	/// taskwindow is the result window opened when time runs out. tawindow is the intro window
	/// shown from Start until its OK button is pressed. showwindow is the side menu, and killwindow
	/// is the lose window opened when lives run out.
	/// </summary>
	private bool taskwindow=false;
	private bool tawindow;
	private bool showwindow=false;
	private bool killwindow=false;
	
	/// <summary>
	/// Set by the bottom clamp button and cleared after a successful placement. The clamp and wood
	/// buttons each clear the other mode, so at most one of the two is true.
	/// </summary>
	public bool ClampMode =false;
	
	public bool WoodMode =false;
	
	private bool quit=false;
	
	private bool audiowindow=false;
	
	private bool capture=false;
	
	
	
	/// <summary>
	/// posy and scaley are animated in Update while the intro is shown. posy2 and scaley2 give the
	/// y position and height of the result window rect.
	/// </summary>
	public float posy;
	public float scaley;
	public float posy2;
	public float scaley2;
	
	/// <summary>
	/// Current y of each result star. Each starts near the bottom of the screen (height/1.2) and
	/// falls to about height/4.5, one star after another.
	/// </summary>
	public float start1y;
	public float start2y;
	public float start3y;
	
	public float caty;
	
	/// <summary>
	/// Height of the side-menu backdrop. It grows 30 px per frame while the menu is open and resets
	/// to 0 on close, and each menu button appears only once this height passes that button's
	/// threshold.
	/// </summary>
	public float beibanh = 0;
	
	/// <summary>
	/// Blink counter, bumped every 0.25 s of scaled time. Its parity alternates between two frames
	/// of the highlighted item slot and of the next button.
	/// </summary>
	private float xx=0;
	
	private float next;
	
	/// <summary>
	/// Size and position of the result window's next button; these are switched by the parity of xx
	/// to make the button pulse.
	/// </summary>
	private float nextsize;
	private float nextposx;
	private float nextposy;
	
	/// <summary>
	/// Text styles whose font sizes are recomputed from Screen.height on every OnGUI call.
	/// </summary>
	private GUIStyle style0 = new GUIStyle();
	private GUIStyle style = new GUIStyle();
	private GUIStyle style2 = new GUIStyle();
	private GUIStyle style3 = new GUIStyle();
	
	/// <summary>
	/// Stars earned in the result window (0–3). It is static, reset in Start and set from
	/// taskJB.killamt.
	/// </summary>
	private static int star=0;
	
	
	private GameObject sound;
	
	
	void Start(){
		// Requires a scene object named "sound" that carries an audio00 component. Every sound in
		// this class plays through it, and if no such object exists the next line throws.
		sound = GameObject.Find("sound");
		sound.GetComponent<audio00>().beijing.Play();
		
		posy =Screen.height/2.7f;
		scaley=0f;
		
		posy2 =Screen.height/2.5f;
		scaley2=0f;
		
		start1y=Screen.height/1.2f;
		start2y=Screen.height/1.2f;
		start3y=Screen.height/1.2f;
		
		caty=Screen.height/1.5f;
		star=0;
		
		// Adds 100 points on top of whatever taskJB.Stage already holds. Placements spend 20 per
		// clamp and 30 per wood block.
		taskJB.Stage =taskJB.Stage+100;
		
		CountdownTenthsOnes =0;
		CountdownTenthsTens=0;
		second1 =0;
		second2 =3;
		
		// Time.timeScale persists across scene loads, and the lose window loads levels while it is
		// 0, so it is restored here.
		Time.timeScale=1;
		tawindow =true;
	}
	
	void Update () {
		// Blink tick. Time.time is scaled time, so blinking freezes while timeScale is 0.
		if (Time.time>next) {
			next =Time.time+0.25f;
			xx=xx+1;
		}
		
		// Growth is counted per frame rather than per second, so the menu still unrolls while it
		// holds timeScale at 0, because Update keeps running.
		if(showwindow){
			if(beibanh<Screen.height/1.6f){
				beibanh=beibanh+30;
			}
		}
		
		// The countdown runs only while neither the intro nor the result window is up and
		// PauseState.Flag is 0. The tutorial and the result window set that flag to hold the
		// timer.
		if(!tawindow && !taskwindow && PauseState.Flag==0){
			if (Time.time>nexttime) {
				nexttime =Time.time+timeRate;
				CountdownTenthsOnes=CountdownTenthsOnes-1;
			}
			// Borrow cascade. For example, 20:00 ticks to ones=-1, which wraps to 9 and takes
			// second1 to -1; that wraps to 9 and takes second2 to 1, giving 19:09.
			if(CountdownTenthsOnes<0){
				CountdownTenthsOnes=9;
				second1=second1-1;
			}
			if(second1<0){
				second1=9;
				second2=second2-1;
			}
		}
		
		// Time is up once every decremented digit is 0. Opening the result window and setting
		// PauseState.Flag to 1 also stops the countdown branch above.
		if(second2<1 && second1<1 && CountdownTenthsOnes<1){
			
			taskwindow =true;
			PauseState.Flag=1;
			if (Time.time>next) {
				next =Time.time+0.2f;
				xx=xx+1;
			}
		}
		
		// Re-checked every frame, so the lose window keeps timeScale at 0 for as long as lives
		// stay below 1.
		if(taskJB.lives<1){
			killwindow =true;
			Time.timeScale=0;
		}
		
		if(tawindow){
			if(posy>Screen.height/4.3f){
				posy = posy+-20;
			}
			if(scaley<Screen.height/3.8f){
				scaley=scaley +40;
			}
		}
		
		if(taskwindow){
			if(posy2>Screen.height/4f){
				posy2 = posy2+-20;
			}
			if(scaley2<Screen.height/2.4f){
				scaley2=scaley2 +40;
			}
			
			// Each star falls height/44 per frame. For example, at height 1000 star 1 starts at
			// about 833, steps by about 22.7 and stops under about 222, roughly 27 frames later.
			if(start1y>Screen.height/4.5f){
				start1y = start1y-Screen.height/44f;
			}
			
			// Chains the drop: star 2 moves only after star 1 has passed height/4.4, and star 3
			// only after star 2 has.
			if(start2y>Screen.height/4.5f && start1y<Screen.height/4.4f){
				start2y = start2y-Screen.height/44f;
			}
			if(start3y>Screen.height/4.5f && start2y<Screen.height/4.4f){
				start3y = start3y-Screen.height/44f;
			}
			// When star 1 lands, the landing and stage-clear sounds play once, guarded by start1.
			if(start1y<Screen.height/4.4f || start1y==Screen.height/4.4f){
				if(start1==0){
					sound.GetComponent<audio00>().start.Play();
					sound.GetComponent<audio00>().guoguan.Play();
					start1=1;
				}
			}
			
		}
		
		
		// These checks use exact equality, so a milestone sound plays only if killamt is exactly
		// that value during some frame.
		if(taskJB.killamt==10 && st1==0){
			sound.GetComponent<audio00>().start.Play();
			st1=1;
		}
		if(taskJB.killamt==20 && st2==0){
			sound.GetComponent<audio00>().start.Play();
			st2=1;
		}
		if(taskJB.killamt==30 && st3==0){
			sound.GetComponent<audio00>().start.Play();
			st3=1;
		}
		
		// Placement input is ignored while the side menu, intro, quit dialog or audio window is
		// open, or while Help001.help is 9.
		if(!showwindow && !tawindow && !quit && !audiowindow && Help001.help!=9){
			if (ClampMode && Input.GetMouseButtonDown(0)) {
			
				// Uses the Camera on this same GameObject. The ray starts at z=0 and runs 2 units
				// along +z, so only objects within that depth range can be picked.
				Vector3 pc = camera.ScreenToWorldPoint(Input.mousePosition);
				pc.z=0;
				RaycastHit hit ;
				if (Physics.Raycast(pc, Vector3.forward,out hit,2)) {
				
					TutorialBearTrap clone;
					
					clone =Instantiate(ClampPrefab) as TutorialBearTrap;
					clone.transform.position = hit.transform.position;
					// Pushes the picked cell back to z=10, beyond the 2-unit ray, so that the same
					// cell cannot be picked again.
					hit.transform.position = new Vector3(clone.transform.position.x,clone.transform.position.y,10);
				
					// Spends 20 points. The Stage>19 requirement is checked when the clamp button
					// is pressed, not here.
					taskJB.Stage+=-20;
					ClampMode=false;
					
					// Tutorial step 7 becomes 8 on the first clamp placement, and the timer pause
					// is released.
					if(Help001.help ==7){
						Help001.help =8;
						PauseState.Flag=0;
					}
				
				}
				else{
					// A click that hits nothing spawns the invalid-placement marker at the clicked
					// world point.
					Instantiate(InvalidPlacementMarker, pc, Quaternion.identity);
				}
			}
			
			if (WoodMode && Input.GetMouseButtonDown(0)) {
			
				Vector3 pc = camera.ScreenToWorldPoint(Input.mousePosition);
				pc.z=0;
				RaycastHit hit ;
				if (Physics.Raycast(pc, Vector3.forward,out hit,2)) {
				
					shikuai01 clone;
					
					clone =Instantiate(WoodBlockPrefab) as shikuai01;
					// Spawns the block at z=-5, in front of the cell, and then pushes the cell
					// back out of ray reach as for the clamp. Placing it spends 30 points and
					// moves tutorial step 4 to 5.
					clone.transform.position = new Vector3(hit.transform.position.x,hit.transform.position.y,-5);
					hit.transform.position = new Vector3(clone.transform.position.x,clone.transform.position.y,10);
					WoodMode=false;
					
					taskJB.Stage+=-30;
					if(Help001.help ==4){
						Help001.help =5;
					}
					sound.GetComponent<audio00>().WoodBlockSound.Play();
				}
				else{
					Instantiate(InvalidPlacementMarker, pc, Quaternion.identity);
				}
			}
		}
		
		// Opens the quit dialog for as long as Escape is held; closing the dialog clears this
		// flag.
		if (Input.GetKey(KeyCode.Escape))
				{
						quit = true;
				}
		
	}
	
	/// <summary>
	/// Runs on both gaining and losing focus, so any focus change opens the quit dialog.
	/// </summary>
	private void OnApplicationFocus(bool focusStatus) {
		quit = true;
	}
	
	/// <summary>
	/// Draws in call order, so later textures and windows appear on top of earlier ones. Unity
	/// calls this several times per frame, once for each GUI event.
	/// </summary>
	private void OnGUI(){
		style0.fontSize =Screen.height/25;
		style0.normal.textColor =new UnityEngine.Color(0.8f,1f,1f,0.9f);
		style0.fontStyle = FontStyle.Bold;
		
		style.fontSize =Screen.height/36;
		style.normal.textColor =new UnityEngine.Color(1f,0.9f,0.1f,0.9f);
		style.fontStyle = FontStyle.Bold;
		
		style2.fontSize =Screen.height/34;
		style2.normal.textColor =new UnityEngine.Color(1f,0f,0f,1f);
		
		style3.fontSize =Screen.height/36;
		style3.normal.textColor =new UnityEngine.Color(1f,1f,1f,1f);
		
		
		
		GUI.skin = customSkin;	
		
		// The fill width is proportional to killamt/30 and is capped at full width above 30. For
		// example, at screen width 720 the full fill is about 236 px, so 15 kills draw about 118
		// px.
		GUI.DrawTexture(new Rect(0,0,Screen.width/2.4f,Screen.width/10f),KillBarBackgroundTexture);
		if(taskJB.killamt<31){
			GUI.DrawTexture(new Rect(Screen.width/15f,0,Screen.width/3.05f*taskJB.killamt/30,Screen.width/10f),KillBarFillTexture);
		}
		if(taskJB.killamt>30){
			GUI.DrawTexture(new Rect(Screen.width/15f,0,Screen.width/3.05f,Screen.width/10f),KillBarFillTexture);
		}
		
		GUI.DrawTexture(new Rect(0,0,Screen.width/2.6f,Screen.width/10f),starD);
		
		GUI.DrawTexture(new Rect(Screen.width/50f,Screen.height/100f,Screen.width/15f,Screen.width/15f),closeButton);
		
		
		// Three empty star slots. Each is covered by the closeButton texture once killamt reaches
		// 10, 20 and 30 respectively.
		GUI.DrawTexture(new Rect(Screen.width/8f,Screen.height/68f,Screen.width/20f,Screen.width/20f),empty);
		
		GUI.DrawTexture(new Rect(Screen.width/4.4f,Screen.height/75f,Screen.width/18.5f,Screen.width/18.5f),empty);
		
		GUI.DrawTexture(new Rect(Screen.width/3f,Screen.height/80f,Screen.width/17f,Screen.width/17f),empty);
		
		
		if(taskJB.killamt>9){
			GUI.DrawTexture(new Rect(Screen.width/8f,Screen.height/68f,Screen.width/20f,Screen.width/20f),closeButton);
			
		}
		if(taskJB.killamt>19){
			GUI.DrawTexture(new Rect(Screen.width/4.4f,Screen.height/75f,Screen.width/18.5f,Screen.width/18.5f),closeButton);
			
		}
		if(taskJB.killamt>29){
			GUI.DrawTexture(new Rect(Screen.width/3f,Screen.height/80f,Screen.width/17f,Screen.width/17f),closeButton);
			
		}
		

	
		// Base images for the two item slots, the clamp at width/7×3.1 and the wood block at
		// width/7×4.1. The buttons further down reuse these rectangles.
		GUI.DrawTexture(new Rect(Screen.width/7*3.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),keng);
		GUI.DrawTexture(new Rect(Screen.width/7*4.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),keng);
		
		
		// Clamp slot states: a blinking highlight during tutorial step 5, the ready texture when
		// Stage exceeds 19 and the tutorial is past step 4, and the disabled texture otherwise.
		if(taskJB.Stage>19 && Help001.help>4){
			if (Help001.help==5){
					
					// Even and odd values of xx swap between two sizes and two frame textures,
					// which makes the highlight pulse.
					if(xx%2==0)
					{
						GUI.DrawTexture(new Rect(Screen.width/7*3.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),ClampIconTexture);
						GUI.DrawTexture(new Rect(Screen.width/7*3.2f,Screen.height-Screen.width/5.3f,Screen.width/8f,Screen.width/8f),PropFrame01Texture);
						}
					if(xx%2>0)
					{
						
						GUI.DrawTexture(new Rect(Screen.width/7*3.08f,Screen.height-Screen.width/7.5f,Screen.width/7*0.95f,Screen.width/7*0.95f),ClampIconTexture);
						GUI.DrawTexture(new Rect(Screen.width/7*3.2f,Screen.height-Screen.width/5.6f,Screen.width/8f,Screen.width/8f),PropFrame02Texture);
						}
				
			}
			else{
			GUI.DrawTexture(new Rect(Screen.width/7*3.1f,Screen.height-Screen.width/8f  ,Screen.width/7*0.9f,Screen.width/8f),ClampReadyTexture);
		}
		}
		else{
			GUI.DrawTexture(new Rect(Screen.width/7*3.1f,Screen.height-Screen.width/8f  ,Screen.width/7*0.9f,Screen.width/8f),ClampDisabledTexture);
		}
		
		// Wood-block slot states: it needs Stage above 29 and a tutorial step above 0, and it
		// blinks during step 2.
		if(taskJB.Stage>29 && Help001.help>0){
			if(Help001.help ==2){
					
					if(xx%2==0)
					{
						GUI.DrawTexture(new Rect(Screen.width/7*4.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),uishikuai);
						GUI.DrawTexture(new Rect(Screen.width/7*4.2f,Screen.height-Screen.width/5.3f,Screen.width/8f,Screen.width/8f),PropFrame01Texture);
						}
					if(xx%2>0)
					{
						
						GUI.DrawTexture(new Rect(Screen.width/7*4.07f,Screen.height-Screen.width/7.2f,Screen.width/7*0.95f,Screen.width/7*0.95f),uishikuai);
						GUI.DrawTexture(new Rect(Screen.width/7*4.2f,Screen.height-Screen.width/5.6f,Screen.width/8f,Screen.width/8f),PropFrame02Texture);
						}
				
			}
			else{
			GUI.DrawTexture(new Rect(Screen.width/7*4.1f,Screen.height-Screen.width/8f  ,Screen.width/7*0.9f,Screen.width/8f),shikuaiY);
		}
		}
		else{
			GUI.DrawTexture(new Rect(Screen.width/7*4.1f,Screen.height-Screen.width/8f  ,Screen.width/7*0.9f,Screen.width/8f),shikuaiX);
		}
		
		
		// Every GUI.Window here uses a distinct id (0–5); windows that shared an id would
		// interfere with each other.
		if(tawindow){
			GUI.Window (0, new Rect(0, 0,Screen.width, Screen.height), taWindow,string.Empty);
		}

		
		// The screenshot preview is hidden while the quit dialog is up, which is how the share
		// button hands over to the quit dialog.
		if (capture && !quit) {
			GUI.Window (1, new Rect(0,0,Screen.width,Screen.height), DoCaptureWindow,string.Empty);
		}
		
		GUI.DrawTexture(new Rect(Screen.width/2.2f,5,Screen.width/10f,Screen.width/10f),zhong);
		
		GUI.DrawTexture(new Rect(Screen.width/1.3f,Screen.height/6.3f,Screen.width/5.2f,Screen.width/9f),liveban);
		
		
		GUI.Label(new Rect(Screen.width/1.25f,Screen.height/5.8f,120,40),""+taskJB.lives.ToString(),style3);
		
		GUI.Label(new Rect(Screen.width/12f,Screen.height/8.5f,70,70),""+taskJB.Stage.ToString(),style3);
		GUI.Label(new Rect(Screen.width/12f,Screen.height/15f,120,40),taskJB.killamt.ToString(),style3);
		
		// For example, second2=1, second1=9 and CountdownTenthsOnes=4 render as 19:04 in red.
		GUI.Label(new Rect(Screen.width/2.35f ,Screen.width/10f,220,40),""+second2.ToString()+second1.ToString()+":"+CountdownTenthsTens.ToString()+CountdownTenthsOnes.ToString(),style2);
		if(ClampMode && Help001.help!=9){
			GUI.DrawTexture(new Rect(Screen.width/7f*2.95f,Screen.height-Screen.width/5.8f,Screen.width/5.6f,Screen.width/5.6f),ClampIconTexture);
		
		}
		if(WoodMode && Help001.help!=9){
			GUI.DrawTexture(new Rect(Screen.width/7f*3.95f,Screen.height-Screen.width/5.8f,Screen.width/5.6f,Screen.width/5.6f),uishikuai);
		}
		
		// Price bars under the slots, matching the 20-point cost of a clamp and the 30-point cost
		// of a wood block.
		GUI.DrawTexture(new Rect(Screen.width/7*3.1f,Screen.height-Screen.height/45f,Screen.width/7*0.9f,Screen.height/45f),CurrencyBar20Texture);
		GUI.DrawTexture(new Rect(Screen.width/7*4.1f,Screen.height-Screen.height/45f,Screen.width/7*0.9f,Screen.height/45f),CurrencyBar30Texture);
		
		
		if(killwindow){
			GUI.Window (2, new Rect(0, 0,Screen.width, Screen.height), DokillWindow,string.Empty);
		}
		if(taskwindow){
			GUI.Window (3, new Rect(0, posy2 ,Screen.width, scaley2),  DotaskWindow,string.Empty);
		}
		
		if (quit)
		{
			GUI.Window (4, new Rect(-5, Screen.height/3.5f, Screen.width+10, Screen.width/1.8f), DoQuitWindow,string.Empty);
		}
		
		if(audiowindow){
			GUI.Window (5, new Rect(-5, Screen.height/3.5f, Screen.width+10, Screen.width/1.8f), DoAudioWindow,string.Empty);
		}
		
		
			
		// GUI.Button is evaluated before the flags, so the button is always drawn and takes
		// clicks; the click is only ignored while the intro, lose or result window is open.
		if(GUI.Button (new Rect (Screen.width-Screen.width/7.2f, 0,Screen.width/7.2f, Screen.width/7.2f), string.Empty)  && !tawindow && !killwindow && !taskwindow){
			sound.GetComponent<audio00>().click.Play();
			
			if(!showwindow){
				showwindow =true;
			}
			else if(showwindow){
				showwindow =false;
				beibanh=0;
				Time.timeScale=1;
			}
			
		}
		
		if(!showwindow){
			GUI.DrawTexture(new Rect(Screen.width-Screen.width/7.2f,0,Screen.width/7.2f,Screen.width/7.2f),zanting);
		}
		
		if(showwindow){
			GUI.DrawTexture(new Rect(Screen.width-Screen.width/7.2f,0,Screen.width/7.2f,beibanh),beiban);
			GUI.DrawTexture(new Rect(Screen.width-Screen.width/7.2f,0,Screen.width/7.2f,Screen.width/7.2f),kaishi);
			// timeScale is set to 0 again on every GUI call while the menu is open, and each exit
			// path sets it back to 1.
			Time.timeScale=0;
			// The thresholds are multiples of width/7.2. For example, at width 720 the photo,
			// settings, custom and replay buttons appear once beibanh passes 250, 375, 390 and 400
			// px.
			if(beibanh>Screen.width/7.2f*2.5f && GUI.Button (new Rect (Screen.width-Screen.width/7.2f, Screen.width/7.2f*1.25f,Screen.width/7.2f, Screen.width/7.2f), string.Empty,GUI.skin.GetStyle("paizhao"))){
					Time.timeScale=1;
					sound.GetComponent<audio00>().paizhao.Play();
					showwindow =false;
					
					// The capture flow resumes time first because the later WaitForSeconds counts
					// scaled time.
					StartCoroutine(CaptureImage());
					
				}
			if(beibanh>Screen.width/7.2f*3.75f && GUI.Button (new Rect (Screen.width-Screen.width/7.2f, Screen.width/7.2f*2.5f,Screen.width/7.2f, Screen.width/7.2f), string.Empty,GUI.skin.GetStyle("shezhi"))){
					sound.GetComponent<audio00>().click.Play();
					showwindow =false;
					Time.timeScale=1;
					audiowindow =true;
				}
			if(beibanh>Screen.width/7.2f*3.9f && GUI.Button (new Rect (Screen.width-Screen.width/7.2f, Screen.width/7.2f*3.75f,Screen.width/7.2f, Screen.width/7.2f), string.Empty,GUI.skin.GetStyle("custom"))){
					sound.GetComponent<audio00>().click.Play();
					Application.LoadLevel(14);
					showwindow =false;
					Time.timeScale=1;
				}
			if(beibanh>Screen.width/7.2f*4f && GUI.Button (new Rect (Screen.width-Screen.width/7.2f, Screen.width/7.2f*5,Screen.width/7.2f, Screen.width/7.2f), string.Empty,GUI.skin.GetStyle("replay"))){
					sound.GetComponent<audio00>().click.Play();
					Application.LoadLevel(1);
					showwindow =false;
					Time.timeScale=1;
				}	
			
			
		}
		
		
		// The bottom item buttons only work while the side menu is closed.
		if(!showwindow){
			
			// Selecting the clamp needs more than 19 points and a tutorial step above 4 other than
			// 9. Step 5 advances to 6, and step 10 advances to 11.
			if(GUI.Button (new Rect (Screen.width/7*3.05f,Screen.height-Screen.width/8f, Screen.width/7*0.98f, Screen.width/8f), string.Empty) && taskJB.Stage>19 && Help001.help>4 && Help001.help!=9){
				sound.GetComponent<audio00>().dianji.Play();
				if(Help001.help==5){
					Help001.help=6;
				}
				ClampMode =true;
				WoodMode =false;
				
				if(Help001.help==10){
					Help001.help=11;
				}
			
				
			}
			
			// Selecting the wood block also skips steps 5 and 7, the clamp stages of the tutorial,
			// so the wood block cannot be picked during them. Step 2 advances to 3.
			if(GUI.Button (new Rect (Screen.width/7*4.05f,Screen.height-Screen.width/8f,Screen.width/7*0.98f, Screen.width/8f), string.Empty) && taskJB.Stage>29 && Help001.help>1 && Help001.help!=9  && Help001.help!=5  && Help001.help!=7){
				sound.GetComponent<audio00>().dianji.Play();
				if(Help001.help==2){
					Help001.help=3;
				}
				WoodMode =true;
				ClampMode =false;
				
				if(Help001.help==10){
					Help001.help=11;
				}
			
			}
			
		}
	}
	
	/// <summary>
	/// Pause dialog that holds timeScale at 0. Its three buttons replay level 1, resume the game by
	/// clearing quit, or load level 14.
	/// </summary>
	private void DoQuitWindow(int windowID){
			Time.timeScale=0;
			
			if (GUI.Button(new Rect((Screen.width-Screen.width/2f)/2, Screen.width/4.7f , Screen.width/2f, Screen.width/7f), string.Empty,GUI.skin.GetStyle("cxks"))){
				sound.GetComponent<audio00>().click.Play();
				Application.LoadLevel(1);
			}
			if (GUI.Button(new Rect((Screen.width-Screen.width/1.8f)/2, Screen.width/25f , Screen.width/1.8f, Screen.width/6.2f), string.Empty,GUI.skin.GetStyle("fhyx"))){
				sound.GetComponent<audio00>().click.Play();
				quit = false;
				Time.timeScale=1;
			}
			if (GUI.Button(new Rect((Screen.width-Screen.width/2.2f)/2, Screen.width/2.7f , Screen.width/2.2f, Screen.width/7.4f), string.Empty,GUI.skin.GetStyle("quit"))){
				sound.GetComponent<audio00>().click.Play();
				Application.LoadLevel(14);
			}
		
	}
	
	/// <summary>
	/// Toggles EffectVolume and MusicVolume between 1 and 0. Any other value shows no icon and is
	/// not changed by a click.
	/// </summary>
	private void DoAudioWindow(int windowID){
			Time.timeScale=0;
			GUI.DrawTexture(new Rect((Screen.width-Screen.width/1.5f)/2,Screen.width/30,Screen.width/1.5f, Screen.width/2f),shezhiban);
			
			if(audio00.EffectVolume==1){
				GUI.DrawTexture(new Rect((Screen.width-Screen.width/5.5f)/2,Screen.width/4.4f , Screen.width/5f, Screen.width/10f),audioON);
			}
			
			if(audio00.EffectVolume==0){
				GUI.DrawTexture(new Rect((Screen.width-Screen.width/5.5f)/2,Screen.width/4.4f , Screen.width/5f, Screen.width/10f),audioOFF);
			}
			
			if(audio00.MusicVolume==1){
				GUI.DrawTexture(new Rect((Screen.width-Screen.width/5.5f)/2,Screen.width/3f , Screen.width/5f, Screen.width/10f),audioON);
			}
			
			if(audio00.MusicVolume==0){
				GUI.DrawTexture(new Rect((Screen.width-Screen.width/5.5f)/2,Screen.width/3f , Screen.width/5f, Screen.width/10f),audioOFF);
			}
			
			
			
			if (GUI.Button(new Rect((Screen.width-Screen.width/5.5f)/2,Screen.width/4.4f , Screen.width/5f, Screen.width/10f), string.Empty)){
				sound.GetComponent<audio00>().click.Play();
				if(audio00.EffectVolume==1){
					audio00.EffectVolume=0;
					
				}
				else if(audio00.EffectVolume==0){
					audio00.EffectVolume=1;
				}
				
			}
			if (GUI.Button(new Rect((Screen.width-Screen.width/5.5f)/2,Screen.width/3f , Screen.width/5f, Screen.width/10f), string.Empty)){
				sound.GetComponent<audio00>().click.Play();
				if(audio00.MusicVolume==1){
					audio00.MusicVolume=0;
				}
				else if(audio00.MusicVolume==0){
					audio00.MusicVolume=1;
				}
				
			}
			
			if (GUI.Button(new Rect(Screen.width/1.45f,Screen.width/2-Screen.width/8 , Screen.width/8, Screen.width/8), close)){
				sound.GetComponent<audio00>().click.Play();
				audiowindow=false;
				Time.timeScale=1;
			}
		
	}
	
	/// <summary>
	/// Intro window that presents the two items with their price bars and the level goal. OK clears
	/// tawindow and PauseState.Flag, which starts the countdown.
	/// </summary>
	private void taWindow(int windowID){
		GUI.DrawTexture(new Rect(0, 0,Screen.width, Screen.height/1.12f),tsban);
		
		GUI.Label(new Rect(Screen.width/3f,Screen.height/5.5f,2000,50),"获得新道具！",style0);
		
		GUI.DrawTexture(new Rect(Screen.width/8,Screen.height/3.8f  , Screen.width/6, Screen.width/6),ItemFrameTexture);
		GUI.DrawTexture(new Rect(Screen.width/6.6f,Screen.height/3.6f  , Screen.width/9.5f, Screen.width/9.5f),ClampIconTexture);
		GUI.DrawTexture(new Rect(Screen.width/6f,Screen.height/2.95f , Screen.width/9f, Screen.height/50f),CurrencyBar20Texture);
		
		GUI.DrawTexture(new Rect(Screen.width/8,Screen.height/2.7f  , Screen.width/6, Screen.width/6),ItemFrameTexture);
		GUI.DrawTexture(new Rect(Screen.width/6.5f,Screen.height/2.6f  , Screen.width/9.5f, Screen.width/9.5f),uishikuai);
		GUI.DrawTexture(new Rect(Screen.width/6f,Screen.height/2.25f , Screen.width/9f, Screen.height/50f),CurrencyBar30Texture);
		
		
		GUI.Label(new Rect(Screen.width/3.6f,Screen.height/3.2f,2000,50),"夹子　一次能夹死一只老鼠。",style);
		GUI.Label(new Rect(Screen.width/3.6f,Screen.height/2.4f,2000,50),"木块　能挡住老鼠的去路。",style);
		
		GUI.Label(new Rect(Screen.width/7f,Screen.height/1.75f,2000,50),"目标：",style0);
		GUI.DrawTexture(new Rect(Screen.width/8,Screen.height/1.6f  , Screen.width/6, Screen.width/6),ItemFrameTexture);
		GUI.DrawTexture(new Rect(Screen.width/6.3f,Screen.height/1.56f  , Screen.width/9.5f, Screen.width/9.5f),uigongshu);
		GUI.Label(new Rect(Screen.width/3.6f,Screen.height/1.5f,2000,50),"消灭20只老鼠。",style);
		
		if (GUI.Button(new Rect(Screen.width/2-Screen.width/7.6f,Screen.height/1.285f ,  Screen.width/3.8f, Screen.height/12f), string.Empty,GUI.skin.GetStyle("ok"))){
				sound.GetComponent<audio00>().click.Play();
				tawindow=false;
				PauseState.Flag=0;
			}
		}

		/// <summary>
		/// Lose window. Both buttons load a level while timeScale is still 0, and the next Start
		/// resets it.
		/// </summary>
		private void DokillWindow(int windowID){
		
		GUI.DrawTexture(new Rect(0, 0,Screen.width, Screen.height),heiban);
		GUI.DrawTexture(new Rect(0, Screen.height/3f ,Screen.width, Screen.height/4f),killwin);
				if (GUI.Button(new Rect(Screen.width/9f,Screen.height/1.8f, Screen.width/7f, Screen.width/7f), string.Empty,GUI.skin.GetStyle("replay"))){
				sound.GetComponent<audio00>().click.Play();
				killwindow=false;
				Application.LoadLevel(1);
			}
		if (GUI.Button(new Rect(Screen.width/1.25f, Screen.height/1.8f , Screen.width/7f, Screen.width/7f), string.Empty,GUI.skin.GetStyle("custom"))){
				sound.GetComponent<audio00>().click.Play();
				killwindow=false;
				Application.LoadLevel(14);
				
			}
		}
		
		
		
	/// <summary>
	/// Result window. Its rect grows from posy2 and scaley2, and star is raised from taskJB.killamt
	/// with thresholds at 10, 20 and 30 kills.
	/// </summary>
	private void DotaskWindow(int windowID){	
		float sx=Screen.width;
		float sy=Screen.height;
		
		// This reads star before this call raises it below, so the value comes from an earlier GUI
		// call. Once a star is earned, "x2" is written on every call.
		if(star>0){
			custom.x2 =1;
			PlayerPrefs.SetInt("x2",custom.x2);
		}
		if(star>0){
			GUI.DrawTexture(new Rect(sx/5, 0,sx/1.7f, sy/3.5f),task1);
		}
		if(star<1){
			GUI.DrawTexture(new Rect(sx/5, 0,sx/1.7f, sy/3.5f),task0);	
		}
				
		
		GUI.DrawTexture(new Rect(sx/11*3.8f,sy/4.6f , sx/12, sx/12),empty);
		GUI.DrawTexture(new Rect(sx/11*5,sy/4.6f  , sx/12, sx/12),empty);
		GUI.DrawTexture(new Rect(sx/11*6.1f,sy/4.6f  , sx/12, sx/12),empty);
		
		if(taskJB.killamt>9){
			GUI.DrawTexture(new Rect(sx/11*3.8f,start1y , sx/12, sx/12),closeButton);
			star=1;
		}
		if(taskJB.killamt>19){
			star=2;
			GUI.DrawTexture(new Rect(sx/11*5,start2y  , sx/12, sx/12),closeButton);
			
			if(start2y<Screen.height/4.5f || start2y==Screen.height/4.5f){
				if(start2==0){
					sound.GetComponent<audio00>().start.Play();
					start2=1;
				}
			}
		}
		if(taskJB.killamt>29){
			star=3;
			GUI.DrawTexture(new Rect(sx/11*6.1f,start3y  , sx/12, sx/12),closeButton);
			
			if(start3y<Screen.height/4.5f || start3y==Screen.height/4.5f){
				if(start3==0){
					sound.GetComponent<audio00>().start.Play();
					start3=1;
				}
			}
		}
		
		// The next button alternates between two sizes and positions with the blink counter.
		if(xx%2==0)
		{
			nextsize = Screen.width/7f;
			nextposx = sx/11*7.9f;
			nextposy = sy/3.2f;
		}
		
		if(xx%2>0)
		{
			nextsize = Screen.width/6.5f;
			nextposx = sx/11*7.86f;
			nextposy = sy/3.25f;
		}
		
		// && binds tighter than ||, so the buttons show when no star was earned or when the star
		// for the current count has landed below height/4.4.
		if(star<1 || (star==1 && start1y<Screen.height/4.4f || (star==2 && start2y<Screen.height/4.4f || star==3 && start3y<Screen.height/4.4f))){
			if(GUI.Button(new Rect(sx/11*1.6f, sy/3.2f,Screen.width/7f, Screen.width/7f), string.Empty,GUI.skin.GetStyle("replay"))){
				sound.GetComponent<audio00>().click.Play();
			 	taskwindow =false;
			 	Application.LoadLevel(1);
			}

			if(GUI.Button(new Rect(sx/11*4.75f,sy/3.2f ,Screen.width/7f, Screen.width/7f), string.Empty,GUI.skin.GetStyle("custom"))){
				sound.GetComponent<audio00>().click.Play();
				taskwindow =false;
				Application.LoadLevel(14);
			}
			
			// Continuing to level 2 requires at least one star.
			if(star>0 && GUI.Button(new Rect(nextposx, nextposy,nextsize, nextsize), string.Empty,GUI.skin.GetStyle("next"))){
				sound.GetComponent<audio00>().click.Play();
				taskwindow =false;
				Application.LoadLevel(2);
			}
		}
		
		// Saves the star count under "s1" only when it beats the stored custom02.s1.
		if(star>custom02.s1){
		PlayerPrefs.SetInt("s1",star);
		}	
		}
	
	
	/// <summary>
	/// Screenshot preview that pauses the game; closing it resumes play and drops the texture.
	/// </summary>
	private void DoCaptureWindow(int windowID){
			Time.timeScale=0;
			
			
			GUI.DrawTexture(new Rect(0, 0, Screen.width,Screen.height/1.12f),tsban);
			GUI.Label(new Rect(Screen.width/8f,Screen.height/5.2f,2000,50),"分享是一种美德。",style);

			if (imgTexture != null) {
				
				GUI.DrawTexture(new Rect(Screen.width/4f, Screen.height/4f ,Screen.width/2f, Screen.height/2.05f), imgTexture);
			}
			
			if (GUI.Button(new Rect(Screen.width/1.2f,Screen.height/10f, Screen.width/8f, Screen.width/8f),close)){
				capture =false;
				Time.timeScale=1;
				imgTexture =null;
			}
				
			// Sharing passes two empty strings to ShareFriend, then sets quit, which hides this
			// window and opens the pause dialog in its place.
			if (GUI.Button(new Rect(Screen.width/2-Screen.width/7.6f,Screen.height/1.285f ,  Screen.width/3.8f, Screen.height/12f), string.Empty,GUI.skin.GetStyle("share"))){
				com.tortevik.share.ShareFriend.shareFriend("","");
				capture =false;
				Time.timeScale=1;
				imgTexture =null;
				quit = true;
			}
			

	}

	
	IEnumerator CaptureImage() {
		
		// Writes Screenshot.jpg through Unity, then yields a frame before the delayed load.
		Application.CaptureScreenshot("Screenshot.jpg");
		
		
		yield return null;
		
		
		StartCoroutine(gettimego());
		
	}
	IEnumerator gettimego(){
		// Waits one second of scaled time, which gives the screenshot file time to appear before
		// it is read from the path ShareFriend reports.
		yield return new UnityEngine.WaitForSeconds(1);
		StartCoroutine(GetTexture("file://"+com.tortevik.share.ShareFriend.getCaptureImagePath()));
	}
	
	IEnumerator GetTexture(string url) {
			
			WWW www = new WWW(url);
		
			yield return www;
			
		        
		        
		        // Only a load with no error sets imgTexture and capture, which opens the preview
		        // window; on an error nothing is shown.
		        if(www.isDone && www.error==null)
		        {
		              imgTexture = www.texture;
		              capture =true;
		        }
			

	}
}
