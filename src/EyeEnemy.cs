/*
 * Runs a clickable turret enemy as a state machine driven by Unity's per-frame callbacks. Start
 * reads the name of the collider straight ahead into a code for the directions allowed here, and
 * OnGUI draws one arrow button for each allowed direction. Pressing a button turns the object,
 * stores the chosen direction in fangxiang and opens it. In Update, a click on an open turret
 * fires a short burst, a timer then closes it, and a second timer reopens it. Other inputs swap
 * the object for an upgraded prefab, and public methods let other scripts destroy it or put it to
 * sleep.
 */
using System;
using UnityEngine;
using System.Collections;

public class EyeEnemy : MonoBehaviour {
	/// <summary>
	/// t1 holds the time of the last accepted tap, or the Start time before any tap, and t2 the
	/// current tap, so two taps on the enemy less than 500 ms apart trigger the upgrade.
	/// </summary>
	private DateTime t1; 
    private DateTime t2; 
	/// <summary>
	/// Set to 1 by the left-click branch in Update and never cleared, so touch double-taps only
	/// count once a left click has landed inside the enemy's box.
	/// </summary>
	private int i = 0;
	
	/// <summary>
	/// Normal cycle is initial, then open after a direction is chosen, then fire on click, then
	/// close, then back to open; levelUp and sleep block most input, and closetoopen is never
	/// assigned.
	/// </summary>
	public enum State{initial,open,fire,close,closetoopen,levelUp,sleep};	
	public State state;	
	public projectileEE projectilePrefab;	
	private float nextFire;
	private float nexttime;
	/// <summary>
	/// Direction code from 1 to 15 read from the collider under the enemy; it stays 0 when nothing
	/// matches, and then OnGUI draws no buttons.
	/// </summary>
	private float URDL ;
	/// <summary>
	/// 0 until a direction button is pressed, then 1 up, 2 right, 3 down, 4 left, matching both the
	/// rotation applied and the raycast direction checked in Update.
	/// </summary>
	public float fangxiang= 0;
	private Vector3 bpos;
	private Vector3 epos;
	public Texture heiban;
	public Texture upArrowTexture;
	public Texture down;
	public Texture left;
	public Texture right;
	public Texture upup01;
    public Texture upup02;
	public Texture dianji;
	public Texture dianji02;
	public Transform fire;//开炮位置
	public Transform efire;
	public GameObject destoryfx;
	
