/*
 * A Unity component for a placed unit. On start it reads the tile under it by raycast, which sets
 * the directions it may face, and draws arrow buttons for those directions. Picking an arrow
 * stores the direction in fangxiang, turns the object (except for left) and opens it. While open,
 * Update raycasts that way for tagged targets and shows a blinking hint; a click near the unit
 * switches to firing. Shots set star, which closes the unit after a short count, and time2 then
 * reopens it. The static Help002.help and PauseState.st values are shared with other code.
 */
using UnityEngine;
using System.Collections;

public class eee01 : MonoBehaviour {
	
	/// <summary>
	/// Prefab cloned for each shot; every clone gets curDir (0,0,1).
	/// </summary>
	public projectileEE pr;
	/// <summary>
	/// Earliest Time.time for the next shot, giving one shot per 0.25 s while firing.
	/// </summary>
	private float nextFire;
	/// <summary>
	/// Tick deadline shared by the time1 and time2 counters, so both advance in 0.1 steps at most
	/// once per 0.1 s.
	/// </summary>
	private float nexttime;
	public Texture heiban;
	public Texture up;
	public Texture down;
	public Texture left;
	public Texture right;
	public Texture upup01;
	public Texture upup02;
	/// <summary>
	/// Muzzle: spawn point for shots and origin of the target raycasts in Update.
	/// </summary>
	public Transform fire;
	public Transform efire;
	public GameObject destoryfx;
	public GameObject click3;
	public GameObject clickfx;
	public GameObject eehelp;
	/// <summary>
	/// Set while an open unit's raycast sees a target, and cleared only when the unit is clicked
	/// into firing; OnGUI draws the hint while it is true.
	/// </summary>
	public bool tishi;
	public GameObject fxzs;
	/// <summary>
	/// Position used for the death effect and the click effect.
	/// </summary>
	public Transform fx;	
	/// <summary>
	/// Tile code from 1 to 15 set in Start from the tile's collider name; it stays 0 if nothing or
	/// an unknown name is hit, and then OnGUI draws no arrows.
	/// </summary>
	private float URDL;
	/// <summary>
	/// Facing chosen by button: 1 up, 2 right, 3 down, 4 left. While it is 0, none of the four
	/// target raycasts run.
	/// </summary>
	private float fangxiang;
	public eeelevel le;
	private Vector3 bpos;
	private Vector3 epos;
	public Texture dianji;
	public Texture dianji02;
	public Transform ck;
	/// <summary>
	/// Counts up once per 0.2 s in Update; OnGUI uses its parity to alternate hint textures and
	/// arrow offsets.
	/// </summary>
	private float xx;
	private float next;
	public GUISkin customSkin;
	public Texture close;
	private float time1;
	private float time2;
	/// <summary>
	/// Set to 1 by each shot to arm the timer that closes the unit; 0 otherwise.
	/// </summary>
	private float star;
	/// <summary>
	/// Arrow button edges, recomputed on every OnGUI call while in the initial state.
	/// </summary>
	private float posup;
	private float posdown;
	private float posleft;
	private float posright;
	/// <summary>
	/// Object named "sound" found in Start; all audio plays through its audio00 component, so the
	/// scene must contain it.
	/// </summary>
	private GameObject sound;
	
	
	/// <summary>
	/// state is public, so other code may set it too. Here levelUp matters only because it stops
	/// the click effect, and closetoopen is used only as an animation name.
	/// </summary>
	public enum State{
		initial,
		open,
		fire,
		close,
		closetoopen,
		levelUp,
		sleep
	}
	
	public State state;
	

