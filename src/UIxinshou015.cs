/*
 * Runs one timed level: a countdown, a kill progress bar with three star marks, a seven-slot item
 * bar that spends coins to place objects, and a set of windows (intro, pause, settings, quit, fail
 * and result). Update advances the countdown and the pulsing animations, checks the end and lose
 * conditions, and turns a held mouse button into a placement while one item mode flag is set.
 * OnGUI draws the HUD each frame, and its buttons set those flags and open or close the windows.
 * State is shared through static fields of other classes: taskJB holds coins, kills and lives,
 * PauseState.st gates the timer, Help010.help can block the bar, and audio00 holds the volumes.
 * The countdown only starts after the intro window's OK button clears tawindow and PauseState.st.
 */
using UnityEngine;

public class UIxinshou015 : MonoBehaviour 
{	
	/// <summary>
	/// Seconds between countdown ticks; each tick lowers TenthsDigit by one, so ten ticks make one
	/// step of second1.
	/// </summary>
	private float timeRate=0.1f;
	/// <summary>
	/// Prefabs spawned by the item bar, one per slot, plus the two effects that are spawned when
	/// the card is used.
	/// </summary>
	public TutorialBearTrap ClampPrefab;
	public Mine MinePrefab;
	public Firecracker GemPrefab;
	public shikuai01 BrickPrefab;
	public EyeEnemy GoosePrefab;
	public jiansu1 SlowTrapPrefab;
	public Crawler HedgehogPrefab;
	public GameObject EffectPrefabA;
	public GameObject EffectPrefabB;		
	public Texture closeButton;
	public Texture killwin;
	public Texture task1;
	public Texture task0;
	public Texture empty;
	public Texture GemIcon;
	public Texture uishikuai;
	public Texture SlowTrapIcon;
	public Texture GooseIcon;
	public Texture HedgehogIcon;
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
	public Texture GooseEnabledIcon;
	public Texture GooseDisabledIcon;
	public Texture SlowTrapEnabledIcon;
	public Texture SlowTrapDisabledIcon;
	public Texture GemEnabledIcon;
	public Texture GemDisabledIcon;
	public Texture keng;	
	public Texture ProgressBackground;	
	public Texture ProgressFill;	
	public Texture starD;	
	public Texture HedgehogEnabledIcon;	
	public Texture HedgehogDisabledIcon;	
	public Texture card;	
	public Texture SettingsIcon;	
	public Texture ClampEnabledIcon;	
	public Texture ClampDisabledIcon;	
	public Texture ClampIcon;	
	public Texture MineEnabledIcon;	
	public Texture MineDisabledIcon;	
	public Texture MineIcon;	
	public Texture close;	
	public Texture CoinCost40;	
	public Texture CoinCost30;	
	public Texture CoinCost10;	
	public Texture CoinCost60;	
	public Texture CoinCost55;	
	public Texture CoinCost20;	
	public Texture CoinCost50;	
	public Texture EnemyPortrait;	
	public Texture TargetPortrait;	
	public Texture tsban;	
	public Texture uicc;
	public Texture ClampWeaknessIcon;
	public Texture eepo;
	public Texture HealingIcon;
	//计时器
	public static int TenthsDigit;
	/// <summary>
	/// Countdown digits, static so other code can read them. TenthsDigit ticks every timeRate,
	/// second1 steps when TenthsDigit wraps, and second2 steps when second1 wraps, so second2
	/// counts tens of seconds. This class sets HundredthsDigit only in Start.
	/// </summary>
	public static int HundredthsDigit;
	public static int second1;
	public static int second2;	
	/// <summary>
	/// Time.time at which the next countdown tick is due.
	/// </summary>
	private float nexttime;
	/// <summary>
	/// st1 to st3 are 0/1 flags, so the sound for each kill milestone plays only once.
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
	/// tawindow is the intro window, taskwindow the result window, showwindow the pause menu and
	/// killwindow the fail screen.
	/// </summary>
	private bool tawindow;	
	private bool taskwindow;		
	private bool showwindow;		
	private bool killwindow;	
	/// <summary>
	/// Item mode flags. A bar button sets one of them and clears the rest; Update places the
	/// matching prefab and clears the flag on a hit. qps marks that the card was pressed.
	/// </summary>
	public bool GemPlacing;	
	public bool BrickPlacing;
	public bool GoosePlacing;
	public bool jiansu1;
	private bool quit;
	private bool audiowindow;		
	private bool ciwei;
	private bool qps;
	private bool jz;
	private bool dq;
	public Transform EffectSpawnLeft;
	public Transform EffectSpawnRight;
	private GameObject sound;
	/// <summary>
	/// size, posX and posY are the pulsing geometry of the HedgehogIcon in the intro window,
	/// recomputed in OnGUI from BlinkTick's parity.
	/// </summary>
	public float size;	
	public float posX;	
	public float posY;	
	/// <summary>
	/// posy2 and scaley2 are the result window's top and height. start1y to start3y are the y
	/// positions of the three falling star marks. Update animates all of them once taskwindow is
	/// set.
	/// </summary>
	public float posy2;	
	public float scaley2;	
	public float start1y;	
	public float start2y;	
	public float start3y;	
	public float caty;	
	/// <summary>
	/// Stars earned, from 0 to 3. DotaskWindow sets it from the kill count and saves it.
	/// </summary>
	public static int star;
	/// <summary>
	/// Height of the pause menu's backing strip. It grows each frame while the menu is open and
	/// gates when its buttons appear.
	/// </summary>
	public float beibanh;
	/// <summary>
	/// start1 to start3 are 0/1 flags so that each star mark's landing sound plays once.
	/// </summary>
	private float start1;	
	private float start2;	
	private float start3;	
	/// <summary>
	/// Number of card uses left. Start zeroes it, and within this class it is only lowered, in
	/// Update when the card's effects spawn.
	/// </summary>
	public static int EffectCount=0;
	/// <summary>
	/// Alternating tick counter. Its parity switches the pulse sizes of the card, the intro icon
	/// and the next button. Several places advance it when Time.time passes next, and each of them
	/// pushes next forward, so they share one schedule.
	/// </summary>
	public float BlinkTick;
	public float next;	
	public float nextsize;	
	public float NextButtonX;	
	public float nextposy;	
	/// <summary>
	/// Card rectangle, switched between two sizes by BlinkTick parity so that the card pulses while
	/// usable.
	/// </summary>
	private float cardX;
	private float cardY;
	private float cardposX;
	private float cardposY;
	/// <summary>
	/// Resets per-level state. taskJB.JB gains 800 on top of whatever balance it carries.
	/// second2=18 with the other digits at 0 gives about 180 seconds on the countdown. The time
	/// scale is reset because windows in a previous scene may have left it at 0 when loading this
	/// one.
	/// </summary>
	void Start()	
	{
		sound=GameObject.Find("sound");
		sound.GetComponent<audio00>().beijing.Play();
		posy2=Screen.height/2.5f;
		scaley2=0;
		start1y=Screen.height/1.2f;	
		start2y=Screen.height/1.2f;	
		start3y=Screen.height/1.2f;	
		caty=Screen.height/1.5f;
		star=0;
		taskJB.JB += 800;
		shuamt.amount=0;
		EffectCount=0;
		// Level 10's card steps 1 and 2 shut the item bar; a level 10 left part way must not carry here.
		Help010.help=0;
		TenthsDigit=0;
		HundredthsDigit=0;
		second1=0;	
		second2=18;
		Time.timeScale=1;
		
		// Opens the intro window first; the countdown waits until its OK button is pressed.
		tawindow=true;			
	}			
	/// <summary>
	/// Per-frame logic: animations, milestone sounds, the countdown, end and lose checks, effect
	/// spawning and placement input. Update still runs while the time scale is 0, but Time.time
	/// stops advancing, so the tick checks freeze while paused.
	/// </summary>
	void Update()	
	{							
		// While the card is usable it pulses between two sizes. Once pressed (qps) it holds the
		// smaller size until the effects spawn.
		if(EffectCount>0){
			if (Time.time > next){
				next = Time.time+0.2f;
				BlinkTick=BlinkTick+1;
			}					
			if (qps==false){
				if(BlinkTick%2==0){
					cardX=Screen.width/10f;		
					cardY=Screen.width/7f;		
					cardposX=Screen.width/3.2f;		
					cardposY=Screen.height/8f;		
				}
				if(BlinkTick%2>0){
					cardX=Screen.width/9.2f;		
					cardY=Screen.width/6.2f;		
					cardposX=Screen.width/3.25f;		
					cardposY=Screen.height/8.3f;		
				}
			}else{
				cardX=Screen.width/10f;		
				cardY=Screen.width/7f;		
				cardposX=Screen.width/3.2f;		
				cardposY=Screen.height/8f;		
			}
		}
		// Kill milestones 12, 18 and 24 match the star thresholds in OnGUI and DotaskWindow. These
		// are exact matches, so a count that jumps past a value plays no sound for it.
		if(taskJB.killboss==12 && st1==0){
			sound.GetComponent<audio00>().start.Play();
			st1=1;
			}
		if(taskJB.killboss==18 && st2==0){
			sound.GetComponent<audio00>().start.Play();
			st2=1;
			}
		if(taskJB.killboss==24 && st3==0){
			sound.GetComponent<audio00>().start.Play();
			st3=1;
			}
			
	if (Time.time > next){
			next = Time.time+0.25f;
			BlinkTick=BlinkTick+1;
		}
		if(showwindow){
			if(beibanh<Screen.height/3f){
				beibanh+=50;
			}
		}
		// The countdown runs only with the intro and result windows closed and PauseState.st at 0.
		// Example: from 18|0|0 the first tick makes TenthsDigit -1, which wraps to 9, which lowers
		// second1 to -1, which wraps to 9 and lowers second2 to 17.
		if(tawindow==false && taskwindow==false && PauseState.st==0){
				if (Time.time > nexttime){
				nexttime = Time.time+timeRate;
				TenthsDigit=TenthsDigit-1;				
			}
			if (TenthsDigit<0){
				TenthsDigit=9;
				second1=second1-1;				
			}
			if (second1<0){
				second1=9;
				second2=second2-1;
			}					
		}
		// The level ends when all three counted digits reach 0 or when exactly 26 kills are
		// counted. It opens the result window and sets PauseState.st to 1, which stops the
		// countdown.
		if((second2<1 && second1<1 && TenthsDigit<1)|| taskJB.killboss==26){			
			taskwindow=true;
			PauseState.st=1;
				if (Time.time > next){
					next = Time.time+0.2f;
					BlinkTick=BlinkTick+1;
				}
		}
		// Losing every life opens the fail screen and freezes scaled time. This is rechecked each
		// frame, so nothing in this class resumes play.
		if(taskJB.lives<1){
			killwindow=true;
			Time.timeScale=0;
		}
		// Result window animation: it slides up by 20 px and grows by 40 px per frame. Each star
		// mark falls by height/44 per frame, and marks 2 and 3 start only after the previous one
		// has passed height/4.4. For example, with a height of 800 a mark starts at about 667,
		// steps about 18.2, and stops just under 177.8.
		if(taskwindow==true){
			if(posy2>Screen.height/4f){
					posy2+=-20;
				}
			if(scaley2<Screen.height/2.4f){
					scaley2+=40;
				}
				if(start1y>Screen.height/4.5f ){
					start1y+=-Screen.height/44f;
				}
				if(start2y>Screen.height/4.5f && start1y<Screen.height/4.4f ){
					start2y+=-Screen.height/44f;
				}
				if(start3y>Screen.height/4.5f && start2y<Screen.height/4.4f){
					start3y+=-Screen.height/44f;
				}
				// When the first mark has landed, the landing and level-complete sounds play once;
				// start1 guards against repeats.
				if(start1y<Screen.height/4.4f || start1y==Screen.height/4.4f){
					if(start1==0){
					sound.GetComponent<audio00>().start.Play();
					sound.GetComponent<audio00>().guoguan.Play();
					start1=1;
					}
				}
			
		}
		// A pressed card is used only once the pause menu and intro window are closed. It spawns
		// both effects once, uses up one card and clears qps.
		if(showwindow==false && tawindow==false && qps==true){
			Instantiate(EffectPrefabA,EffectSpawnLeft.transform.position,EffectSpawnLeft.transform.rotation);
			Instantiate(EffectPrefabB,EffectSpawnRight.transform.position,EffectSpawnRight.transform.rotation);
			EffectCount=EffectCount-1;
			qps=false;			
		}
		// Placement is blocked while a menu or window is open and while Help010.help is 1 or 2.
		if(showwindow==false && tawindow==false && quit==false && audiowindow==false && Help010.help!=1 && Help010.help!=2){
				if(jz==true && Input.GetMouseButton(0)){
			// camera is the Camera on this GameObject. Only z is overwritten, so the hit test uses
			// the cursor's x and y in world space.
			Vector3 v = camera.ScreenToWorldPoint (Input.mousePosition);			
			v.z = 0;
			RaycastHit hit;			
			if(Physics.Raycast(v,Vector3.forward,out hit,2))
					{
				TutorialBearTrap x= Instantiate(ClampPrefab)as TutorialBearTrap;
					x.transform.position=hit.transform.position;					
					hit.transform.position=new Vector3(x.transform.position.x,x.transform.position.y,10);
					taskJB.JB += -20;
					jz=false;
					}
		}
			if(dq==true && Input.GetMouseButton(0)){
			Vector3 v = camera.ScreenToWorldPoint (Input.mousePosition);			
			v.z = 0;
			RaycastHit hit;			
			if(Physics.Raycast(v,Vector3.forward,out hit,2))
					{
				Mine x= Instantiate(MinePrefab)as Mine;
					// The mine is placed at z -3, in front of the slot, instead of at the slot's
					// own z.
					x.transform.position=new Vector3(hit.transform.position.x,hit.transform.position.y,-3);
					hit.transform.position=new Vector3(x.transform.position.x,x.transform.position.y,10);
					dq=false;
					taskJB.JB += -50;
					}
		}
		
		if(ciwei==true && Input.GetMouseButton(0)){
			Vector3 v = camera.ScreenToWorldPoint (Input.mousePosition);			
			v.z = 0;
			RaycastHit hit;			
			if(Physics.Raycast(v,Vector3.forward,out hit,2))
					{
				Crawler x= Instantiate(HedgehogPrefab)as Crawler;
					x.transform.position=hit.transform.position;					
					hit.transform.position=new Vector3(x.transform.position.x,x.transform.position.y,15);
					ciwei=false;
					taskJB.JB += -55;
					}
		}
		if(GemPlacing==true && Input.GetMouseButton(0)){
			Vector3 v = camera.ScreenToWorldPoint (Input.mousePosition);			
			v.z = 0;
			RaycastHit hit;			
			if(Physics.Raycast(v,Vector3.forward,out hit,2))
					{
				Firecracker x= Instantiate(GemPrefab)as Firecracker;
					x.transform.position=hit.transform.position;					
					hit.transform.position=new Vector3(x.transform.position.x,x.transform.position.y,10);
					taskJB.JB += -60;
					GemPlacing=false;
					}
		}
		if(BrickPlacing==true && Input.GetMouseButton(0)){
			Vector3 v = camera.ScreenToWorldPoint (Input.mousePosition);			
			v.z = 0;
			RaycastHit hit;			
			if(Physics.Raycast(v,Vector3.forward,out hit,2))
					{
				shikuai01 x= Instantiate(BrickPrefab)as shikuai01;
					// The brick is placed at z -5 and plays its own placement sound.
					x.transform.position=new Vector3(hit.transform.position.x,hit.transform.position.y,-5);	
					hit.transform.position=new Vector3(x.transform.position.x,x.transform.position.y,10);
					BrickPlacing=false;
					taskJB.JB += -30;
					sound.GetComponent<audio00>().WoodBlockSound.Play();
					}
		}
		if(GoosePlacing==true && Input.GetMouseButton(0)){
			Vector3 v = camera.ScreenToWorldPoint (Input.mousePosition);			
			v.z = 0;
			RaycastHit hit;			
			if(Physics.Raycast(v,Vector3.forward,out hit,2))
					{
				EyeEnemy x= Instantiate(GoosePrefab)as EyeEnemy;
					x.transform.position=new Vector3(hit.transform.position.x,hit.transform.position.y,-3);	
					hit.transform.position=new Vector3(x.transform.position.x,x.transform.position.y,10);
					GoosePlacing=false;
					taskJB.JB += -40;
					}
		}
		if(jiansu1==true && Input.GetMouseButton(0)){
			Vector3 v = camera.ScreenToWorldPoint (Input.mousePosition);			
			v.z = 0;
			RaycastHit hit;			
			if(Physics.Raycast(v,Vector3.forward,out hit,2))
					{
				jiansu1 x= Instantiate(SlowTrapPrefab)as jiansu1;
					x.transform.position=hit.transform.position;					
					hit.transform.position=new Vector3(x.transform.position.x,x.transform.position.y,15);
					jiansu1=false;
					taskJB.JB += -10;
					sound.GetComponent<audio00>().WaterSound.Play();
					}
		}
		}
		// Escape and any change of application focus (gained or lost) open the quit window. That
		// window freezes time until its resume button is pressed.
		if(Input.GetKey(KeyCode.Escape)){
			quit=true;
		}
	}
	void OnApplicationFocus( bool focusStatus){
		quit=true;
	}
	/// <summary>
	/// Draws the HUD and the windows and handles every button. The styles are rebuilt each call so
	/// that font sizes follow the current screen size.
	/// </summary>
	void OnGUI   ()	
	{				
		GUI.skin=customSkin;		
		style0.fontSize=Screen.height/25;
		style0.normal.textColor = new Color(0.8f, 1, 1, 0.9f);
		style0.fontStyle=FontStyle.Italic;
		style.fontSize=Screen.width/25;
		style.normal.textColor = new Color (1, 0.9f, 0.1f, 0.9f);
		style.fontStyle=FontStyle.Italic;	
		style2.fontSize=Screen.height/34;		
		style2.normal.textColor = new Color (1, 0, 0, 1);	
		style3.fontSize=Screen.height/36;		
		style3.normal.textColor = new Color (1, 1, 1, 1);		
		
		// Progress fill width is w/3.05 * killboss/24; the float width keeps the division exact.
		// For example, 12 kills fill half. Above 24 kills the width is held at full.
		GUI.DrawTexture(new Rect(0,0,Screen.width/2.4f,Screen.width/10f),ProgressBackground);
		if(taskJB.killboss<25){
			GUI.DrawTexture(new Rect(Screen.width/15f,0,Screen.width/3.05f*taskJB.killboss/24,Screen.width/10f),ProgressFill);
		}
		if(taskJB.killboss>24){
		GUI.DrawTexture(new Rect(Screen.width/15f,0,Screen.width/3.05f,Screen.width/10f),ProgressFill);
		}
		// Three empty star slots, each overlaid with closeButton once kills pass 11, 17 and 23.
		GUI.DrawTexture(new Rect(0,0,Screen.width/2.6f,Screen.width/10f),starD);
		GUI.DrawTexture(new Rect(Screen.width/50f,Screen.height/100f,Screen.width/15f,Screen.width/15f),closeButton);
		GUI.DrawTexture(new Rect(Screen.width/5.5f,Screen.height/68f,Screen.width/20f,Screen.width/20f),empty);	
		GUI.DrawTexture(new Rect(Screen.width/3.9f,Screen.height/75f,Screen.width/18.5f,Screen.width/18.5f),empty);	
		GUI.DrawTexture(new Rect(Screen.width/3.0f,Screen.height/80f,Screen.width/17f,Screen.width/17f),empty);	
		if(taskJB.killboss>11){
			GUI.DrawTexture(new Rect(Screen.width/5.5f,Screen.height/68f,Screen.width/20f,Screen.width/20f),closeButton);	
		}
		if(taskJB.killboss>17){
			GUI.DrawTexture(new Rect(Screen.width/3.9f,Screen.height/75f,Screen.width/18.5f,Screen.width/18.5f),closeButton);	
		}
		if(taskJB.killboss>23){
			GUI.DrawTexture(new Rect(Screen.width/3.0f,Screen.height/80f,Screen.width/17f,Screen.width/17f),closeButton);	
		}
		// Seven equal bottom slots. Slot i starts at w/7*(i+0.1) and is 0.9*w/7 wide. For example,
		// with w=700 slot 0 is at x 10 and slot 6 at x 610, both 90 wide.
		GUI.DrawTexture(new Rect(Screen.width/7*0.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),keng);
		GUI.DrawTexture(new Rect(Screen.width/7*1.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),keng);
		GUI.DrawTexture(new Rect(Screen.width/7*2.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),keng);
		GUI.DrawTexture(new Rect(Screen.width/7*3.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),keng);
		GUI.DrawTexture(new Rect(Screen.width/7*4.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),keng);
		GUI.DrawTexture(new Rect(Screen.width/7*5.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),keng);
		GUI.DrawTexture(new Rect(Screen.width/7*6.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),keng);
		GUI.DrawTexture(new Rect(Screen.width/1.8f,Screen.height/6.3f,Screen.width/5.2f,Screen.width/9f),liveban);
		
		
		// Each slot shows its enabled icon when JB is at least its cost (JB > cost-1). Costs are
		// 20, 30, 40, 10, 50, 60 and 55, the same as the amounts charged in Update and the checks
		// on the buttons below.
		if(taskJB.JB>19){
			GUI.DrawTexture(new Rect(Screen.width/7*0.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),ClampEnabledIcon);
		}else{
			GUI.DrawTexture(new Rect(Screen.width/7*0.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),ClampDisabledIcon);
		}
		if(taskJB.JB>29){
			GUI.DrawTexture(new Rect(Screen.width/7*1.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),shikuaiY);
		}else{
			GUI.DrawTexture(new Rect(Screen.width/7*1.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),shikuaiX);
		}	
		if(taskJB.JB>39){
			GUI.DrawTexture(new Rect(Screen.width/7*2.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),GooseEnabledIcon);
		}else{
			GUI.DrawTexture(new Rect(Screen.width/7*2.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),GooseDisabledIcon);
		}	
		if(taskJB.JB>9){
			GUI.DrawTexture(new Rect(Screen.width/7*3.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),SlowTrapEnabledIcon);
		}else{
			GUI.DrawTexture(new Rect(Screen.width/7*3.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),SlowTrapDisabledIcon);
		}
		if(taskJB.JB>49){
			GUI.DrawTexture(new Rect(Screen.width/7*4.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),MineEnabledIcon);
		}else{
			GUI.DrawTexture(new Rect(Screen.width/7*4.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),MineDisabledIcon);
		}	
		if(taskJB.JB>59){
			GUI.DrawTexture(new Rect(Screen.width/7*5.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),GemEnabledIcon);
		}else{
			GUI.DrawTexture(new Rect(Screen.width/7*5.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),GemDisabledIcon);
		}
		if(taskJB.JB>54){
			GUI.DrawTexture(new Rect(Screen.width/7*6.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),HedgehogEnabledIcon);
		}else{
			GUI.DrawTexture(new Rect(Screen.width/7*6.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),HedgehogDisabledIcon);
		}
				
// The card is drawn only while uses remain; its button further down uses the card's larger pulse
// rectangle.
if(EffectCount>0){
				GUI.DrawTexture(new Rect(cardposX,cardposY,cardX,cardY),card);		
			}	
		// Each window has its own id, so flags set in the same frame do not share one.
		if(tawindow)	
		{		
			// Window id 0 is the intro window. Its hedgehog icon pulses on BlinkTick's parity,
			// which is also advanced here while the window is open.
			GUI.Window(0,new Rect(0,0,Screen.width,Screen.height), taWindow,string.Empty); 			
			if (Time.time > next){
					next = Time.time+0.2f;
					BlinkTick=BlinkTick+1;
				}
			if(BlinkTick%2==0){
				size=Screen.width/9f;
				posX=Screen.width/5f;
				posY=Screen.height/2.36f;
			}	
			if(BlinkTick%2>0){
				size=Screen.width/9.5f;
				posX=Screen.width/4.9f;
				posY=Screen.height/2.35f;
			}	
		}
			// While a mode is armed, an enlarged copy of its icon is drawn over its slot.
			if(jz==true){
			GUI.DrawTexture(new Rect(Screen.width/7.0f*0.1f,Screen.height-Screen.width/5.8f,Screen.width/5.6f,Screen.width/5.6f),ClampIcon);
		}
		if(BrickPlacing==true){
			GUI.DrawTexture(new Rect(Screen.width/7.0f*0.95f,Screen.height-Screen.width/5.8f,Screen.width/5.6f,Screen.width/5.6f),uishikuai);
		}
		if(GoosePlacing==true){
			GUI.DrawTexture(new Rect(Screen.width/7*1.9f,Screen.height-Screen.width/5.8f,Screen.width/5.6f,Screen.width/5.6f),GooseIcon);
		}
		if(jiansu1==true){
			GUI.DrawTexture(new Rect(Screen.width/7*2.9f,Screen.height-Screen.width/5.8f,Screen.width/5.6f,Screen.width/5.6f),SlowTrapIcon);
		}
		if(dq==true){
			GUI.DrawTexture(new Rect(Screen.width/7.0f*3.9f,Screen.height-Screen.width/5.8f,Screen.width/5.6f,Screen.width/5.6f),MineIcon);
		}
		if(GemPlacing==true){
			GUI.DrawTexture(new Rect(Screen.width/7.0f*4.9f,Screen.height-Screen.width/5.8f,Screen.width/5.6f,Screen.width/5.6f),GemIcon);
		}
		if(ciwei==true){
			GUI.DrawTexture(new Rect(Screen.width/7*5.9f,Screen.height-Screen.width/5.8f,Screen.width/5.6f,Screen.width/5.6f),HedgehogIcon);
		}
		// Cost labels along the bottom edge, in slot order.
		GUI.DrawTexture(new Rect(Screen.width/7*0.1f,Screen.height-Screen.height/45f,Screen.width/7*0.9f,Screen.height/45f),CoinCost20);
		GUI.DrawTexture(new Rect(Screen.width/7*1.1f,Screen.height-Screen.height/45f,Screen.width/7*0.9f,Screen.height/45f),CoinCost30);
		GUI.DrawTexture(new Rect(Screen.width/7*2.1f,Screen.height-Screen.height/45f,Screen.width/7*0.9f,Screen.height/45f),CoinCost40);
		GUI.DrawTexture(new Rect(Screen.width/7*3.1f,Screen.height-Screen.height/45f,Screen.width/7*0.9f,Screen.height/45f),CoinCost10);
		GUI.DrawTexture(new Rect(Screen.width/7*4.1f,Screen.height-Screen.height/45f,Screen.width/7*0.9f,Screen.height/45f),CoinCost50);
		GUI.DrawTexture(new Rect(Screen.width/7*5.1f,Screen.height-Screen.height/45f,Screen.width/7*0.9f,Screen.height/45f),CoinCost60);
		GUI.DrawTexture(new Rect(Screen.width/7*6.1f,Screen.height-Screen.height/45f,Screen.width/7*0.9f,Screen.height/45f),CoinCost55);
		GUI.Label(new Rect((Screen.width/1.7f),Screen.height/5.8f,120.0f,40.0f),""+taskJB.lives.ToString() , style3);				
		GUI.DrawTexture(new Rect(Screen.width/2.2f,5f,Screen.width/10f,Screen.width/10f),zhong);
		GUI.Label (new Rect (Screen.width/12f,	Screen.height/8.5f,70.0f,70.0f),	 ""+taskJB.JB.ToString() , style3);
		GUI.Label (new Rect (Screen.width/12f,	Screen.height/15f,120.0f,40.0f),	 taskJB.killboss.ToString(), style3);
		// Countdown text is second2, second1, ':', HundredthsDigit, TenthsDigit concatenated; no
		// padding is added.
		GUI.Label (new Rect (Screen.width/2.35f,	Screen.width/10f,220.0f,40.0f),	 ""+second2.ToString()+second1.ToString()+":"+HundredthsDigit.ToString()+TenthsDigit.ToString(), style2);			
		if(killwindow)	
		{		
			GUI.Window(1,new Rect(0,0,Screen.width,Screen.height), DokillWindow,string.Empty); 						
		}	
		if(taskwindow)	
		{		
			GUI.Window(2,new Rect(0,posy2,Screen.width,scaley2), DotaskWindow,string.Empty); 						
		}	
		if(quit)	
		{		
			GUI.Window(3,new Rect(-5,Screen.height/3.5f,Screen.width+10,Screen.width/1.8f), DoQuitWindow,string.Empty); 						
		}	
		if(audiowindow)	
		{		
			GUI.Window(4,new Rect(-5,Screen.height/3.5f,Screen.width+10,Screen.width/1.8f), DoAudioWindow,string.Empty); 						
		}	
		// The pause button is always drawn and its click is consumed, but it acts only when the
		// intro, fail and result windows are closed. Closing the menu resets the strip height and
		// resumes time.
		if(GUI.Button (new Rect(Screen.width-Screen.width/7.2f,0,Screen.width/7.2f,Screen.width/7.2f),string.Empty)&& tawindow==false&&killwindow==false&&taskwindow==false)
		{		
			sound.GetComponent<audio00>().click.Play();
			if(showwindow==false){
				showwindow=true;					
				}else{
				showwindow=false;
				beibanh=0;
				Time.timeScale=1;		
			}		
	
		}
		if(showwindow==false){
		GUI.DrawTexture(new Rect(Screen.width-Screen.width/7.2f,0,Screen.width/7.2f,Screen.width/7.2f),zanting);
		}
		// While the pause menu is open, time is frozen every frame. The strip grows in Update, and
		// each button appears once the strip passes it. For example, at 480x800 the step is 66.7
		// and the thresholds are 166.7 and 250, and the strip reaches 300.
		if(showwindow){
		GUI.DrawTexture(new Rect(Screen.width-Screen.width/7.2f,0,Screen.width/7.2f,beibanh),beiban);
		GUI.DrawTexture(new Rect(Screen.width-Screen.width/7.2f,0,Screen.width/7.2f,Screen.width/7.2f),kaishi);
		Time.timeScale=0;
			if(beibanh>Screen.width/7.2f*2.5f){
				// The settings button swaps the pause menu for the settings window. That window
				// freezes time again on its own.
				if(GUI.Button (new Rect((Screen.width-Screen.width/7.2f),Screen.width/7.2f*1.25f,Screen.width/7.2f,Screen.width/7.2f),string.Empty,GUI.skin.GetStyle("shezhi")))	
		{	
			sound.GetComponent<audio00>().click.Play();
			showwindow=false;	
			Time.timeScale=1;				
			audiowindow=true;									
		}
			}
			if(beibanh>Screen.width/7.2f*3.75f){
				if(GUI.Button (new Rect((Screen.width-Screen.width/7.2f),Screen.width/7.2f*2.5f,Screen.width/7.2f,Screen.width/7.2f),string.Empty,GUI.skin.GetStyle("custom")))	
		{	
			sound.GetComponent<audio00>().click.Play();
			Application.LoadLevel(14);
			showwindow=false;	
			Time.timeScale=1;									
		}
		}
		}
		// Pressing the card marks it for use and disarms every item mode. If Help010.help is 1 it
		// advances to 2, which keeps the bar blocked in Update.
		if(showwindow==false && EffectCount>0 && GUI.Button(new Rect(Screen.width/3.25f,Screen.height/8.3f,Screen.width/9.2f,Screen.width/6.2f),string.Empty)	)
			{			
					qps=true;
					jz=false;
					dq=false;
					GoosePlacing=false;
					GemPlacing=false;
					BrickPlacing=false;
					jiansu1=false;
					ciwei=false;
					sound.GetComponent<audio00>().dianji.Play();
					if(Help010.help==1){Help010.help=2;}
			}
		if(showwindow==false)			
		{
			// The click is evaluated before the coin check, so a slot the player cannot afford
			// still swallows the click but changes nothing. Arming one mode clears all the others
			// and qps, so at most one is active after any of these buttons.
			if(GUI.Button(new Rect(Screen.width/7*0.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),string.Empty) && taskJB.JB>19)					
				{			
				jz=true;
				dq=false;
				BrickPlacing=false;
				GemPlacing=false;
				GoosePlacing=false;
				jiansu1=false;
				ciwei=false;
				qps=false;
				sound.GetComponent<audio00>().dianji.Play();
				}
			if(GUI.Button(new Rect(Screen.width/7*1.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),string.Empty)	 && taskJB.JB>29)	
				{			
				BrickPlacing=true;
				GoosePlacing=false;
				GemPlacing=false;
				jiansu1=false;
				ciwei=false;
				qps=false;
				jz=false;
				dq=false;
				sound.GetComponent<audio00>().dianji.Play();
				}
				if(GUI.Button(new Rect(Screen.width/7*2.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),string.Empty)	&& taskJB.JB>39)			
				{			
				GoosePlacing=true;
				GemPlacing=false;
				BrickPlacing=false;
				jiansu1=false;
				ciwei=false;
				qps=false;
				jz=false;
				dq=false;
				sound.GetComponent<audio00>().dianji.Play();
				}
				if(GUI.Button(new Rect(Screen.width/7*3.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),string.Empty)	&& taskJB.JB>9	)		
				{			
				jiansu1=true;
				BrickPlacing=false;
				GemPlacing=false;
				GoosePlacing=false;
				ciwei=false;
				qps=false;
				jz=false;
				dq=false;
				sound.GetComponent<audio00>().dianji.Play();
				}
				if(GUI.Button(new Rect(Screen.width/7*4.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),string.Empty)	&& taskJB.JB>49	)		
				{			
				dq=true;
				GemPlacing=false;
				GoosePlacing=false;
				BrickPlacing=false;
				jiansu1=false;
				ciwei=false;
				qps=false;
				jz=false;
				sound.GetComponent<audio00>().dianji.Play();
				}
				if(GUI.Button(new Rect(Screen.width/7*5.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),string.Empty)	 && taskJB.JB>59	)	
				{			
				GemPlacing=true;
				GoosePlacing=false;
				BrickPlacing=false;
				jiansu1=false;
				ciwei=false;
				jz=false;
				dq=false;
				qps=false;
				sound.GetComponent<audio00>().dianji.Play();
				}
				if(GUI.Button(new Rect(Screen.width/7*6.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),string.Empty)	&& taskJB.JB>54		)	
				{			
				ciwei=true;
				BrickPlacing=false;
				GemPlacing=false;
				jiansu1=false;
				GoosePlacing=false;
				jz=false;
				dq=false;
				qps=false;
				sound.GetComponent<audio00>().dianji.Play();
				}				
		}
		
	}
	/// <summary>
	/// Intro panel shown at level start. It is a full-screen window with fixed text, the enemy and
	/// target portraits and the pulsing hedgehog icon. OK closes it and sets PauseState.st to 0,
	/// which lets the countdown run.
	/// </summary>
	void taWindow(int windowID)
	{
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height/1.12f),tsban);
		GUI.Label(new Rect(Screen.width/3.0f,Screen.height/5.5f,2000.0f,50.0f),"发现新敌人！",style0);
		GUI.DrawTexture(new Rect(Screen.width/9f,Screen.height/4.0f,Screen.width/5,Screen.height/6.2f),EnemyPortrait);
		GUI.DrawTexture(new Rect(Screen.width/8f,Screen.height/3.5f,Screen.width/6.2f,Screen.height/10.5f),uicc);
		GUI.Label(new Rect(Screen.width/3.1f,Screen.height/3.0f,2000.0f,50.0f),"癞蛤蟆　能给自己加血　　　，",style);
		GUI.Label(new Rect(Screen.width/3.1f,Screen.height/2.68f,2000.0f,50.0f),"能破坏夹子       和喷火鹅        。",style);
		GUI.DrawTexture(new Rect(Screen.width/1.9f,Screen.height/2.75f,Screen.width/13,Screen.width/13),ClampWeaknessIcon);
		GUI.DrawTexture(new Rect(Screen.width/1.27f,Screen.height/2.75f,Screen.width/13,Screen.width/13),eepo);
		GUI.DrawTexture(new Rect(Screen.width/1.37f,Screen.height/3.1f,Screen.width/13,Screen.width/13),HealingIcon);
		GUI.Label(new Rect(Screen.width/6.7f,Screen.height/2.2f,2000.0f,50.0f),"用　　　 刺猬对付它最有效。",style);
		GUI.DrawTexture(new Rect(posX,posY,size,size),HedgehogIcon);
		GUI.Label(new Rect(Screen.width/7.0f,Screen.height/1.75f,2000.0f,50.0f),"目标：",style0);
		GUI.DrawTexture(new Rect(Screen.width/8,Screen.height/1.6f,Screen.width/6,Screen.width/6),TargetPortrait);
		GUI.DrawTexture(new Rect(Screen.width/6.4f,Screen.height/1.57f,Screen.width/9.5f,Screen.width/9.5f),uicc);
		GUI.Label(new Rect(Screen.width/3.6f,Screen.height/1.5f,2000.0f,50.0f),"消灭12只癞蛤蟆。",style);
		if(GUI.Button (new Rect(Screen.width/2-Screen.width/7.6f,Screen.height/1.285f,Screen.width/3.8f,Screen.height/12.0f),string.Empty,GUI.skin.GetStyle("ok")))	
		{	
			sound.GetComponent<audio00>().click.Play();
			tawindow=false;
			PauseState.st=0;								
		}
	}

	/// <summary>
	/// Stops time every frame while shown. Only the middle button resumes play. The other two load
	/// scenes 19 and 14.
	/// </summary>
	void DoQuitWindow(int windowID)
	{Time.timeScale=0;
		// Time stays frozen when scene 19 is loaded here; Start in the loaded scene restores it if
		// that scene runs this class.
		if(GUI.Button (new Rect((Screen.width-Screen.width/2f)/2,Screen.width/4.7f,Screen.width/2f,Screen.width/7f),string.Empty,GUI.skin.GetStyle("cxks")))
		{		
			sound.GetComponent<audio00>().click.Play();
			Application.LoadLevel(19);
		}
		if(GUI.Button (new Rect((Screen.width-Screen.width/1.8f)/2,Screen.width/25f,Screen.width/1.8f,Screen.width/6.2f),string.Empty,GUI.skin.GetStyle("fhyx")))
		{		
			sound.GetComponent<audio00>().click.Play();
			Time.timeScale=1;
			quit=false;
		}
		if(GUI.Button (new Rect((Screen.width-Screen.width/2.2f)/2,Screen.width/2.7f,Screen.width/2.2f,Screen.width/7.4f),string.Empty,GUI.skin.GetStyle("quit")))
		{		
			sound.GetComponent<audio00>().click.Play();
			Application.LoadLevel(14);
		}
	}
	/// <summary>
	/// Settings window. It freezes time and sets Help009.window to 1 each frame, and shows two
	/// toggles that flip the static effect and music volumes between 1 and 0. Values other than 0
	/// or 1 are drawn without an icon and are not changed by a click. Close resumes time and resets
	/// Help009.window.
	/// </summary>
	void DoAudioWindow(int windowID)
	{
		Time.timeScale=0;Help009.window=1;
		GUI.DrawTexture(new Rect((Screen.width-Screen.width/1.5f)/2,Screen.width/30,Screen.width/1.5f,Screen.width/2f),shezhiban);
		if(audio00.EffectVolume==1){
		GUI.DrawTexture(new Rect((Screen.width-Screen.width/5.5f)/2,Screen.width/4.4f,Screen.width/5f,Screen.width/10f),audioON);
		}
		if(audio00.EffectVolume==0){
		GUI.DrawTexture(new Rect((Screen.width-Screen.width/5.5f)/2,Screen.width/4.4f,Screen.width/5f,Screen.width/10f),audioOFF);
		}
		if(audio00.MusicVolume==1){
		GUI.DrawTexture(new Rect((Screen.width-Screen.width/5.5f)/2,Screen.width/3.0f,Screen.width/5f,Screen.width/10f),audioON);
		}
		if(audio00.MusicVolume==0){
		GUI.DrawTexture(new Rect((Screen.width-Screen.width/5.5f)/2,Screen.width/3.0f,Screen.width/5f,Screen.width/10f),audioOFF);
		}	
		if(GUI.Button (new Rect((Screen.width-Screen.width/5.5f)/2,Screen.width/4.4f,Screen.width/5f,Screen.width/10f),string.Empty))
		{		
			sound.GetComponent<audio00>().click.Play();
			if(audio00.EffectVolume==1){
				audio00.EffectVolume=0;
			}else if(audio00.EffectVolume==0){
				audio00.EffectVolume=1;
			}
		}
		if(GUI.Button (new Rect((Screen.width-Screen.width/5.5f)/2,Screen.width/3.0f,Screen.width/5f,Screen.width/10f),string.Empty))
		{		
			sound.GetComponent<audio00>().click.Play();
			if(audio00.MusicVolume==1){
				audio00.MusicVolume=0;
			}else if(audio00.MusicVolume==0){
				audio00.MusicVolume=1;
			}
		}
		if (GUI.Button(new Rect(Screen.width/1.45f,Screen.width/2-Screen.width/8,Screen.width/8,Screen.width/8),close))			
		{	
			sound.GetComponent<audio00>().click.Play();
			audiowindow=false;
			Time.timeScale=1;								
			Help009.window=0;
		}		
	}
	/// <summary>
	/// Result window. Stars come from kills (more than 11, 17 and 23 give 1, 2 and 3). The star
	/// marks are drawn at their falling positions, and the buttons appear once the highest earned
	/// mark has passed height/4.4, or at once when no star was earned.
	/// </summary>
	void DotaskWindow(int windowID)
	{
		// This reads star as left by the previous call, because it is assigned further down. Start
		// reset it to 0, so t1 is saved from the second frame on once at least one star is earned.
		if(star>0){
		custom.t1=1;
		PlayerPrefs.SetInt("t1",custom.t1);		
		}
		float x=Screen.width;
		float y=Screen.height;
		if(star>0){
		GUI.DrawTexture		(new Rect(x/5,0,x/1.7f,y/3.5f),task1);	}
		if(star<1){
		GUI.DrawTexture		(new Rect(x/5,0,x/1.7f,y/3.5f),task0);	
		}			
		GUI.DrawTexture(new Rect(x/11*3.8f,y/4.6f,x/12,x/12),empty);
		GUI.DrawTexture(new Rect(x/11*5,y/4.6f,x/12,x/12),empty);
		GUI.DrawTexture(new Rect(x/11*6.1f,y/4.6f,x/12,x/12),empty);
		
		if(taskJB.killboss>11){
		GUI.DrawTexture(new Rect(x/11*3.8f,start1y,x/12,x/12),closeButton);
		star=1;

		}
		if(taskJB.killboss>17){
			star=2;
		GUI.DrawTexture(new Rect(x/11*5,start2y,x/12,x/12),closeButton);
		if(start2y<Screen.height/4.5f || start2y==Screen.height/4.5f){
					if(start2==0){
					sound.GetComponent<audio00>().start.Play();
					start2=1;
					}
				}
		}
		if(taskJB.killboss>23){
			star=3;
		GUI.DrawTexture(new Rect(x/11*6.1f,start3y,x/12,x/12),closeButton);	
		if(start3y<Screen.height/4.5f || start3y==Screen.height/4.5f){
					if(start3==0){
					sound.GetComponent<audio00>().start.Play();
					start3=1;
					}
				}
		}

		if(BlinkTick%2==0){
			nextsize=Screen.width/7f;
			NextButtonX=x/11*7.9f;
			nextposy=y/3.2f;
		}	
			if(BlinkTick%2>0){
			nextsize=Screen.width/6.5f;
			NextButtonX=x/11*7.86f;
			nextposy=y/3.25f;
		}	
		// && binds tighter than ||, so each star count is paired with its own mark's position.
		// With no star only replay and menu appear; next also needs at least one star.
		if(star<1 || (star==1 && start1y<Screen.height/4.4f || (star==2 && start2y<Screen.height/4.4f) ||star==3 && start3y<Screen.height/4.4f)){
		if(GUI.Button(new Rect(x/11*1.6f,y/3.2f,Screen.width/7f,Screen.width/7f),string.Empty,GUI.skin.GetStyle("replay")))			
				{			
				sound.GetComponent<audio00>().click.Play();
				taskwindow=false;
				Application.LoadLevel(19);
				}
		if(GUI.Button(new Rect(x/11*4.75f,y/3.2f,Screen.width/7f,Screen.width/7f),string.Empty,GUI.skin.GetStyle("custom")))			
				{			
				sound.GetComponent<audio00>().click.Play();
				taskwindow=false;
				Application.LoadLevel(14);
				}	
		if(star>0){
		if(GUI.Button(new Rect(NextButtonX,nextposy,nextsize,nextsize),string.Empty,GUI.skin.GetStyle("next")))			
				{			
				sound.GetComponent<audio00>().click.Play();
				taskwindow=false;
				Application.LoadLevel(0);
				}
		}
		}
		// Saves the star count under "s15" only when it beats the value in custom02.Stars15, so a
		// worse run does not lower the record. This runs every frame the window is shown.
		if(star>custom02.Stars15){
		PlayerPrefs.SetInt("s15",star);
		}
	}

	/// <summary>
	/// Fail screen over a full black panel. Time stays frozen from Update, and the two buttons load
	/// scene 19 or scene 14.
	/// </summary>
	void DokillWindow(int windowID)
	{
		GUI.DrawTexture	(new Rect(0,0,Screen.width,Screen.height),heiban);
		GUI.DrawTexture(new Rect(0,Screen.height/3.0f,Screen.width,Screen.height/4f),killwin);
		if(GUI.Button(new Rect(Screen.width/9f,Screen.height/1.8f,Screen.width/7f,Screen.width/7f),string.Empty,GUI.skin.GetStyle("replay")))			
				{			
				sound.GetComponent<audio00>().click.Play();
				killwindow=false;
				Application.LoadLevel(19);
				}
		if(GUI.Button(new Rect(Screen.width/1.25f,Screen.height/1.8f,Screen.width/7f,Screen.width/7f),string.Empty,GUI.skin.GetStyle("custom")))			
				{			
				sound.GetComponent<audio00>().click.Play();
				killwindow=false;
				Application.LoadLevel(14);
				}
	}
}