	public GameObject clickfx;
	public GameObject helpObject;
	public GameObject fxwang;
	public GameObject fxwang2;
	/// <summary>
	/// Set when the open turret's 8-unit ray hits one of the listed tags, which makes OnGUI draw
	/// the blinking hint; only a firing click resets it.
	/// </summary>
	public bool tishi;
	public GameObject levelUpEffect;
	public Transform effectPoint;
	public eeelevel levelPrefab;
	public Transform checkpoint;
	private float xx;
	private float next;
	public GUISkin customSkin;
	public Texture close;
	private float time1;
	private float time2;
	/// <summary>
	/// Set to 1 by each shot; while it is 1, Update counts time1 up toward the switch from fire to
	/// close.
	/// </summary>
	private float star = 0;
	private float posup;
	private float posdown;
	private float posleft;
	private float posright;
	private GameObject sound;
	void Start(){
		t1 = DateTime.Now;
		// Every sound in this class goes through the audio00 component on the object named
		// "sound", so that object must exist when Start runs.
		sound = GameObject.Find ("sound");
		sound.GetComponent<audio00> ().eefangzhi.Play ();
		RaycastHit hit1;
		// Moves the object found up to 20 units along +z so it sits at z 10 under this enemy; de2
		// later moves it to z 1.
		if(Physics.Raycast (transform .position, Vector3.forward ,out hit1,20)){
			hit1.transform.position = new Vector3(transform.position.x,transform.position.y ,10f);
		}
		if (state == State.initial) {
			transform.GetComponent<Animation> ().Play ("close");
			RaycastHit hit;
			// The letters after TD in the collider name list the directions allowed, and OnGUI
			// draws a button for each: U up, R right, D down, L left. For example, TDUDL gives 14,
			// which shows the up, left and down buttons.
			if (Physics.Raycast (transform .position, Vector3.forward ,out hit,15)){
				if(hit.collider .name =="TDU"){
					URDL = 1;
				}else if(hit.collider .name =="TDR"){
					URDL = 2;
				}else if(hit.collider .name =="TDD"){
					URDL = 3;
				}else if(hit.collider .name =="TDL"){
					URDL = 4;
				}else if(hit.collider .name =="TDUR"){
					URDL = 5;
				}else if(hit.collider .name =="TDRD"){
					URDL = 6;
				}else if(hit.collider .name =="TDDL"){
					URDL = 7;
				}else if(hit.collider .name =="TDUL"){
					URDL = 8;
				}else if(hit.collider .name =="TDUD"){
					URDL = 9;
				}else if(hit.collider .name =="TDRL"){
					URDL = 10;
				}else if(hit.collider .name =="TDURL"){
					URDL = 11;
				}else if(hit.collider .name =="TDURD"){
					URDL = 12;
				}else if(hit.collider .name =="TDRDL"){
					URDL = 13;
				}else if(hit.collider .name =="TDUDL"){
					URDL = 14;
				}else if(hit.collider .name =="TDURDL"){
					URDL = 15;
				}
			}
		}
	}
	void Update(){
		// xx grows by one every 0.2 s, so its parity flips five times a second and drives all the
		// blinking in OnGUI.
		if (Time.time > next) {
			next = Time.time + 0.20f;
			xx++;
		}
		if (star == 1) {
			// The timer steps by 0.1 only once per 0.1 s of real time, so time1 passes 0.3 after
			// about three or four steps. nexttime is shared with the close timer below, which is
			// why they step together.
			if(Time.time > nexttime){
				nexttime = Time.time + 0.1f;
				time1+=0.1f;	
			}	
			if(time1>0.3f){
				// This check stops the timer from overriding another state. For example, if sleepE
				// ran mid-burst, the state stays sleep and only the timer resets.
				if(state == State.fire){
					state = State.close;
					transform.GetComponent<Animation>().Play("close");
				}
				time1 =0;
				star = 0;
			}
		}
		if (state == State.close) {
			if(Time.time > nexttime){
				nexttime = Time.time + 0.1f;
				time2+=0.1f;	
			}	
			// After time2 passes 0.4, on the same 0.1 s steps, the turret plays closetoopen with
			// open queued behind it and returns to open, ready for the next click.
			if(time2>0.4f){
				state = State.open;
				transform.GetComponent<Animation>().Play("closetoopen");
				transform.GetComponent<Animation>().PlayQueued("open");
				time2 =0;
			}
		}
		if (Input.GetMouseButtonDown (0)) {
			Vector3 mousePos = Camera.main .ScreenToWorldPoint (Input .mousePosition);
			if(state == State.open ){
				// A click counts only inside a 24 by 24 world-unit square centred on the enemy;
				// the same bounds test is repeated for the upgrade, click effect and touch checks
				// below.
				if(transform.position .x -12<mousePos.x){
					if(mousePos.x<transform.position.x +12){
						if(transform.position.y -12<mousePos.y){
							if(mousePos.y<transform.position.y +12){
								state = State.fire;
								sound.GetComponent<audio00> ().eepen.Play ();
								sound.GetComponent<audio00> ().EnemyFireSpraySound.Play ();
								tishi = false;
							}
						}
					}
				}
			}
		}
		RaycastHit hit;
		// This block and the three after it differ only in direction. Each casts 8 units from the
		// fire point the way fangxiang faces, and a hit on any listed tag turns on the hint.
		if(state == State.open&& fangxiang == 1){
			if(Physics.Raycast (fire .transform.position, Vector3.up,out hit,8)){
				if(hit.collider .tag == "shu01"||hit.collider .tag == "shu"||hit.collider .tag == "xiaoshu01"||hit.collider .tag == "mushu01"||hit.collider .tag == "zshu"){
					tishi = true;
				}
			}

		}
		if(state == State.open&& fangxiang == 2){
			if(Physics.Raycast (fire .transform.position, Vector3.right,out hit,8)){
				if(hit.collider .tag == "shu01"||hit.collider .tag == "shu" ||hit.collider .tag == "xiaoshu01"||hit.collider .tag == "mushu01"||hit.collider .tag == "zshu"){
					tishi = true;
				}
			}
			
		}
		if(state == State.open&& fangxiang == 3){
			if(Physics.Raycast (fire .transform.position, Vector3.down,out hit,8)){
				if(hit.collider .tag == "shu01"||hit.collider .tag == "shu"||hit.collider .tag == "xiaoshu01"||hit.collider .tag == "mushu01"||hit.collider .tag == "zshu"){
					tishi = true;
				}
			}
			
		}
		if(state == State.open&& fangxiang == 4){
			if(Physics.Raycast (fire .transform.position, Vector3.left,out hit,8)){
				if(hit.collider .tag == "shu01"||hit.collider .tag == "shu" ||hit.collider .tag == "xiaoshu01"||hit.collider .tag == "mushu01"||hit.collider .tag == "zshu"){
					tishi = true;
				}
			}
			
		}

		if (state == State.fire) {
			// Fires at most once every 0.25 s. Each shot plays fire, spawns the muzzle effect and
			// a projectile moving along +z, and sets star so the close timer runs. A burst usually
			// ends after about two shots.
			if (Time.time > nextFire) {
				nextFire = Time.time + 0.25f;
			    star = 1;
				transform.GetComponent<Animation> ().Play ("fire");
				Instantiate (efire, fire.transform.position, fire.transform.rotation);
				
				projectileEE bulletClone = Instantiate (projectilePrefab, fire.transform.position, fire.transform.rotation) as projectileEE;
				bulletClone.curDir = new Vector3 (0, 0, 1);
			}
		}
		// The middle-button upgrade needs taskJB.JB above 39 and a chosen direction. It costs 40,
		// and setting levelUp at once blocks a second upgrade while de waits.
		if (Input.GetMouseButtonDown (2) && taskJB.JB>39 && state != State.initial && state != State.levelUp && fangxiang != 0) {
			Vector3 mousePos = Camera.main .ScreenToWorldPoint (Input .mousePosition);
			if(transform.position .x -12<mousePos.x){
				if(mousePos.x<transform.position.x +12){
					if(transform.position.y -12<mousePos.y){
						if(mousePos.y<transform.position.y +12){
							Instantiate (levelUpEffect, effectPoint.transform .position ,Quaternion .identity );
							state = State.levelUp;
							StartCoroutine (de());
							taskJB.JB+=-40;
						}
					}
				}
			}
		}
		// This runs before the touch loop, so a press handled by both can set i and be checked as
		// a tap in the same frame.
		if (Input.GetMouseButtonDown (0) && state != State.initial && state != State.levelUp) {
			Vector3 mousePos = Camera.main .ScreenToWorldPoint (Input .mousePosition);
			if(transform.position .x -12<mousePos.x){
				if(mousePos.x<transform.position.x +12){
					if(transform.position.y -12<mousePos.y){
						if(mousePos.y<transform.position.y +12){
							Instantiate (clickfx, effectPoint.transform .position ,Quaternion .identity );
							i =1;
						}
					}
				}
			}
		}
		foreach(Touch touch in Input.touches)  
		{  
			Vector3 tPos = Camera.main.ScreenToWorldPoint(touch.position);  
			if(transform.position .x -12<tPos.x){
				if(tPos.x<transform.position.x +12){
					if(transform.position.y -12<tPos.y){
						if(tPos.y<transform.position.y +12){
							// Only the start of a touch inside the box counts as a tap. t1 moves
							// forward on every such tap, even one too slow to trigger, so each tap
							// is timed against the previous one.
							if(i ==1 &&touch.phase  == TouchPhase.Began){
								t2 = DateTime.Now; 
								// For example, taps 300 ms apart give a difference under 500 ms
								// and, if the other conditions hold, cost 40 and start the same
								// upgrade as the middle click.
								if (t2 - t1 < new TimeSpan (0, 0, 0, 0, 500)&& taskJB.JB>39 && state != State.initial && state != State.levelUp && fangxiang != 0) { 
									Instantiate (levelUpEffect, effectPoint.transform .position ,Quaternion .identity );
									state = State.levelUp;
									StartCoroutine (de());
									taskJB.JB+=-40;
								}
								t1 = t2; 
							}
						}
					}
				}
			}
		}  
	}
	void OnGUI(){
		GUI.skin = customSkin;
		// The upgrade icon is a square one eighteenth of the screen width. For example, at 1080 px
		// wide it is 60 px, placed 30 px left of the enemy's screen x and 60 px above it, and it
		// alternates between two textures.
		if (taskJB.JB>39 && state != State.initial && state != State.levelUp) {
			Vector3 pos = Camera.main.WorldToScreenPoint(gameObject.transform.position);
			// GUI rects measure y from the top of the screen and WorldToScreenPoint measures it
			// from the bottom, hence the flip.
			Vector3 pos1 = new Vector3(pos.x,Screen.height-pos.y,0);			
			if(xx%2==0){
				GUI.DrawTexture (new Rect(pos1.x-Screen .width /36,pos1.y-Screen .width /18,Screen .width /18,Screen .width /18),upup01);
			}
			if(xx%2>0){
				GUI.DrawTexture (new Rect(pos1.x-Screen .width /36,pos1.y-Screen .width /18,Screen .width /18,Screen .width /18),upup02);
			}
			
		}
		if(tishi){
			Vector3 pos = Camera.main.WorldToScreenPoint(gameObject.transform.position);
			Vector3 pos1 = new Vector3(pos.x,Screen.height-pos.y,0);			
			if(xx%2==0){
				GUI.DrawTexture (new Rect(pos1.x-Screen .width /20,pos1.y-Screen .width /8.1f,Screen .width /10,Screen .width /13),dianji02);
			}
			if(xx%2>0){
				GUI.DrawTexture (new Rect(pos1.x-Screen .width /20,pos1.y-Screen .width /8,Screen .width /10,Screen .width /13),dianji);
			}
			
		}
		if (state == State.initial) {
			Vector3 pos = Camera.main.WorldToScreenPoint(gameObject.transform.position);
			Vector3 pos1 = new Vector3(pos.x,Screen.height-pos.y,0);		

			if(xx%2==0){
				// The four button positions shift 3 px toward the enemy on odd xx to make them
				// pulse. For example, with the enemy at GUI point (500, 300) the up button is at
				// (460, 200) and then (460, 203), and the right button at x 540 and then 537.
				posup = pos1.y-100f;
				posleft = pos1.x -100f;
				posdown =pos1.y+40f;
				posright = pos1.x +40f;
			}
			if(xx%2>0){
				posup = pos1.y-97f;
				posleft = pos1.x -97f;
				posdown =pos1.y+37f;
				posright = pos1.x +37f;
			}
			if(URDL ==15){
				// Every button in the branches below repeats one of four handlers. Up rotates
				// (0,90,-90), right (0,180,0) and down (0,270,90), while left leaves the rotation
				// unchanged. Because the rotation is relative, it must happen only once, and
				// leaving initial removes the buttons.
				if (GUI.Button (new Rect (pos1.x - 40, posup, 80f, 60f), upArrowTexture)) {
					transform.Rotate (0,90,-90);
					fangxiang = 1;
					state = State.open;
					transform.GetComponent<Animation>().Play("closetoopen");
					transform.GetComponent<Animation>().PlayQueued ("open");
					sound.GetComponent<audio00> ().eefangxiang.Play ();
				}
				if (GUI.Button (new Rect (posleft, pos1.y-40, 60f, 80f), left)) {
					state = State.open;
					fangxiang = 4;
					transform.GetComponent<Animation>().Play("closetoopen");
					transform.GetComponent<Animation>().PlayQueued ("open");

					sound.GetComponent<audio00> ().eefangxiang.Play ();
				}
				if (GUI.Button (new Rect (pos1.x-40,posdown,80f,60f), down)) {	
					transform.Rotate (0,270,90);
					fangxiang = 3;
					state = State.open;
					transform.GetComponent<Animation>().Play("closetoopen");
					transform.GetComponent<Animation>().PlayQueued ("open");

					sound.GetComponent<audio00> ().eefangxiang.Play ();
				}
				if (GUI.Button (new Rect (posright,pos1.y-40,60f,80f), right)) {
					transform.Rotate (0,180,0);
					fangxiang = 2;
					state = State.open;
					transform.GetComponent<Animation>().Play("closetoopen");
					transform.GetComponent<Animation>().PlayQueued ("open");

					sound.GetComponent<audio00> ().eefangxiang.Play ();
				}
			}			
			if(URDL ==1){
				if (GUI.Button (new Rect (pos1.x - 40, posup, 80f, 60f), upArrowTexture)) {
					transform.Rotate (0,90,-90);
					fangxiang = 1;
					state = State.open;
					transform.GetComponent<Animation>().Play("closetoopen");
					transform.GetComponent<Animation>().PlayQueued ("open");

					sound.GetComponent<audio00> ().eefangxiang.Play ();
				}	
			}
			if(URDL ==2){
				if (GUI.Button (new Rect (posright,pos1.y-40,60f,80f), right)) {
					transform.Rotate (0,180,0);
					fangxiang = 2;
					state = State.open;
					transform.GetComponent<Animation>().Play("closetoopen");
					transform.GetComponent<Animation>().PlayQueued ("open");

					sound.GetComponent<audio00> ().eefangxiang.Play ();
				}							
			}
			if(URDL ==3){
				if (GUI.Button (new Rect (pos1.x-40,posdown,80f,60f), down)) {	
					transform.Rotate (0,270,90);
					fangxiang = 3;
					state = State.open;
					transform.GetComponent<Animation>().Play("closetoopen");
					transform.GetComponent<Animation>().PlayQueued ("open");
					
					sound.GetComponent<audio00> ().eefangxiang.Play ();
				}					
			}
			if(URDL ==4){
				if (GUI.Button (new Rect (posleft, pos1.y-40, 60f, 80f), left)) {
					state = State.open;
					fangxiang = 4;
					transform.GetComponent<Animation>().Play("closetoopen");
					transform.GetComponent<Animation>().PlayQueued ("open");

					sound.GetComponent<audio00> ().eefangxiang.Play ();
				}					
			}
			if(URDL ==5){
				if (GUI.Button (new Rect (pos1.x - 40, posup, 80f, 60f), upArrowTexture)) {
					transform.Rotate (0,90,-90);
					fangxiang = 1;
					state = State.open;
					transform.GetComponent<Animation>().Play("closetoopen");
					transform.GetComponent<Animation>().PlayQueued ("open");

					sound.GetComponent<audio00> ().eefangxiang.Play ();
				}	
				if (GUI.Button (new Rect (posright,pos1.y-40,60f,80f), right)) {
					transform.Rotate (0,180,0);
					fangxiang = 2;
					state = State.open;
					transform.GetComponent<Animation>().Play("closetoopen");
					transform.GetComponent<Animation>().PlayQueued ("open");

					sound.GetComponent<audio00> ().eefangxiang.Play ();
				}			
			}
			if(URDL ==6){
				if (GUI.Button (new Rect (pos1.x-40,posdown,80f,60f), down)) {	
					transform.Rotate (0,270,90);
					fangxiang = 3;
					state = State.open;
					transform.GetComponent<Animation>().Play("closetoopen");
					transform.GetComponent<Animation>().PlayQueued ("open");
					
					sound.GetComponent<audio00> ().eefangxiang.Play ();
				}	
				if (GUI.Button (new Rect (posright,pos1.y-40,60f,80f), right)) {
					transform.Rotate (0,180,0);
					fangxiang = 2;
					state = State.open;
					transform.GetComponent<Animation>().Play("closetoopen");
					transform.GetComponent<Animation>().PlayQueued ("open");

					sound.GetComponent<audio00> ().eefangxiang.Play ();
				}			
			}
			if(URDL ==7){
				if (GUI.Button (new Rect (posleft, pos1.y-40, 60f, 80f), left)) {
					state = State.open;
					fangxiang = 4;
					transform.GetComponent<Animation>().Play("closetoopen");
					transform.GetComponent<Animation>().PlayQueued ("open");

					sound.GetComponent<audio00> ().eefangxiang.Play ();
				}
				if (GUI.Button (new Rect (pos1.x-40,posdown,80f,60f), down)) {	
					transform.Rotate (0,270,90);
					fangxiang = 3;
					state = State.open;
					transform.GetComponent<Animation>().Play("closetoopen");
					transform.GetComponent<Animation>().PlayQueued ("open");
					
					sound.GetComponent<audio00> ().eefangxiang.Play ();
				}			
			}
			if(URDL ==8){
				if (GUI.Button (new Rect (pos1.x - 40, posup, 80f, 60f), upArrowTexture)) {
					transform.Rotate (0,90,-90);
					fangxiang = 1;
					state = State.open;
					transform.GetComponent<Animation>().Play("closetoopen");
					transform.GetComponent<Animation>().PlayQueued ("open");

					sound.GetComponent<audio00> ().eefangxiang.Play ();
				}
				if (GUI.Button (new Rect (posleft, pos1.y-40, 60f, 80f), left)) {
					state = State.open;
					fangxiang = 4;
					transform.GetComponent<Animation>().Play("closetoopen");
					transform.GetComponent<Animation>().PlayQueued ("open");

					sound.GetComponent<audio00> ().eefangxiang.Play ();
				}					
			}
			if(URDL ==9){
				if (GUI.Button (new Rect (pos1.x - 40, posup, 80f, 60f), upArrowTexture)) {
					transform.Rotate (0,90,-90);
					fangxiang = 1;
					state = State.open;
					transform.GetComponent<Animation>().Play("closetoopen");
					transform.GetComponent<Animation>().PlayQueued ("open");

					sound.GetComponent<audio00> ().eefangxiang.Play ();
				}	
				if (GUI.Button (new Rect (pos1.x-40,posdown,80f,60f), down)) {	
					transform.Rotate (0,270,90);
					fangxiang = 3;
					state = State.open;
					transform.GetComponent<Animation>().Play("closetoopen");
					transform.GetComponent<Animation>().PlayQueued ("open");
					
					sound.GetComponent<audio00> ().eefangxiang.Play ();
				}			
			}
			if(URDL ==10){
				if (GUI.Button (new Rect (posleft, pos1.y-40, 60f, 80f), left)) {
					state = State.open;
					fangxiang = 4;
					transform.GetComponent<Animation>().Play("closetoopen");
					transform.GetComponent<Animation>().PlayQueued ("open");

					sound.GetComponent<audio00> ().eefangxiang.Play ();
				}	
				if (GUI.Button (new Rect (posright,pos1.y-40,60f,80f), right)) {
					transform.Rotate (0,180,0);
					fangxiang = 2;
					state = State.open;
					transform.GetComponent<Animation>().Play("closetoopen");
					transform.GetComponent<Animation>().PlayQueued ("open");

					sound.GetComponent<audio00> ().eefangxiang.Play ();
				}					
			}
			if(URDL ==11){
				if (GUI.Button (new Rect (pos1.x - 40, posup, 80f, 60f), upArrowTexture)) {
					transform.Rotate (0,90,-90);
					fangxiang = 1;
					state = State.open;
					transform.GetComponent<Animation>().Play("closetoopen");
					transform.GetComponent<Animation>().PlayQueued ("open");

					sound.GetComponent<audio00> ().eefangxiang.Play ();
				}	
				if (GUI.Button (new Rect (posleft, pos1.y-40, 60f, 80f), left)) {
					state = State.open;
					fangxiang = 4;
					transform.GetComponent<Animation>().Play("closetoopen");
					transform.GetComponent<Animation>().PlayQueued ("open");

					sound.GetComponent<audio00> ().eefangxiang.Play ();
				}	
				if (GUI.Button (new Rect (posright,pos1.y-40,60f,80f), right)) {
					transform.Rotate (0,180,0);
					fangxiang = 2;
					state = State.open;
					transform.GetComponent<Animation>().Play("closetoopen");
					transform.GetComponent<Animation>().PlayQueued ("open");

					sound.GetComponent<audio00> ().eefangxiang.Play ();
				}					
			}

			if(URDL ==12){
				if (GUI.Button (new Rect (pos1.x - 40, posup, 80f, 60f), upArrowTexture)) {
					transform.Rotate (0,90,-90);
					fangxiang = 1;
					state = State.open;
					transform.GetComponent<Animation>().Play("closetoopen");
					transform.GetComponent<Animation>().PlayQueued ("open");

					sound.GetComponent<audio00> ().eefangxiang.Play ();
				}	
				if (GUI.Button (new Rect (pos1.x-40,posdown,80f,60f), down)) {	
					transform.Rotate (0,270,90);
					fangxiang = 3;
					state = State.open;
					transform.GetComponent<Animation>().Play("closetoopen");
					transform.GetComponent<Animation>().PlayQueued ("open");
					
					sound.GetComponent<audio00> ().eefangxiang.Play ();
				}	
				if (GUI.Button (new Rect (posright,pos1.y-40,60f,80f), right)) {
					transform.Rotate (0,180,0);
					fangxiang = 2;
					state = State.open;
					transform.GetComponent<Animation>().Play("closetoopen");
					transform.GetComponent<Animation>().PlayQueued ("open");

					sound.GetComponent<audio00> ().eefangxiang.Play ();
				}			
			}
			if(URDL ==13){
				if (GUI.Button (new Rect (posleft, pos1.y-40, 60f, 80f), left)) {
					state = State.open;
					fangxiang = 4;
					transform.GetComponent<Animation>().Play("closetoopen");
					transform.GetComponent<Animation>().PlayQueued ("open");

					sound.GetComponent<audio00> ().eefangxiang.Play ();
				}
				if (GUI.Button (new Rect (pos1.x-40,posdown,80f,60f), down)) {	
					transform.Rotate (0,270,90);
					fangxiang = 3;
					state = State.open;
					transform.GetComponent<Animation>().Play("closetoopen");
					transform.GetComponent<Animation>().PlayQueued ("open");
					
					sound.GetComponent<audio00> ().eefangxiang.Play ();
				}	
				if (GUI.Button (new Rect (posright,pos1.y-40,60f,80f), right)) {
					transform.Rotate (0,180,0);
					fangxiang = 2;
					state = State.open;
					transform.GetComponent<Animation>().Play("closetoopen");
					transform.GetComponent<Animation>().PlayQueued ("open");

					sound.GetComponent<audio00> ().eefangxiang.Play ();
				}			
			}
			if(URDL ==14){
				if (GUI.Button (new Rect (pos1.x - 40, posup, 80f, 60f), upArrowTexture)) {
					transform.Rotate (0,90,-90);
					fangxiang = 1;
					state = State.open;
					transform.GetComponent<Animation>().Play("closetoopen");
					transform.GetComponent<Animation>().PlayQueued ("open");

					sound.GetComponent<audio00> ().eefangxiang.Play ();
				}	
				if (GUI.Button (new Rect (posleft, pos1.y-40, 60f, 80f), left)) {
					state = State.open;
					fangxiang = 4;
					transform.GetComponent<Animation>().Play("closetoopen");
					transform.GetComponent<Animation>().PlayQueued ("open");

					sound.GetComponent<audio00> ().eefangxiang.Play ();
				}	
				if (GUI.Button (new Rect (pos1.x-40,posdown,80f,60f), down)) {	
					transform.Rotate (0,270,90);
					fangxiang = 3;
					state = State.open;
					transform.GetComponent<Animation>().Play("closetoopen");
					transform.GetComponent<Animation>().PlayQueued ("open");
					
					sound.GetComponent<audio00> ().eefangxiang.Play ();
				}			
			}
		}
	}