	// Use this for initialization
	void Start () {
		
		// Find runs once here; later audio calls reuse the cached object.
		sound=GameObject.Find("sound");
		sound.GetComponent<audio00>().eefangzhi.Play();
		
			RaycastHit hit;
		// Moves whatever lies within 20 units along +z to z=10, keeping its x and y; de2 moves it
		// back to z=1 when this unit dies.
		if(Physics.Raycast(transform.position, Vector3.forward,out hit,20)){
			hit.transform.position=new Vector3(transform.position.x,transform.position.y,10);
		}
		
		// Tutorial step 5 becomes 6 the first time a unit starts in the initial state, spawning
		// click3 at the unit.
		if(state==State.initial&&Help002.help==5){
			Instantiate(click3,transform.position,transform.rotation);
			Help002.help=6;			
		}
		
		if(state==State.initial){
			// An initial unit sits closed until a direction is chosen in OnGUI.
			gameObject.animation.Play("close");
			RaycastHit hit1;			
			// Each tile name maps to one code, and the names are distinct, so at most one branch
			// matches. For example, "TDRL" gives 10, which offers left and right.
			if(Physics.Raycast(transform.position, Vector3.forward,out hit1,15)){
			if(hit1.collider.name=="TDU"){
				URDL=1;
			}
			if(hit1.collider.name=="TDR"){
				URDL=2;
			}
			if(hit1.collider.name=="TDD"){
				URDL=3;
			}
			if(hit1.collider.name=="TDL"){
				URDL=4;
			}
			if(hit1.collider.name=="TDUR"){
				URDL=5;
			}
			if(hit1.collider.name=="TDRD"){
				URDL=6;
			}
			if(hit1.collider.name=="TDDL"){
				URDL=7;
			}
			if(hit1.collider.name=="TDUL"){
				URDL=8;
			}
			if(hit1.collider.name=="TDUD"){
				URDL=9;
			}
			if(hit1.collider.name=="TDRL"){
				URDL=10;
			}
			if(hit1.collider.name=="TDURL"){
				URDL=11;
			}
			if(hit1.collider.name=="TDURD"){
				URDL=12;
			}
			if(hit1.collider.name=="TDRDL"){
				URDL=13;
			}
			if(hit1.collider.name=="TDUDL"){
				URDL=14;
			}
			if(hit1.collider.name=="TDURDL"){
				URDL=15;
			}
			}
		}
	}
	/// <summary>
	/// Delayed removal; de2 does the work after 0.4 s.
	/// </summary>
	public void destroyeee (){
		StartCoroutine(de2());
	}
	/// <summary>
	/// Boss variant: closes at once and, after 20 s, always reopens into the open state. Clearing
	/// star and time1 stops a pending close from the fire timer overriding sleep.
	/// </summary>
	public void sleepEBoss(){
		star=0;
		time1=0;
		state=State.sleep;
			gameObject.animation.Play("close");
		StartCoroutine(sleep3());
	}
	/// <summary>
	/// Sleeps for 15 s; the coroutine chosen sets which state the unit wakes in.
	/// </summary>
	public void sleepE(){
		star=0;
		time1=0;
		// A unit with no direction yet returns to initial through sleep2, so its arrow buttons
		// come back; any other unit wakes in open.
		if(state==State.initial){
			state=State.sleep;
			gameObject.animation.Play("close");
		StartCoroutine(sleep2());
		}else{
		state=State.sleep;
		gameObject.animation.Play("close");
		StartCoroutine(sleep());
		}
	}
	 /// <summary>
	 /// Not cancelled if sleep is called again, so two pending wakes can both fire.
	 /// </summary>
	 IEnumerator sleep () {
		yield return new WaitForSeconds(15);
		state=State.open;
		gameObject.animation.Play("closetoopen");
		gameObject.animation.PlayQueued ("open");
	}
	IEnumerator sleep2 () {
		yield return new WaitForSeconds(15);
		state=State.initial;
		gameObject.animation.Play("closetoopen");
		gameObject.animation.PlayQueued ("open");
		
	}
	IEnumerator sleep3 () {
		yield return new WaitForSeconds(20);
		state=State.open;
		gameObject.animation.Play("closetoopen");
		gameObject.animation.PlayQueued ("open");
	}
	/// <summary>
	/// Plays the death sound, then removes the object and spawns the effect at fx.
	/// </summary>
	IEnumerator de2 () {
		yield return new WaitForSeconds(0.4F);
		sound.GetComponent<audio00>().eesiwang.Play();
		// Destroy takes effect at the end of the frame, so the lines below still run and can read
		// transform.
		Destroy (gameObject);
		Instantiate(destoryfx,fx.transform.position,fx.transform.rotation);
		RaycastHit hit;
		if(Physics.Raycast(transform.position, Vector3.forward,out hit,20)){
			// Undoes the z=10 push from Start on the tile found by the same forward raycast.
			hit.transform.position=new Vector3(transform.position.x,transform.position.y,1);
		}
	}
	 void Update () {
	// Update is called once per frame
		if(Time.time>next){
			next=Time.time+0.2f;
			xx=xx+1;
		}
		// After a shot, time1 gains 0.1 per 0.1 s tick; once it passes 0.3 the unit closes. Each
		// new shot sets star again but does not reset time1.
		if(star==1){
			if(Time.time>nexttime){
				nexttime=Time.time+0.1f;
				time1=time1+0.1f;
			}
			// Compares a float against a double literal; the close happens after a few ticks, with
			// no exact timing promised.
			if(time1>0.3){
				state=State.close;
				gameObject.animation.Play ("close");
				time1=0;
				star=0;
			}
		}
		// Closed for about 1 s, counted in 0.1 steps in time2, then plays closetoopen followed by
		// open and returns to open.
		if(state==State.close){
			if(Time.time>nexttime){
				nexttime=Time.time+0.1f;
				time2=time2+0.1f;
			}
			if(time2>1){
				state=State.open;
				gameObject.animation.Play("closetoopen");
				gameObject.animation.PlayQueued ("open");
				time2=0;
			}
		}
		
		// Fire only from open, and only for a click inside a 24×24 world box centred on the unit
		// (±12 on x and y).
		if(Input.GetMouseButtonDown (0)&&state==State.open){
			Vector3 mousePosWorld=Camera.main.ScreenToWorldPoint(Input.mousePosition);
			if(transform.position.x-12<mousePosWorld.x&&mousePosWorld.x<transform.position.x+12){
				if(transform.position.y-12<mousePosWorld.y&&mousePosWorld.y<transform.position.y+12){
					// At tutorial step 8, the click moves it to 9 and sets PauseState.st back to
					// 0, undoing the 1 set when a target was spotted.
					if(Help002.help==8){
						Help002.help=9;
						PauseState.st=0;
					}
			state=State.fire;
			sound.GetComponent<audio00>().eepen.Play();
			sound.GetComponent<audio00>().EnemyFireSpraySound.Play();
			tishi=false;
				}
			}
		}
		RaycastHit hit;
		// With facing up, looks 8 units up from the muzzle; a hit on any of the five listed tags
		// sets the hint.
		if(state==State.open&&fangxiang==1){
			if(Physics.Raycast(fire.transform.position, Vector3.up,out hit,8)){
			// Only these five tags count as targets; any other collider hit leaves tishi
			// unchanged.
			if(hit.collider.tag=="shu01"||hit.collider.tag=="shu"||hit.collider.tag=="xiaoshu01"||hit.collider.tag=="mushu01"||hit.collider.tag=="zshu"){
				if(Help002.help==8){
					PauseState.st=1;
				}
				tishi=true;
			}
		}
		}
		RaycastHit hit1;
		// Same check for facing right.
		if(state==State.open&&fangxiang==2){
			if(Physics.Raycast(fire.transform.position, Vector3.right,out hit1,8)){
			if(hit1.collider.tag=="shu01"||hit1.collider.tag=="shu"||hit1.collider.tag=="xiaoshu01"||hit1.collider.tag=="mushu01"||hit1.collider.tag=="zshu"){
				if(Help002.help==8){
					PauseState.st=1;
				}
				tishi=true;
			}
		}
		}
		RaycastHit hit2;
		// Same check for facing down.
		if(state==State.open&&fangxiang==3){
			if(Physics.Raycast(fire.transform.position, Vector3.down,out hit2,8)){
			if(hit2.collider.tag=="shu01"||hit2.collider.tag=="shu"||hit2.collider.tag=="xiaoshu01"||hit2.collider.tag=="mushu01"||hit2.collider.tag=="zshu"){
				if(Help002.help==8){
					PauseState.st=1;
				}
				tishi=true;
			}
		}
		}
		RaycastHit hit3;
		// Same check for facing left.
		if(state==State.open&&fangxiang==4){
			if(Physics.Raycast(fire.transform.position, Vector3.left,out 
			hit3,8)){
			if(hit3.collider.tag=="shu01"||hit3.collider.tag=="shu"||hit3.collider.tag=="xiaoshu01"||hit3.collider.tag=="mushu01"||hit3.collider.tag=="zshu"){
				if(Help002.help==8){
					PauseState.st=1;
				}
				tishi=true;
			}
		}
		}
		// While firing, shoots every 0.25 s. Each shot arms star, so the unit closes a few ticks
		// later, and the close timer then returns it to open.
		if(state==State.fire){
			if(Time.time>nextFire){
				nextFire=Time.time+0.25f;
				star=1;
				gameObject.animation.Play ("fire");
				Instantiate(efire,fire.transform.position,fire.transform.rotation);
				projectileEE projectile= Instantiate(pr,fire.transform.position,fire.transform.rotation)as projectileEE;
				// The projectile is given the fixed direction (0,0,1) whatever the facing; the
				// spawn uses the muzzle rotation.
				projectile.curDir= new Vector3(0,0,1);
			}
			
		}
		// Runs after the fire check, so a click that just started firing still spawns the click
		// effect. Clicks in initial or levelUp get none.
		if(Input.GetMouseButtonDown (0)&&(state!=State.initial)&&state!=State.levelUp){
			Vector3 mousePosWorld=Camera.main.ScreenToWorldPoint(Input.mousePosition);
			if(transform.position.x-12<mousePosWorld.x&&mousePosWorld.x<transform.position.x+12){
				if(transform.position.y-12<mousePosWorld.y&&mousePosWorld.y<transform.position.y+12){
					Instantiate(clickfx,fx.transform.position,Quaternion.identity);
				}
			}
		}
		
	}	
	/// <summary>
	/// Immediate-mode GUI, so it runs several times per frame and button presses are handled inline
	/// here.
	/// </summary>
	void OnGUI() {
		
		GUI.skin = customSkin;
		if(tishi){
		Vector3 headpos = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		// WorldToScreenPoint counts y upward from the bottom, while GUI counts from the top, so y
		// is flipped.
		Vector3 screenPos = new Vector3(headpos.x, Screen.height - headpos.y, 0);
		// Hint image Screen.width/10 wide and /13 high, raised by width/8.1 or /8. At width 800
		// that gives 80×61.5, about 98.8 or 100 pixels above the unit, alternating with xx.
		if(xx%2==0){
			GUI.DrawTexture(new Rect(screenPos.x-Screen.width/20f,screenPos.y-Screen.width/8.1f,Screen.width/10f,Screen.width/13f),dianji02);
		}if(xx%2>0){
			GUI.DrawTexture(new Rect(screenPos.x-Screen.width/20f,screenPos.y-Screen.width/8f,Screen.width/10f,Screen.width/13f),dianji);
		}
		}
		// Arrow buttons show only before a direction is chosen; choosing sets state to open, which
		// hides them from the next call on.
		if(state==State.initial){
		Vector3 screenPos1 = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		Vector3 screenPos = new Vector3(screenPos1.x, Screen.height - screenPos1.y, 0);
			// Even xx puts the arrows 100 above/left and 40 below/right of the unit; odd xx pulls
			// them in by 3, which makes them pulse.
			if(xx%2==0){
				posup=screenPos.y-100f;
				posleft=screenPos.x-100f;
				posdown=screenPos.y+40f;
				posright=screenPos.x+40f;
			}
			if(xx%2>0){
				posup=screenPos.y-97f;
				posleft=screenPos.x-97f;
				posdown=screenPos.y+37f;
				posright=screenPos.x+37f;
			}
			// Code 15 offers all four directions.
			if(URDL==15){	
				if(GUI.Button(new Rect(screenPos.x-40f,posup,80f,60f),up)){
					// Facing up uses Rotate(0,90,-90); down uses (0,270,90) and right (0,180,0).
					gameObject.transform.Rotate(0,90,-90);
					fangxiang=1;
					state=State.open;
					gameObject.animation.Play("closetoopen");
					gameObject.animation.PlayQueued("open");	
					sound.GetComponent<audio00>().eefangxiang.Play();
					if(Help002.help==6){
						Help002.help=7;
					}
				}
				// Left applies no rotation, so the object's starting orientation is taken as
				// facing left.
				if(GUI.Button(new Rect(posleft,screenPos.y-40,60,80),left)){
					state=State.open;
					fangxiang=4;
					gameObject.animation.Play("closetoopen");
					gameObject.animation.PlayQueued("open");	
					sound.GetComponent<audio00>().eefangxiang.Play();
					if(Help002.help==6){
						Help002.help=7;
					}
				}
				if(GUI.Button(new Rect(screenPos.x-40,posdown,80,60),down)){
					gameObject.transform.Rotate(0,270,90);
					fangxiang=3;
					state=State.open;
					gameObject.animation.Play("closetoopen");
					gameObject.animation.PlayQueued("open");	
					sound.GetComponent<audio00>().eefangxiang.Play();
					if(Help002.help==6){
						Help002.help=7;
					}
				}
				if(GUI.Button(new Rect(posright,screenPos.y-40,60,80),right)){
					gameObject.transform.Rotate(0,180,0);
					fangxiang=2;
					state=State.open;
					gameObject.animation.Play("closetoopen");
					gameObject.animation.PlayQueued("open");	
					sound.GetComponent<audio00>().eefangxiang.Play();
					if(Help002.help==6){
						Help002.help=7;
					}
				}
			}
			// Codes 1 to 4 each offer a single direction: up, right, down, left.
			if(URDL==1){				
				if(GUI.Button(new Rect(screenPos.x-40,posup,80,60),up)){
					gameObject.transform.Rotate(0,90,-90);
					fangxiang=1;
					state=State.open;
					gameObject.animation.Play("closetoopen");
					gameObject.animation.PlayQueued("open");	
					sound.GetComponent<audio00>().eefangxiang.Play();
					if(Help002.help==6){
						Help002.help=7;
					}
				}
			}
			if(URDL==2){				
				if(GUI.Button(new Rect(posright,screenPos.y-40,60,80),right)){
					gameObject.transform.Rotate(0,180,0);
					fangxiang=2;
					state=State.open;
					gameObject.animation.Play("closetoopen");
					gameObject.animation.PlayQueued("open");	
					sound.GetComponent<audio00>().eefangxiang.Play();
					if(Help002.help==6){
						Help002.help=7;
					}
				}
			}
			if(URDL==3){				
				if(GUI.Button(new Rect(screenPos.x-40,posdown,80,60),down)){
					gameObject.transform.Rotate(0,270,90);
					fangxiang=3;
					state=State.open;
					gameObject.animation.Play("closetoopen");
					gameObject.animation.PlayQueued("open");
					sound.GetComponent<audio00>().eefangxiang.Play();
					if(Help002.help==6){
						Help002.help=7;
					}
				}
			}
			if(URDL==4){					
				if(GUI.Button(new Rect(posleft,screenPos.y-40,60,80),left)){
					state=State.open;
					fangxiang=4;
					gameObject.animation.Play("closetoopen");
					gameObject.animation.PlayQueued("open");	
					sound.GetComponent<audio00>().eefangxiang.Play();
					if(Help002.help==6){
						Help002.help=7;
					}
				}
			}
			// Code 5: up or right.
			if(URDL==5){				
				if(GUI.Button(new Rect(screenPos.x-40,posup,80,60),up)){
					gameObject.transform.Rotate(0,90,-90);
					fangxiang=1;
					state=State.open;
					gameObject.animation.Play("closetoopen");
					gameObject.animation.PlayQueued("open");	
					sound.GetComponent<audio00>().eefangxiang.Play();
					if(Help002.help==6){
						Help002.help=7;
					}
				}
				if(GUI.Button(new Rect(posright,screenPos.y-40,60,80),right)){
					gameObject.transform.Rotate(0,180,0);
					fangxiang=2;
					state=State.open;
					gameObject.animation.Play("closetoopen");
					gameObject.animation.PlayQueued("open");	
					sound.GetComponent<audio00>().eefangxiang.Play();
					if(Help002.help==6){
						Help002.help=7;
					}
				}
			}
			// Code 6: down or right.
			if(URDL==6){				
				if(GUI.Button(new Rect(screenPos.x-40,posdown,80,60),down)){
					gameObject.transform.Rotate(0,270,90);
					fangxiang=3;
					state=State.open;
					gameObject.animation.Play("closetoopen");
					gameObject.animation.PlayQueued("open");	
					sound.GetComponent<audio00>().eefangxiang.Play();
					if(Help002.help==6){
						Help002.help=7;
					}
				}
				if(GUI.Button(new Rect(posright,screenPos.y-40,60,80),right)){
					gameObject.transform.Rotate(0,180,0);
					fangxiang=2;
					state=State.open;
					gameObject.animation.Play("closetoopen");
					gameObject.animation.PlayQueued("open");	
					sound.GetComponent<audio00>().eefangxiang.Play();
					if(Help002.help==6){
						Help002.help=7;
					}
				}
			}
			// Code 7: left or down.
			if(URDL==7){				
				if(GUI.Button(new Rect(posleft,screenPos.y-40,60,80),left)){
					state=State.open;
					fangxiang=4;
					gameObject.animation.Play("closetoopen");
					gameObject.animation.PlayQueued("open");	
					sound.GetComponent<audio00>().eefangxiang.Play();
					if(Help002.help==6){
						Help002.help=7;
					}
				}
				if(GUI.Button(new Rect(screenPos.x-40,posdown,80,60),down)){
					gameObject.transform.Rotate(0,270,90);
					fangxiang=3;
					state=State.open;
					gameObject.animation.Play("closetoopen");
					gameObject.animation.PlayQueued("open");
					sound.GetComponent<audio00>().eefangxiang.Play();
					if(Help002.help==6){
						Help002.help=7;
					}
				}
			}
			
			// Code 8: up or left.
			if(URDL==8){				
				if(GUI.Button(new Rect(screenPos.x-40,posup,80,60),up)){
					gameObject.transform.Rotate(0,90,-90);
					fangxiang=1;
					state=State.open;
					gameObject.animation.Play("closetoopen");
					gameObject.animation.PlayQueued("open");	
					sound.GetComponent<audio00>().eefangxiang.Play();
					if(Help002.help==6){
						Help002.help=7;
					}
				}
				if(GUI.Button(new Rect(posleft,screenPos.y-40,60,80),left)){
					state=State.open;
					fangxiang=4;
					gameObject.animation.Play("closetoopen");
					gameObject.animation.PlayQueued("open");
					sound.GetComponent<audio00>().eefangxiang.Play();
					if(Help002.help==6){
						Help002.help=7;
					}
				}
			}
			// Code 9: up or down.
			if(URDL==9){
					if(GUI.Button(new Rect(screenPos.x-40,posup,80,60),up)){
					gameObject.transform.Rotate(0,90,-90);
					fangxiang=1;
					state=State.open;
					gameObject.animation.Play("closetoopen");
					gameObject.animation.PlayQueued("open");	
					sound.GetComponent<audio00>().eefangxiang.Play();
					if(Help002.help==6){
						Help002.help=7;
					}
				}
				if(GUI.Button(new Rect(screenPos.x-40,posdown,80,60),down)){
					gameObject.transform.Rotate(0,270,90);
					fangxiang=3;
					state=State.open;
					gameObject.animation.Play("closetoopen");
					gameObject.animation.PlayQueued("open");	
					sound.GetComponent<audio00>().eefangxiang.Play();
					if(Help002.help==6){
						Help002.help=7;
					}
				}
			}
			// Code 10: left or right.
			if(URDL==10){
					
				if(GUI.Button(new Rect(posleft,screenPos.y-40,60,80),left)){
					state=State.open;
					fangxiang=4;
					gameObject.animation.Play("closetoopen");
					gameObject.animation.PlayQueued("open");	
					sound.GetComponent<audio00>().eefangxiang.Play();
					if(Help002.help==6){
						Help002.help=7;
					}
				}
				if(GUI.Button(new Rect(posright,screenPos.y-40,60,80),right)){
					gameObject.transform.Rotate(0,180,0);
					fangxiang=2;
					state=State.open;
					gameObject.animation.Play("closetoopen");
					gameObject.animation.PlayQueued("open");	
					sound.GetComponent<audio00>().eefangxiang.Play();
					if(Help002.help==6){
						Help002.help=7;
					}
				}
			}
			// Code 11: up, left or right.
			if(URDL==11){				
				if(GUI.Button(new Rect(screenPos.x-40,posup,80,60),up)){
					gameObject.transform.Rotate(0,90,-90);
					fangxiang=1;
					state=State.open;
					gameObject.animation.Play("closetoopen");
					gameObject.animation.PlayQueued("open");	
					sound.GetComponent<audio00>().eefangxiang.Play();
					if(Help002.help==6){
						Help002.help=7;
					}
				}
				if(GUI.Button(new Rect(posleft,screenPos.y-40,60,80),left)){
					state=State.open;
					fangxiang=4;
					gameObject.animation.Play("closetoopen");
					gameObject.animation.PlayQueued("open");	
					sound.GetComponent<audio00>().eefangxiang.Play();
					if(Help002.help==6){
						Help002.help=7;
					}
				}
				if(GUI.Button(new Rect(posright,screenPos.y-40,60,80),right)){
					gameObject.transform.Rotate(0,180,0);
					fangxiang=2;
					state=State.open;
					gameObject.animation.Play("closetoopen");
					gameObject.animation.PlayQueued("open");	
					sound.GetComponent<audio00>().eefangxiang.Play();
					if(Help002.help==6){
						Help002.help=7;
					}
				}
			}
			// Code 12: up, down or right.
			if(URDL==12){				
				if(GUI.Button(new Rect(screenPos.x-40,posup,80,60),up)){
					gameObject.transform.Rotate(0,90,-90);
					fangxiang=1;
					state=State.open;
					gameObject.animation.Play("closetoopen");
					gameObject.animation.PlayQueued("open");	
					sound.GetComponent<audio00>().eefangxiang.Play();
					if(Help002.help==6){
						Help002.help=7;
					}
				}
				if(GUI.Button(new Rect(screenPos.x-40,posdown,80,60),down)){
					gameObject.transform.Rotate(0,270,90);
					fangxiang=3;
					state=State.open;
					gameObject.animation.Play("closetoopen");
					gameObject.animation.PlayQueued("open");	
					sound.GetComponent<audio00>().eefangxiang.Play();
					if(Help002.help==6){
						Help002.help=7;
					}
				}
				if(GUI.Button(new Rect(posright,screenPos.y-40,60,80),right)){
					gameObject.transform.Rotate(0,180,0);
					fangxiang=2;
					state=State.open;
					gameObject.animation.Play("closetoopen");
					gameObject.animation.PlayQueued("open");
					sound.GetComponent<audio00>().eefangxiang.Play();
					if(Help002.help==6){
						Help002.help=7;
					}
				}
			}
			// Code 13: left, down or right.
			if(URDL==13){				
				if(GUI.Button(new Rect(posleft,screenPos.y-40,60,80),left)){
					state=State.open;
					fangxiang=4;
					gameObject.animation.Play("closetoopen");
					gameObject.animation.PlayQueued("open");	
					sound.GetComponent<audio00>().eefangxiang.Play();
					if(Help002.help==6){
						Help002.help=7;
					}
				}
				if(GUI.Button(new Rect(screenPos.x-40,posdown,80,60),down)){
					gameObject.transform.Rotate(0,270,90);
					fangxiang=3;
					state=State.open;
					gameObject.animation.Play("closetoopen");
					gameObject.animation.PlayQueued("open");				
					sound.GetComponent<audio00>().eefangxiang.Play();
					if(Help002.help==6){
						Help002.help=7;
					}
				}
				if(GUI.Button(new Rect(posright,screenPos.y-40,60,80),right)){
					gameObject.transform.Rotate(0,180,0);
					fangxiang=2;
					state=State.open;
					gameObject.animation.Play("closetoopen");
					gameObject.animation.PlayQueued("open");	
					sound.GetComponent<audio00>().eefangxiang.Play();
					if(Help002.help==6){
						Help002.help=7;
					}
				}
			}
			// Code 14: up, left or down. Every branch plays the direction sound and moves tutorial
			// step 6 to 7.
			if(URDL==14){				
				if(GUI.Button(new Rect(screenPos.x-40,posup,80,60),up)){
					gameObject.transform.Rotate(0,90,-90);
					fangxiang=1;
					state=State.open;
					gameObject.animation.Play("closetoopen");
					gameObject.animation.PlayQueued("open");	
					sound.GetComponent<audio00>().eefangxiang.Play();
					if(Help002.help==6){
						Help002.help=7;
					}
				}
				if(GUI.Button(new Rect(posleft,screenPos.y-40,60,80),left)){
					state=State.open;
					fangxiang=4;
					gameObject.animation.Play("closetoopen");
					gameObject.animation.PlayQueued("open");	
					sound.GetComponent<audio00>().eefangxiang.Play();
					if(Help002.help==6){
						Help002.help=7;
					}
				}
				if(GUI.Button(new Rect(screenPos.x-40,posdown,80,60),down)){
					gameObject.transform.Rotate(0,270,90);
					fangxiang=3;
					state=State.open;
					gameObject.animation.Play("closetoopen");
					gameObject.animation.PlayQueued("open");
					sound.GetComponent<audio00>().eefangxiang.Play();
					if(Help002.help==6){
						Help002.help=7;
					}
				}
			}
		}
	}
}
