/*
 * Runs a timed tutorial round and its whole on-screen interface. Start resets shared counters and
 * a 70-second countdown. Update advances the countdown, the slide-in animations and click-to-place
 * traps. OnGUI draws the HUD and whichever modal windows the boolean flags select. State is shared
 * through static fields on other classes (taskJB kills, lives and Stage budget, PauseState.Flag,
 * Help003.help, audio00 volumes), so the countdown runs only after the briefing is dismissed and
 * PauseState.Flag is 0. The round ends when the countdown hits zero, opening a result window that
 * grades killamt into up to three stars, or when lives drop below 1.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UIxinshou03 : MonoBehaviour {
	public shikuai01 brickPrefab;
	public WallTurret specialPrefab;
	public TutorialBearTrap clipPrefab;
	public GameObject missEffectPrefab;
	public Texture closeButton;
	public Texture killwin;
	public Texture task1;
	public Texture task0;
	public Texture empty;
	public Texture uishikuai;
	public Texture clipCursorIcon;
	public Texture specialCursorIcon;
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
	public Texture specialAvailableIcon;
	public Texture specialUnavailableIcon;
	public Texture clipAvailableIcon;
	public Texture clipUnavailableIcon;
	public Texture keng;
	public Texture progressBarBackground;
	public Texture progressBarFill;
	public Texture starD;
	public Texture close;
	public Texture costIcon20;
	public Texture costIcon30;
	public Texture costIcon40;
	public Texture enemyFrameA;
	public Texture enemyFrameB;
	public Texture uimushu;
	public Texture youngMouseIcon;
	public Texture uigongshu;
	public Texture tsban;
	/// <summary>
	/// Holds the screenshot loaded by GetTexture; DoCaptureWindow draws it only while non-null, and
	/// both of that window's buttons reset it to null.
	/// </summary>
	public Texture2D imgTexture = null;
	private bool capture = false;
	/// <summary>
	/// Seconds of scaled time between countdown ticks; each tick removes one tenth of a second.
	/// </summary>
	private float timeRate = 0.1f;
	/// <summary>
	/// The countdown is stored as digits: second2 and second1 are tens and units of seconds,
	/// deciSecondUnits the tenths; deciSecondTens is reset in Start and printed in the timer label.
	/// </summary>
	public static int deciSecondUnits = 0;
	public static int deciSecondTens;
	public static int second1;
	public static int second2;
	private float nexttime;
	/// <summary>
	/// Once-only latches (0 or 1) so each kill milestone sound plays a single time.
	/// </summary>
	private float st1;
	private float st2;
	private float st3;
	public GUISkin customSkin;
	private GUIStyle style0 = new GUIStyle();
	private GUIStyle style = new GUIStyle();
	private GUIStyle style2 = new GUIStyle();
	private GUIStyle style3 = new GUIStyle();
	/// <summary>
	/// Modal flags: tawindow is the opening briefing, taskwindow the result screen, showwindow the
	/// pause menu, killwindow the out-of-lives screen.
	/// </summary>
	private bool tawindow = false;
	private bool taskwindow = false;
	private bool showwindow;
	private bool killwindow = false;
	/// <summary>
	/// The selection buttons in OnGUI clear the other two modes whenever they set one, so at most
	/// one is true after a selection.
	/// </summary>
	public bool clipMode = false;
	public bool brickMode = false;
	public bool specialMode = false;
	public bool jiansu1 = false;
	private bool quit;
	private bool audiowindow;
	public float posy;
	public float scaley;
	/// <summary>
	/// Top and height of the result window, moved toward their targets each frame by Update while
	/// taskwindow is set.
	/// </summary>
	public float posy2;
	public float scaley2;
	/// <summary>
	/// Vertical positions of the three result stars; each starts at height/1.2 and falls in turn.
	/// </summary>
	public float start1y;
	public float start2y;
	public float start3y;
	public float caty;
	/// <summary>
	/// Stars earned, 0 to 3, rewritten from killamt whenever DotaskWindow runs and compared with
	/// custom02.s3 before saving.
	/// </summary>
	public static int star = 0;
	/// <summary>
	/// Current height of the pause panel background; Update grows it by 30 per frame, and OnGUI
	/// uses it to reveal the menu buttons one by one.
	/// </summary>
	public float beibanh = 0;
	/// <summary>
	/// Once-only latches for the star landing sounds in the result window.
	/// </summary>
	private float start1 = 0;
	private float start2 = 0;
	private float start3 = 0;
	/// <summary>
	/// Incremented every 0.25 s; its parity switches the next button between two sizes so it
	/// pulses.
	/// </summary>
	public float pulseCounter;
	public float next;
	public float nextsize;
	public float pulseX;
	public float nextposy;
	private GameObject sound;
	void Start(){
		sound = GameObject.Find ("sound");
		// Needs a scene object named "sound" carrying audio00; if Find returns null, this and
		// every later sound call throws.
		sound.GetComponent<audio00> ().beijing.Play ();

		posy = Screen.height / 2.7f;
		scaley = 0;
		posy2 = Screen.height / 2.5f;
		scaley2 = 0;
		start1y = Screen.height/1.2f;
		start2y = Screen.height/1.2f;
		start3y = Screen.height/1.2f;
		caty= Screen.height/1.5f;
		// Adds to the existing Stage value rather than setting it; the trap buttons spend 20, 30
		// or 40 of it.
		taskJB.Stage += 150;
		star = 0;
		shuamt.amount = 0;

		deciSecondUnits = 0;
		deciSecondTens = 0;
		second1 = 0;
		// Digits 7,0,0 mean 70.0 s. The first tick turns units to -1, which wraps to 9 and borrows
		// from second1, which wraps to 9 and borrows from second2, giving 6,9,9: 69.9 s.
		second2 = 7;
		
		// Several windows leave timeScale at 0, and the quit window loads scenes without restoring
		// it, so the round restarts it here.
		Time.timeScale = 1;
		
		// The briefing opens first, and the countdown condition below holds the timer until its OK
		// button clears this flag.
		tawindow = true;
		
	}
	
	void Update () {
		// Uses exact equality, so a milestone sound is skipped if killamt passes 100, 150 or 200
		// without equalling it during some frame.
		if(taskJB.killamt == 100 && st1 == 0){
			sound.GetComponent<audio00>().start.Play();
			st1 = 1;
		}
		if(taskJB.killamt == 150 && st2 == 0){
			sound.GetComponent<audio00>().start.Play();
			st2 = 1;
		}
		if(taskJB.killamt == 200 && st3 == 0){
			sound.GetComponent<audio00>().start.Play();
			st3 = 1;  
		}
        // Time.time is scaled time, so the pulse freezes whenever timeScale is 0.
        if (Time.time > next){
            next = Time.time + 0.25f;
            pulseCounter ++;
		}
		if(showwindow){
			// Grows per frame, not per second, so the panel still opens while the pause menu holds
			// timeScale at 0.
			if(beibanh < Screen.height/1.6f){
				beibanh += 30;
			}
		}
		if(!tawindow && !taskwindow && PauseState.Flag == 0){
			
			// Time.time stops advancing at timeScale 0, so pausing also halts the countdown.
			if(Time.time > nexttime){
				nexttime = Time.time + timeRate;
				deciSecondUnits += -1;
			}
			// Both borrows run in the same frame, so a wrap from 0.0 in the units cascades through
			// second1 and second2 at once.
			if(deciSecondUnits <0){
				deciSecondUnits = 9;
				second1 += -1;
			}
			if(second1 < 0){
				second1 = 9;
				second2 += -1;
			}
		}
		// Once all three digits are 0 this stays true every frame, keeping the result window open
		// and PauseState.Flag at 1, which also stops further ticks.
		if(second2 < 1 && second1 < 1 && deciSecondUnits < 1){
			taskwindow = true;
			PauseState.Flag = 1;
			if(Time.time > next){
			next = Time.time + 0.2f;
			pulseCounter ++;
			}
		
			
		}
		// Freezes the game every frame while lives are below 1; only the kill window's scene loads
		// leave this state.
		if(taskJB.lives <1){
			killwindow = true;
			Time.timeScale = 0;
		}
		
	
		if(tawindow){
			if(posy > Screen.height /4.3f){
				posy += -20f;
			}
			if(scaley < Screen.height /3.8f){
				scaley += 40f;
		}
		}
		// Example for height 1920: start1y starts at 1600 and falls by about 43.6 per frame toward
		// 426.7, landing after about 27 frames.
		if(taskwindow){
			if(posy2 > Screen.height /4f){
				posy2 += -20f;
			}
			if(scaley2 < Screen.height/2.4f){
				scaley2 += 40f;
			}
			if(start1y > Screen.height/4.5f){
				start1y += -Screen.height/44f;
			}
			// Each star starts falling only after the previous one is above height/4.4, so they
			// drop one after another.
			if(start2y > Screen.height/4.5f && start1y < Screen.height/4.4f){
				start2y += -Screen.height/44f;
			}
			if(start3y > Screen.height/4.5f && start2y < Screen.height/4.4f){
				start3y += -Screen.height/44f;
			}
			// Plays the first-star sounds once when star one lands; the later stars' sounds are
			// played from DotaskWindow.
			if(start1y < Screen.height/4.4f || start1y == Screen.height/4.4f){
				if(start1 == 0){
					
					sound.GetComponent<audio00>().start.Play();
					sound.GetComponent<audio00>().guoguan.Play();
					start1 = 1;
				}
			}
		}
		// Trap placement is blocked while the pause panel, quit menu, sound window or briefing is open, or while
		// Help003.help is 1.
		if(!showwindow && !tawindow && !quit && !audiowindow && Help003.help != 1){
			if(clipMode == true){
				
				// Converts the click through this object's camera component and casts a ray along
				// +z from z = 0, reaching 2 units; a miss spawns the miss effect at the click
				// point instead.
				if(Input.GetMouseButtonDown(0)){
					Vector3 cc = camera.ScreenToWorldPoint(Input.mousePosition);
					cc.z=0;
					RaycastHit hitt;
					if(Physics.Raycast(cc,Vector3.forward,out hitt,2f)){
						TutorialBearTrap m = Instantiate(clipPrefab) as TutorialBearTrap;
						m.transform.position = hitt.transform.position;
						// Moving the hit object to z = 10 puts it past the 2-unit ray, so a later
						// click at that spot misses it instead of stacking another placement
						// there.
						hitt.transform.position = new Vector3(m.transform.position.x,m.transform.position.y,10f);
						// Stage is not checked again here; the mode could only be entered when the
						// Stage test on its button passed.
						taskJB.Stage += -20;
						clipMode = false;
					}else{
						Instantiate(missEffectPrefab,cc,Quaternion.identity);
					}
				}
				
			}
			if(brickMode == true){
				if(Input.GetMouseButtonDown(0)){
					Vector3 cc = camera.ScreenToWorldPoint(Input.mousePosition);
					cc.z=0;
					RaycastHit hitt;
					if(Physics.Raycast(cc,Vector3.forward,out hitt,2f)){
						shikuai01 m = Instantiate(brickPrefab) as shikuai01;
						// The brick is placed at z = -5 and the special at z = -3, in front of the
						// spot they replace; the clip keeps the hit object's z.
						m.transform.position = new Vector3(hitt.transform.position.x,hitt.transform.position.y,-5);
						hitt.transform.position = new Vector3(m.transform.position.x,m.transform.position.y,10f);
						brickMode = false;
						taskJB.Stage += -30;
						sound.GetComponent<audio00>().WoodBlockSound.Play();
					}else{
						Instantiate(missEffectPrefab,cc,Quaternion.identity);
					}
				}
				
			}
			if(specialMode == true){
				if(Input.GetMouseButtonDown(0)){
					Vector3 cc = camera.ScreenToWorldPoint(Input.mousePosition);
					cc.z=0;
					RaycastHit hitt;
					if(Physics.Raycast(cc,Vector3.forward,out hitt,2f)){
						WallTurret m = Instantiate(specialPrefab) as WallTurret;
						m.transform.position = new Vector3(hitt.transform.position.x,hitt.transform.position.y,-3f);
						hitt.transform.position = new Vector3(m.transform.position.x,m.transform.position.y,10f);
						specialMode = false;
						taskJB.Stage += -40;
					}else{
						Instantiate(missEffectPrefab,cc,Quaternion.identity);
					}
				}
			}
		}
		// GetKey reports the key while it is held, so holding Escape sets the flag on every frame
		// until release.
		if(Input.GetKey(KeyCode.Escape) ){
			quit = true;
			
		}
	
	}
	/// <summary>
	/// Runs on both gaining and losing focus, and either way opens the quit window.
	/// </summary>
	void OnApplicationFocus(bool focusStatus){
		quit = true;
		
	}
	void OnGUI () {
		GUI.skin = customSkin;
		// Styles are rebuilt on every GUI pass, so font sizes follow the current screen size; each
		// 3.59f/3.59f evaluates to 1.
		style0.fontSize = Screen.height/25;
		style0.normal.textColor= new Color(0.8f, 3.59f/3.59f, 3.59f/3.59f, 0.9f);
		style0.fontStyle = FontStyle.Italic;
	
		style.fontSize = Screen.width/25;
		style.normal.textColor= new Color(3.59f/3.59f ,0.9f, 0.1f, 0.9f);
		style.fontStyle = FontStyle.Italic;
		style2.fontSize = Screen.height/34;
		style2.normal.textColor= new Color(3.59f/3.59f, 0f, 0f, 1f);
		style3.fontSize = Screen.height/36;
		style3.normal.textColor= new Color(3.59f/3.59f, 3.59f/3.59f, 3.59f/3.59f, 3.59f/3.59f);
		GUI.DrawTexture(new Rect(0,0,Screen.width/2.4f,Screen.width/10f),progressBarBackground);
		if(taskJB.killamt < 201){
			// The fill scales with kills up to 200. Example: width 1080 gives a full bar of about
			// 354 px, so 100 kills draws about 177 px; above 200 the full width is drawn.
			GUI.DrawTexture(new Rect(Screen.width/15f,0,Screen.width/3.05f * taskJB.killamt /200,Screen.width/10f),progressBarFill);
		}
		if(taskJB.killamt > 200){
			GUI.DrawTexture(new Rect(Screen.width/15f,0,Screen.width/3.05f,Screen.width/10f),progressBarFill);
		}
		GUI.DrawTexture(new Rect(0,0,Screen.width/2.6f,Screen.width/10f),starD);
		// Three empty star slots are drawn, then the closeButton texture is drawn over each once
		// killamt passes 99, 149 and 199.
		GUI.DrawTexture(new Rect(Screen.width/50f,Screen.height/100f,Screen.width/15f,Screen.width/15f),closeButton);
		GUI.DrawTexture(new Rect(Screen.width/5.5f,Screen.height/68f,Screen.width/20f,Screen.width/20f),empty);
		GUI.DrawTexture(new Rect(Screen.width/3.9f,Screen.height/75f,Screen.width/18.5f,Screen.width/18.5f),empty);
		GUI.DrawTexture(new Rect(Screen.width/3f,Screen.height/80f,Screen.width/17f,Screen.width/17f),empty);
		if(taskJB.killamt > 99){
			GUI.DrawTexture(new Rect(Screen.width/5.5f,Screen.height/68f,Screen.width/20f,Screen.width/20f),closeButton);
		}
		if(taskJB.killamt > 149){
			GUI.DrawTexture(new Rect(Screen.width/3.9f,Screen.height/75f,Screen.width/18.5f,Screen.width/18.5f),closeButton);
			}
		if(taskJB.killamt > 199){
			GUI.DrawTexture(new Rect(Screen.width/3f,Screen.height/80f,Screen.width/17f,Screen.width/17f),closeButton);
			}

		GUI.DrawTexture(new Rect(Screen.width/7 * 2.1f,Screen.height - Screen.width/8f,Screen.width/7 * 0.9f,Screen.width/8f),keng);
		GUI.DrawTexture(new Rect(Screen.width/7 * 3.1f,Screen.height - Screen.width/8f,Screen.width/7 * 0.9f,Screen.width/8f),keng);
		GUI.DrawTexture(new Rect(Screen.width/7 * 4.1f,Screen.height - Screen.width/8f,Screen.width/7 * 0.9f,Screen.width/8f),keng);
		GUI.DrawTexture(new Rect(Screen.width/1.3f,Screen.height/6.3f,Screen.width/5.2f,Screen.width/9f),liveban);
		// Each trap slot shows its usable or unusable icon depending on whether Stage covers its
		// cost of 30, 40 or 20.
		if(taskJB.Stage >29){
			GUI.DrawTexture(new Rect(Screen.width/7 * 3.1f,Screen.height - Screen.width/8f,Screen.width/7 * 0.9f,Screen.width/8f),shikuaiY);
		}else{
			GUI.DrawTexture(new Rect(Screen.width/7 * 3.1f,Screen.height - Screen.width/8f,Screen.width/7 * 0.9f,Screen.width/8f),shikuaiX);
		}
		if(taskJB.Stage > 39){
			GUI.DrawTexture(new Rect(Screen.width/7 * 4.1f,Screen.height - Screen.width/8f,Screen.width/7 * 0.9f,Screen.width/8f),specialAvailableIcon);
		}else{
			GUI.DrawTexture(new Rect(Screen.width/7 * 4.1f,Screen.height - Screen.width/8f,Screen.width/7 * 0.9f,Screen.width/8f),specialUnavailableIcon);
		}
		if(taskJB.Stage >19){
			GUI.DrawTexture(new Rect(Screen.width/7 * 2.1f,Screen.height - Screen.width/8f,Screen.width/7 * 0.9f,Screen.width/8f),clipAvailableIcon);
		}else{
			GUI.DrawTexture(new Rect(Screen.width/7 * 2.1f,Screen.height - Screen.width/8f,Screen.width/7 * 0.9f,Screen.width/8f),clipUnavailableIcon);
		}

		// Window ids 0 to 5 are distinct, so several of these windows can be drawn in the same
		// pass.
		if(tawindow){
		GUI.Window(0,new Rect(0,0,Screen.width, Screen.height),taWindow,string.Empty);
		}
		if(clipMode){
			GUI.DrawTexture(new Rect(Screen.width/7f * 1.95f,Screen.height - Screen.width/5.8f,Screen.width/5.6f,Screen.width/5.6f),clipCursorIcon);
		}
		if(brickMode){
			GUI.DrawTexture(new Rect(Screen.width/7f * 2.95f,Screen.height - Screen.width/5.8f,Screen.width/5.6f,Screen.width/5.6f),uishikuai);
		}
		if(specialMode){
			GUI.DrawTexture(new Rect(Screen.width/7 * 3.9f,Screen.height - Screen.width/5.8f,Screen.width/5.6f,Screen.width/5.6f),specialCursorIcon);
		}
		GUI.DrawTexture(new Rect(Screen.width/7 * 2.1f,Screen.height - Screen.height/45f,Screen.width/7 * 0.9f,Screen.height/45f),costIcon20);
		GUI.DrawTexture(new Rect(Screen.width/7 * 3.1f,Screen.height - Screen.height/45f,Screen.width/7 * 0.9f,Screen.height/45f),costIcon30);
		GUI.DrawTexture(new Rect(Screen.width/7 * 4.1f,Screen.height - Screen.height/45f,Screen.width/7 * 0.9f,Screen.height/45f),costIcon40);
		GUI.Label(new Rect(Screen.width/1.25f,Screen.height/5.8f,120,40),string.Empty + taskJB.lives.ToString(),style3);
		GUI.DrawTexture(new Rect(Screen.width/2.2f,5,Screen.width/10f,Screen.width/10f),zhong);
		GUI.Label(new Rect(Screen.width/12f,Screen.height/8.5f,70,70),string.Empty + taskJB.Stage.ToString(),style3);
		
		GUI.Label(new Rect(Screen.width/12f,Screen.height/15f,120,40),taskJB.killamt.ToString(),style3);
		
		// Prints second2, second1, a colon, deciSecondTens and deciSecondUnits in that order, for
		// example 6, 9, ":", 0, 9.
		GUI.Label(new Rect(Screen.width/2.35f,Screen.width/10f,220,40),string.Empty + second2.ToString() + second1.ToString() +":"+ deciSecondTens.ToString() + deciSecondUnits.ToString(),style2);
		
		if(killwindow){
			GUI.Window(1,new Rect(0,0,Screen.width, Screen.height),DokillWindow,string.Empty);
		}
		if(taskwindow){
			GUI.Window(2,new Rect(0,posy2,Screen.width,scaley2),DotaskWindow,string.Empty);
		}
		if(capture == true && quit == false){
			GUI.Window(3,new Rect(0,0,Screen.width,Screen.height),DoCaptureWindow,string.Empty);
		}
		if(quit == true){
			GUI.Window(4,new Rect(-5,Screen.height/3.5f,Screen.width +10,Screen.width/1.8f),DoQuitWindow,string.Empty);
		}
		if(audiowindow == true){
			GUI.Window(5,new Rect(-5,Screen.height/3.5f,Screen.width +10,Screen.width/1.8f),DoAudioWindow,string.Empty);
		}
		// The top-right button toggles the pause menu only when no briefing, result or kill window
		// is open; closing it resets beibanh so the panel grows again next time.
		if(GUI.Button(new Rect(Screen.width - Screen.width/7.2f, 0, Screen.width/7.2f, Screen.width/7.2f), string.Empty)){
				if(tawindow == false && killwindow == false && taskwindow == false){
				sound.GetComponent<audio00>().click.Play();
					if(showwindow == false){
						showwindow = true;
					}else{
						showwindow = false;
						beibanh =0;
						Time.timeScale = 1;
					}
				}
			}
		if(showwindow == false){
			GUI.DrawTexture(new Rect(Screen.width - Screen.width/7.2f,0,Screen.width/7.2f,Screen.width/7.2f),zanting);
		}
		if(showwindow == true){
			GUI.DrawTexture(new Rect(Screen.width - Screen.width/7.2f,0,Screen.width/7.2f,beibanh),beiban);
			GUI.DrawTexture(new Rect(Screen.width - Screen.width/7.2f,0,Screen.width/7.2f,Screen.width/7.2f),kaishi);
			// Reapplied on every GUI pass while the menu is open, which keeps the countdown
			// frozen.
			Time.timeScale = 0;
			
			// Buttons appear only once the growing panel covers them. Example: width 1080 gives
			// 150 px buttons, so the photo button appears above 375 and the settings button above
			// 562.5.
			if(beibanh >Screen.width/7.2f*2.5f){
				if(GUI.Button(new Rect(Screen.width - Screen.width/7.2f, Screen.width/7.2f*1.25f, Screen.width/7.2f,Screen.width/7.2f),string.Empty,GUI.skin.GetStyle("paizhao"))){
					// Time is resumed before the capture so gettimego's one-second wait, which
					// uses scaled time, can finish.
					Time.timeScale = 1;
					sound.GetComponent<audio00>().paizhao.Play();
					showwindow = false;
					StartCoroutine(CaptureImage());
				}
			}
			if(beibanh >Screen.width/7.2f*3.75f){
				if(GUI.Button(new Rect(Screen.width - Screen.width/7.2f, Screen.width/7.2f*2.5f, Screen.width/7.2f,Screen.width/7.2f),string.Empty,GUI.skin.GetStyle("shezhi"))){
					
					sound.GetComponent<audio00>().click.Play();
					showwindow = false;
					Time.timeScale = 1;
					// Leaves the menu but opens the sound window, which freezes time again on its
					// own.
					audiowindow = true;
				}
			}
			if(beibanh >Screen.width/7.2f*3.9f){
				if(GUI.Button(new Rect(Screen.width - Screen.width/7.2f, Screen.width/7.2f*3.75f, Screen.width/7.2f,Screen.width/7.2f),string.Empty,GUI.skin.GetStyle("custom"))){
					
					sound.GetComponent<audio00>().click.Play();
                    Application.LoadLevel(14);
					showwindow = false;
					Time.timeScale = 1;
				}
			}
			if(beibanh >Screen.width/7.2f*4){
				if(GUI.Button(new Rect(Screen.width - Screen.width/7.2f, Screen.width/7.2f*5, Screen.width/7.2f,Screen.width/7.2f),string.Empty,GUI.skin.GetStyle("replay"))){
					
					sound.GetComponent<audio00>().click.Play();
                    Application.LoadLevel(3);
					showwindow = false;
					Time.timeScale = 1;
				}
			}
		}
		if(showwindow == false){
			if(Help003.help != 1){
				// GUI.Button is evaluated first, so each slot is drawn and takes clicks every
				// pass; the Stage check only decides whether the click selects the mode.
				if(GUI.Button(new Rect(Screen.width/7*4.05f,Screen.height - Screen.width/8f,Screen.width/7 *0.98f,Screen.width/8f),string.Empty) 
					&&taskJB.Stage >39){
						specialMode = true;
						brickMode = false;
						clipMode = false;
						sound.GetComponent<audio00>().dianji.Play();
					}
				if(GUI.Button(new Rect(Screen.width/7*3.05f,Screen.height - Screen.width/8f,Screen.width/7 *0.98f,Screen.width/8f),string.Empty)
					&&taskJB.Stage > 29){
						brickMode = true;
						specialMode = false;
						clipMode = false;
						sound.GetComponent<audio00>().dianji.Play();
					}
				if(GUI.Button(new Rect(Screen.width/7*2.05f,Screen.height - Screen.width/8f,Screen.width/7 *0.98f,Screen.width/8f),string.Empty) 
					&&taskJB.Stage > 19){
					clipMode = true;
					brickMode = false;
					specialMode = false;
					sound.GetComponent<audio00>().dianji.Play();
				}
			}
		}
	}
	
	/// <summary>
	/// Full-screen briefing drawn while tawindow is set; it introduces the new enemies and the kill
	/// goal.
	/// </summary>
	void taWindow(int windowID){

		
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height /1.12f),tsban);
		GUI.Label(new Rect(Screen.width / 3f, Screen.height / 5.5f, 2000, 50), "发现新敌人！",style0);
		
		GUI.DrawTexture(new Rect(Screen.width / 8, Screen.height / 3.8f, Screen.width / 6, Screen.width / 6),enemyFrameA);
		GUI.DrawTexture(new Rect(Screen.width / 6.6f, Screen.height / 3.6f, Screen.width / 9.5f, Screen.width / 9.5f),uimushu);
		GUI.Label(new Rect(Screen.width / 3.5f, Screen.height / 3.5f, 2000, 50), "母老鼠 " ,style);
		GUI.Label(new Rect(Screen.width / 3.5f, Screen.height / 3.1f, 2000, 50),"与公鼠交配后，能产下若干小鼠。" ,style);
		
		GUI.DrawTexture(new Rect(Screen.width/8, Screen.height / 2.7f, Screen.width / 6, Screen.width / 6),enemyFrameA);
		GUI.DrawTexture(new Rect(Screen.width / 6.5f, Screen.height / 2.6f, Screen.width / 9.5f, Screen.width / 9.5f),youngMouseIcon);
		GUI.Label(new Rect(Screen.width / 3.5f, Screen.height / 2.5f, 2000, 50), "小鼠",style);
		GUI.Label(new Rect(Screen.width / 3.5f, Screen.height / 2.3f, 2000, 50),"小鼠长大后能变成公鼠或母鼠。",style);
		
		GUI.Label(new Rect(Screen.width / 7f, Screen.height / 1.75f, 2000, 50), "目标：",style0);
		GUI.DrawTexture(new Rect(Screen.width/9, Screen.height / 1.6f, Screen.width / 3f, Screen.width / 6),enemyFrameB);
		GUI.DrawTexture(new Rect(Screen.width / 6.9f, Screen.height / 1.53f, Screen.width / 11f, Screen.width / 11f),youngMouseIcon);
		GUI.DrawTexture(new Rect(Screen.width / 4.5f, Screen.height / 1.56f, Screen.width / 9.5f, Screen.width / 9.5f),uimushu);
		GUI.DrawTexture(new Rect(Screen.width / 3.1f, Screen.height / 1.56f, Screen.width / 9.5f, Screen.width / 9.5f),uigongshu);
		GUI.Label(new Rect(Screen.width / 2f, Screen.height / 1.5f, 2000, 50), "消灭100只老鼠。",style);
		
		if(GUI.Button(new Rect(Screen.width / 2 - Screen.width / 7.6f , Screen.height / 1.285f,Screen.width / 3.8f,Screen.height / 12f),string.Empty,GUI.skin.GetStyle("ok"))){
			
			sound.GetComponent<audio00>().click.Play();
			tawindow = false;
			// Clearing both lets Update's countdown start.
			PauseState.Flag = 0;
		}
	}
	void DoQuitWindow(int windowID){
		// Forces time to stay frozen on every GUI pass; only the middle button restores timeScale
		// and clears quit.
		Time.timeScale = 0;
		if(GUI.Button(new Rect((Screen.width - Screen.width/2f)/2f, Screen.width/4.7f,Screen.width/2f ,Screen.width/7f),string.Empty,GUI.skin.GetStyle("cxks"))){
			sound.GetComponent<audio00>().click.Play();
            Application.LoadLevel(3);
		}
		if(GUI.Button(new Rect((Screen.width - Screen.width/1.8f)/2f, Screen.width/25f,Screen.width/1.8f,Screen.width/6.2f),string.Empty,GUI.skin.GetStyle("fhyx"))){
			sound.GetComponent<audio00>().click.Play();
			Time.timeScale = 1;
			quit = false;
		}
		if(GUI.Button(new Rect((Screen.width- Screen.width/2.2f)/2f, Screen.width/2.7f,Screen.width/2.2f,Screen.width/7.4f),string.Empty,GUI.skin.GetStyle("quit"))){
			sound.GetComponent<audio00>().click.Play();	
            Application.LoadLevel(14);
		}
	}
	void DoAudioWindow(int windowID){
		// Help009.window stays 1 while this window is drawn and returns to 0 only through the
		// close button.
		Time.timeScale = 0;
		Help009.window = 1;
		GUI.DrawTexture(new Rect((Screen.width - Screen.width/1.5f)/2f, Screen.width/30,Screen.width/1.5f,Screen.width/2f),shezhiban);
		if(audio00.EffectVolume == 1){
			GUI.DrawTexture(new Rect((Screen.width - Screen.width/5.5f)/2f,Screen.width/4.4f,Screen.width/5f,Screen.width/10f),audioON);
		}
		if(audio00.EffectVolume == 0){
			GUI.DrawTexture(new Rect((Screen.width - Screen.width/5.5f)/2f,Screen.width/4.4f,Screen.width/5f,Screen.width/10f),audioOFF);
		}
		if(audio00.MusicVolume == 1){
			GUI.DrawTexture(new Rect((Screen.width - Screen.width/5.5f)/2f,Screen.width/3f,Screen.width/5f,Screen.width/10f),audioON);
		}
		if(audio00.MusicVolume == 0){
			GUI.DrawTexture(new Rect((Screen.width - Screen.width/5.5f)/2f,Screen.width/3f,Screen.width/5f,Screen.width/10f),audioOFF);
		}
		if(GUI.Button(new Rect((Screen.width - Screen.width/5.5f)/2f,Screen.width/4.4f,Screen.width/5f,Screen.width/10f),string.Empty)){
			sound.GetComponent<audio00>().click.Play();
			// Toggles between 0 and 1; any other value is left unchanged, and then neither icon is
			// drawn for that row.
			if(audio00.EffectVolume == 1){
				audio00.EffectVolume = 0;
			}else if(audio00.EffectVolume == 0){
				audio00.EffectVolume = 1;
			}
		}
		if(GUI.Button(new Rect((Screen.width - Screen.width/5.5f)/2f,Screen.width/3f,Screen.width/5f,Screen.width/10f),string.Empty)){
			sound.GetComponent<audio00>().click.Play();
			if(audio00.MusicVolume == 1){
				audio00.MusicVolume = 0;
			}else if(audio00.MusicVolume == 0){
				audio00.MusicVolume = 1;
			}
		}
			
		if(GUI.Button(new Rect(Screen.width/1.45f, Screen.width/2 - Screen.width/8,Screen.width/8,Screen.width/8),close)){
				
				sound.GetComponent<audio00>().click.Play();
				audiowindow = false;
				Time.timeScale = 1;
				Help009.window = 0;
		}
	}
	
	void DotaskWindow(int windowID){
		// Tests the star value from the previous GUI pass, since star is reassigned from killamt
		// further down.
		if(star > 0 ){
			custom.x4 = 1;
			PlayerPrefs.SetInt("x4",custom.x4);
		}
		float w = Screen.width;
		float h = Screen.height;
		if(star >0){
			GUI.DrawTexture(new Rect(w/5,0,w/1.7f,h/3.5f),task1);
		}
		if(star <1){
			GUI.DrawTexture(new Rect(w/5,0,w/1.7f,h/3.5f),task0);
		}
		GUI.DrawTexture(new Rect(w/11 * 3.8f,h/4.6f,w/12,w/12),empty);
		GUI.DrawTexture(new Rect(w/11 * 5f,h/4.6f,w/12,w/12),empty);
		GUI.DrawTexture(new Rect(w/11 * 6.1f,h/4.6f,w/12,w/12),empty);
		// The thresholds overwrite star in order, so 160 kills passes the first two tests and ends
		// at 2.
		if(taskJB.killamt > 99){
			GUI.DrawTexture(new Rect(w/11 * 3.8f,start1y,w/12,w/12),closeButton);
			star = 1;
			 
		}
		if(taskJB.killamt > 149){
			star= 2;
			GUI.DrawTexture(new Rect(w/11 * 5f,start2y,w/12,w/12),closeButton);
			if(start2y < Screen.height/4.5f || start2y == Screen.height/4.5f){
				if(start2 == 0){
					sound.GetComponent<audio00>().start.Play();
					
					start2 = 1;
				}
			}
		}
		if(taskJB.killamt > 199){
			star = 3;
			GUI.DrawTexture(new Rect(w/11 * 6.1f,start3y,w/12,w/12),closeButton);
			if(start3y < Screen.height/4.5f || start3y == Screen.height/4.5f){
				if(start3 == 0){
					sound.GetComponent<audio00>().start.Play();
					start3 = 1;
				}
			}
		}
		// Example: pulseCounter 4 gives the smaller width/7 button, and 5 the larger width/6.5
		// one, moved slightly so it grows about its position.
		if(pulseCounter%2 == 0){
			nextsize = Screen.width/7f;
			pulseX = w/11*7.9f;
			nextposy = h/3.2f;
		}
		if(pulseCounter%2 > 0){
			nextsize = Screen.width/6.5f;
			pulseX = w/11*7.86f;
			nextposy = h/3.25f;
		}
		
		// Hides the exit buttons until the highest earned star has nearly landed; with no stars
		// they show immediately, and the next-scene button needs at least one star.
		if(star <1 || (star==1 && start1y < Screen.height/4.4f) || (star ==2 && start2y < Screen.height/4.4f) || (star ==3 && start3y <Screen.height/4.4f)){
		if(GUI.Button(new Rect( w/11*1.6f,h/3.2f,Screen.width/7f,Screen.width/7f),string.Empty,GUI.skin.GetStyle("replay"))){
				sound.GetComponent<audio00>().click.Play();
				taskwindow = false;
                Application.LoadLevel(3);
			}
		if(GUI.Button(new Rect(w/11*4.75f,h/3.2f,Screen.width/7f,Screen.width/7f),string.Empty,GUI.skin.GetStyle("custom"))){
			sound.GetComponent<audio00>().click.Play();
			taskwindow = false;
			Application.LoadLevel(14);
		}
		if(star > 0){
			if(GUI.Button(new Rect(pulseX,nextposy,nextsize,nextsize),string.Empty,GUI.skin.GetStyle("next")) ){
				sound.GetComponent<audio00>().click.Play();
				taskwindow = false;
                Application.LoadLevel(4);
			}
		}
		}
		// Stores the new star count only when it beats custom02.s3.
		if(star > custom02.s3){
			PlayerPrefs.SetInt("s3",star);
		}
	}
	/// <summary>
	/// Shown after lives run out while time is frozen; both buttons load another scene.
	/// </summary>
	void DokillWindow(int windowID){
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),heiban);
		GUI.DrawTexture(new Rect(0,Screen.height /3f,Screen.width,Screen.height /4f),killwin);
		if(GUI.Button(new Rect(Screen.width/9f,Screen.height/1.8f,Screen.width/7f,Screen.width/7f ),string.Empty,GUI.skin.GetStyle("replay"))){
			sound.GetComponent<audio00>().click.Play();
			killwindow = false;
		    Application.LoadLevel(3);
		}
		if(GUI.Button(new Rect(Screen.width/1.25f,Screen.height/1.8f,Screen.width/7f,Screen.width/7f ),string.Empty,GUI.skin.GetStyle("custom"))){
			sound.GetComponent<audio00>().click.Play();
			killwindow = false;
			Application.LoadLevel(14);
		}
	}
	
	void DoCaptureWindow(int windowID ){
		// Keeps time frozen while the screenshot is shown; both buttons restore it and clear
		// capture so the window closes.
		Time.timeScale = 0;
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height /1.12f),tsban);
		GUI.Label(new Rect(Screen.width / 8f, Screen.height / 5.2f, 2000, 50), "分享是一种美德。",style);
		if(imgTexture != null){
			GUI.DrawTexture(new Rect(Screen.width/4f,Screen.height/4f,Screen.width/2f,Screen.height/2.05f),imgTexture);
		}
		if(GUI.Button(new Rect(Screen.width/1.2f,Screen.height/10f,Screen.width/8f,Screen.width/8f),close)){
			capture = false;
			Time.timeScale = 1;
			imgTexture = null;
			
		}
		
		if(GUI.Button(new Rect(Screen.width / 2 - Screen.width / 7.6f , Screen.height / 1.285f,Screen.width / 3.8f,Screen.height / 12f),string.Empty,GUI.skin.GetStyle("share"))){
			//显示分享好友的界面
			com.tortevik.share.ShareFriend.shareFriend(string.Empty, string.Empty);
			capture = false;
			Time.timeScale = 1;
			imgTexture = null;
			// Sharing ends by opening the quit window, which freezes time again.
			quit = true;
		}
	}
	
	/// <summary>
	/// The screenshot file is written by the engine, so the chain waits a frame here and a further
	/// second in gettimego before reading it back.
	/// </summary>
	IEnumerator CaptureImage(){
		Application.CaptureScreenshot("Screenshot.jpg");
		yield return null;
		StartCoroutine(gettimego());
	}
	
	IEnumerator gettimego(){
		yield return new WaitForSeconds(1f);
		StartCoroutine(GetTexture("file://" +com.tortevik.share.ShareFriend.getCaptureImagePath()));
	}
	
	
	IEnumerator GetTexture(string url){
		WWW www = new WWW(url);
		yield return www;
		
		// Only a successful load sets capture and opens the preview; on an error nothing changes
		// and no window appears.
		if(www.isDone && www.error == null){
			imgTexture = www.texture;
			capture = true;
		}
		
		
	}
}