	/// <summary>
	/// Entry point for other scripts: waits 0.4 s, plays the death sound, then removes the enemy.
	/// </summary>
	public void destroyeee(){
		StartCoroutine (de2());
	}
	IEnumerator de2(){
		yield return new WaitForSeconds (0.4f);
		sound.GetComponent<audio00> ().eesiwang.Play ();
		// Destroy takes effect at the end of the frame, so the effect spawn and the raycast that
		// follow still read this transform.
		Destroy (gameObject);
		Instantiate (destoryfx, effectPoint.transform .position ,effectPoint.transform .rotation);
		RaycastHit hit;
		// Returns the object beneath, moved to z 10 in Start, to z 1 once this enemy is gone.
		if(Physics.Raycast (transform .position, Vector3.forward ,out hit,20)){
			hit.transform.position = new Vector3(transform.position.x,transform.position.y ,1f);
		}
	}

	/// <summary>
	/// Same as sleepE but sleeps 30 s instead of 20 s and spawns fxwang2. An enemy still in initial
	/// goes back to initial and keeps its direction buttons; any other enemy wakes up open.
	/// </summary>
	public void sleepEBoss(){
		if(state == State.initial){
			state = State.sleep;
			StartCoroutine (sleep4());
		}else{
			state = State.sleep;
			StartCoroutine (sleep3());
			
		}
		StartCoroutine (wang2());
	}

	/// <summary>
	/// Setting sleep stops clicks from firing and stops the fire and close timers. If sleepE is
	/// called again before waking, a second wake-up coroutine starts, and each one sets the state
	/// when its own delay ends.
	/// </summary>
	public void sleepE(){
		if(state == State.initial){
			state = State.sleep;
			StartCoroutine (sleep2());
		}else{
			state = State.sleep;
			StartCoroutine (sleep());
		}
		StartCoroutine (wang());
	}
	IEnumerator wang(){
		// The 0.5 s delay lets any running animation play before close is forced and the sleep
		// effect is spawned at the enemy.
		yield return new WaitForSeconds (0.5f);
		transform.GetComponent<Animation>().Play("close");
		Instantiate (fxwang, transform.position ,Quaternion .identity );
	}
	IEnumerator wang2(){
		yield return new WaitForSeconds (0.5f);
		transform.GetComponent<Animation>().Play("close");
		Instantiate (fxwang2, transform.position ,Quaternion .identity );
	}
	IEnumerator sleep(){
		yield return new WaitForSeconds (20f);
		state = State.open;
		transform.GetComponent<Animation>().Play("closetoopen");
		transform.GetComponent<Animation>().PlayQueued ("open");
	}
	IEnumerator sleep2(){
		yield return new WaitForSeconds (20f);
		// The wake-up from initial still plays the open animations but restores initial, so OnGUI
		// shows the direction buttons again.
		state = State.initial;
		transform.GetComponent<Animation>().Play("closetoopen");
		transform.GetComponent<Animation>().PlayQueued ("open");
	}
	IEnumerator sleep3(){
		yield return new WaitForSeconds (30f);
		state = State.open;
		transform.GetComponent<Animation>().Play("closetoopen");
		transform.GetComponent<Animation>().PlayQueued ("open");
	}
	IEnumerator sleep4(){
		yield return new WaitForSeconds (30f);
		state = State.initial;
		transform.GetComponent<Animation>().Play("closetoopen");
		transform.GetComponent<Animation>().PlayQueued ("open");
	}
	IEnumerator de(){
		// Destroys this object after 0.2 s and spawns the upgraded prefab in its place at z -1.
		// The new object takes this rotation and fangxiang, so it keeps facing the chosen way.
		yield return new WaitForSeconds (0.2f);
		Destroy (gameObject);
		Instantiate (destoryfx, effectPoint.transform .position ,effectPoint.transform .rotation);
		eeelevel leE = Instantiate (levelPrefab) as eeelevel;
		leE .transform.position = new Vector3 (transform.position.x,transform.position.y,-1f);
		leE.transform.rotation = transform.rotation;
		leE .fangxiang = fangxiang ;
	}
}
