/*
 * Runs one timed level's HUD and input as a MonoBehaviour. Start resets shared static counters and
 * opens an intro panel. Update drives a 150-second countdown, reacts to kill counts in taskJB and
 * places the armed tool where a click's ray hits. OnGUI draws the top bar, five tool slots, a card
 * slot and whichever panels are flagged open; its buttons only set flags, and Update reads those
 * flags on later frames, so arming and placing happen in different callbacks. Time.timeScale and
 * PauseState.st are the shared pause switches that panels set and the countdown checks. The level
 * ends in a results panel when the clock runs out or taskJB.killboss reaches 22, and in a defeat
 * panel when taskJB.lives drops below 1; both panels load other scenes by index.
 */
using UnityEngine;

public class UIxinshou012 : MonoBehaviour {

	public Texture closeButton;
	public Texture killwin;
	public Texture task1;
	public Texture task0;
	public Texture empty;

	public Texture FirecrackerHint;
	public Texture uishikuai;
	public Texture SlowTrapHint;
	public Texture BarrierHint;
	public Texture ThornFenceHint;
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
	public Texture BarrierEnabledIcon;
	public Texture BarrierDisabledIcon;
	public Texture SlowTrapEnabledIcon;
	public Texture SlowTrapDisabledIcon;
	public Texture FirecrackerEnabledIcon;
	public Texture FirecrackerDisabledIcon;
	public Texture keng;
	public Texture ProgressFrame;
	public Texture ProgressFill;
	public Texture starD;
	public Texture ThornFenceEnabledIcon;
	public Texture ThornFenceDisabledIcon;
	public Texture card;

	/// <summary>
	/// Prefabs that Update spawns when the matching armed flag is set and a click hits something.
	/// Flags and costs pair up as brickArmed 30, barrierArmed 40, jiansu1 10, firecrackerArmed 60
	/// and ciwei 55.
	/// </summary>
	public Firecracker FirecrackerPrefab;
	public shikuai01 BrickPrefab;

	public EyeEnemy BarrierPrefab;
	public jiansu1 SlowTrapPrefab;

	public Crawler ThornFencePrefab;

	public Texture PlacedCardHint;
	public PlacedCard PlacedCardPrefab;
	public Texture close;
	public Texture Cost40Icon;
	public Texture Cost30Icon;
	public Texture Cost10Icon;
	public Texture Cost60Icon;
	public Texture Cost55Icon;
	public Texture TutorialPortraitA;
	public Texture TutorialPortraitB;
	public Texture tsban;
	public Texture MoleIcon;
	public Texture ClampIcon;
	public Texture skpo;
	/// <summary>
	/// Static so other scripts can read it. Start resets it to 0 and this class only lowers it on
	/// placement, so the card slot appears only if something outside this class raises it.
	/// </summary>
	public static int PlacedCardCount = 0;
	/// <summary>
	/// Countdown digits, shown as second2 second1 : MillisecondsTens MillisecondsOnes. The
	/// countdown in Update changes only MillisecondsOnes, second1 and second2.
	/// </summary>
	public static int MillisecondsOnes;
	public static int MillisecondsTens;
	public static int second1;
	public static int second2;
	/// <summary>
	/// Seconds of game time per countdown tick. The tick check uses Time.time, so the clock freezes
	/// whenever Time.timeScale is 0.
	/// </summary>
	private float timeRate = 0.1f;
	private float nexttime;
	/// <summary>
	/// Once-only flags, so each kill-milestone sound at 10, 15 and 20 plays a single time rather
	/// than on every frame the count stays there.
	/// </summary>
	private float st1;
	private float st2;
	private float st3;

	public GUISkin customSkin;
	
	/// <summary>
	/// Panel flags: tawindow is the intro panel opened by Start, taskwindow the results panel,
	/// showwindow the pause menu and killwindow the defeat panel.
	/// </summary>
	private bool tawindow;
	private bool taskwindow;
	private bool  showwindow;
	private bool killwindow;
	
	/// <summary>
	/// Armed-tool flags. Each tool button sets its own flag and clears the others, along with szsh
	/// and ciwei, so at most one tool is armed after any button press.
	/// </summary>
	public bool firecrackerArmed;
	public bool brickArmed;
	public bool  barrierArmed;
	public bool jiansu1;
	private bool quit;
	private bool audiowindow;
	/// <summary>
	/// ciwei arms the thorn fence; szsh arms placement of a card from PlacedCardCount.
	/// </summary>
	private bool ciwei;
	private bool szsh;
	
	public float size;
	public float posX;
	public float posY;
	/// <summary>
	/// Top edge and height of the results panel, animated in Update while taskwindow is set.
	/// </summary>
	public float posy2;
	public float scaley2;
	/// <summary>
	/// Current y of the three star icons on the results panel. They fall from height/1.2 toward
	/// height/4.5, one after another.
	/// </summary>
	public float start1y;
	public float start2y;
	public float start3y;
	public float caty;
	/// <summary>
	/// Stars earned. DotaskWindow writes it from killboss; it is static and Start resets it to 0.
	/// </summary>
	public static int star;
	/// <summary>
	/// Height of the pause menu backdrop. It grows in Update while the menu is open and is set back
	/// to 0 when the menu closes.
	/// </summary>
	public float beibanh;

	/// <summary>
	/// OnGUI reconfigures these styles on every call, so font sizes follow the current screen size.
	/// </summary>
	private GUIStyle style0 = new GUIStyle();
	private GUIStyle style = new GUIStyle();
	private GUIStyle style2 = new GUIStyle();
	private GUIStyle style3 = new GUIStyle();
	/// <summary>
	/// Once-only flags for each star's landing sound.
	/// </summary>
	private float start1;
	private float start2;
	private float start3;
	
	/// <summary>
	/// Shared pulse counter whose parity picks one of two sizes for the card, the intro hint and
	/// the Next button. Several checks against next bump it, and whichever passes first after next
	/// expires sets the following interval.
	/// </summary>
	public float BlinkCounter;
	public float next;
	
	public float nextsize;
	public float NextButtonX;
	public float nextposy;

	private float cardX;
	private float cardY;
	private float cardposX;
	private float cardposY;
	
	private GameObject sound;
	void Start () {
		// Needs a GameObject named sound that carries audio00; every sound in this class is played
		// through it.
		sound = GameObject.Find("sound");
		sound.GetComponent<audio00>().beijing.Play();
		// The results panel and the stars start low and off their final spots; they are animated
		// upward once taskwindow opens.
		posy2 = Screen.height / 2.5f;
		scaley2 = 0;
		start1y = Screen.height /1.2f;
		start2y = Screen.height /1.2f;
		start3y = Screen.height /1.2f;
		caty = Screen.height /1.5f;
		star = 0;
		// Adds 400 to taskJB.JB instead of setting it, so any amount already in the static carries
		// over.
		taskJB.JB += 400;
		shuamt.amount = 0;
		PlacedCardCount = 0;
		MillisecondsOnes = 0;
		MillisecondsTens = 0;
		second1 = 0;
		// The countdown starts at 150 seconds and shows "150:00".
		second2 = 15;
		// Restores normal time, since panels in this class set timeScale to 0 and some of their
		// scene loads leave it there.
		Time.timeScale = 1;
		// The level opens on the intro panel; the clock and tool placement wait until its ok
		// button is pressed.
		tawindow = true;
	}

	void Update () {
		// While cards remain, the card icon alternates between two rects on each BlinkCounter
		// step. In card placement mode (szsh) it is held at the smaller rect.
		if (PlacedCardCount > 0)
		{
			if(Time.time > next)
			{
				next = Time.time+0.2f;
				BlinkCounter+=1f;
			}
			if(!szsh)
			{
				if(BlinkCounter % 2 == 0)
				{
					cardX = Screen.width/10f;
					cardY = Screen.width/7f;
					cardposX = Screen.width/3.2f;
					cardposY = Screen.height/8f;
				}
				if(BlinkCounter % 2 > 0)
				{
					cardX = Screen.width/9.2f;
					cardY = Screen.width/6.2f;
					cardposX = Screen.width/3.25f;
					cardposY = Screen.height/8.3f;
				}
			}
			else
			{
				cardX = Screen.width/10f;
				cardY = Screen.width/7f;
				cardposX = Screen.width/3.2f;
				cardposY = Screen.height/8f;
			}

		}
		// Exact equality, so the sound plays only if the kill count sits at 10 on some frame; st1
		// limits it to one play.
		if(taskJB.killboss == 10 && st1 == 0)
		{
			sound.GetComponent<audio00>().start.Play();
			st1 = 1;
		}
		if(taskJB.killboss == 15 && st2 == 0)
		{
			sound.GetComponent<audio00>().start.Play();
			st2 = 1;
		}
		if(taskJB.killboss == 20 && st3 == 0)
		{
			sound.GetComponent<audio00>().start.Play();
			st3 = 1;
		}
		if(Time.time > next)
		{
			next = Time.time+0.25f;
			BlinkCounter+=1f;
		}
		// Update keeps running at timeScale 0, so the pause backdrop grows by 50 pixels per frame
		// until it passes a third of the screen height. Example: at height 1280 it stops at 450.
		if(showwindow)
		{
			if(beibanh < Screen.height /3f)
			{
				beibanh += 50;
			}
		}
		// The clock runs only while neither the intro nor the results panel is open and
		// PauseState.st is 0.
		if(!tawindow && !taskwindow)
		{
			if(PauseState.st==0)
			{
				if(Time.time > nexttime)
				{
					nexttime = Time.time+timeRate;
					// Digits borrow like a subtraction. 0:00 minus one tick wraps the ones digit
					// to 9 and takes 1 from second1, and so on. Example: 150 seconds become 149.9 after
					// one tick, because second1 wraps from 0 to 9 and second2 drops to 14.
					MillisecondsOnes += -1;
				}
				if(MillisecondsOnes < 0)
				{
					MillisecondsOnes = 9;
					second1 += -1;
				}
				if(second1 < 0)
				{
					second1 = 9;
					second2 += -1;
				}
			}
		}
		// && binds tighter than ||, so the level ends either when all three counted digits are
		// below 1 or when killboss is exactly 22. The test is repeated every frame, and nothing
		// here clears taskwindow.
		if(second2 < 1 && second1 < 1 && MillisecondsOnes < 1 || taskJB.killboss ==22)
		{
			taskwindow = true;
			PauseState.st = 1;
			if(Time.time > next)
			{
				next = Time.time+0.2f;
				BlinkCounter+=1f;
			}
		}
		// Defeat freezes game time. Update still runs, so this branch repeats every frame until a
		// scene loads.
		if(taskJB.lives < 1)
		{
			killwindow = true;
			Time.timeScale=0;
		}
		// Results panel animation, one step per frame: the panel rises by 20 pixels and grows by
		// 40 until its limits, and each star starts falling only once the star before it is above
		// height/4.4. Example at height 1280: a star starts near 1066.7 and drops about 29.1 per
		// frame until it is no longer below 284.4, which takes 27 frames.
		if(taskwindow)
		{
			if(posy2> Screen.height/4f)
			{
				posy2 += -20;
			}
			if(scaley2 < Screen.height /2.4f)
			{
				scaley2 += 40;
			}
			if(start1y > Screen.height /4.5f)
			{
				start1y += -Screen.height /44f;
			}
			if(start2y > Screen.height /4.5f && start1y < Screen.height /4.4f)
			{
				start2y += -Screen.height /44f;
			}
			if(start3y > Screen.height /4.5f && start2y < Screen.height /4.4f)
			{
				start3y += -Screen.height /44f;
			}
			// start1y falls whether or not a star was earned, so the star and level-clear sounds
			// play once on every results panel.
			if(start1y < Screen.height /4.4f || start1y == Screen.height /4.4f)
			{
				if(start1 == 0)
				{	
					sound.GetComponent<audio00>().start.Play();
					sound.GetComponent<audio00>().guoguan.Play();
					start1 = 1;
				}
			}
		}
		
			// Card placement runs while the mouse is held and no overlay is open. The click's
			// world point (camera is the Camera on this GameObject), with z forced to 0, casts a
			// ray 2 units along +z. The card goes in front of whatever the ray hits, at z -3, one
			// card is used up, PauseState.st goes back to 0, and tutorial step 2 moves to 3.
			if(!showwindow && !tawindow && !quit && !audiowindow && szsh)
			{
				if(Input.GetMouseButton(0))
				{
				Vector3 pos = camera.ScreenToWorldPoint(Input.mousePosition);
				pos.z = 0;
				RaycastHit hit;
				if(Physics.Raycast(pos,Vector3.forward,out hit,2))
				{
					PlacedCard placed = Instantiate(PlacedCardPrefab) as PlacedCard;
					placed.transform.position = new Vector3(hit.transform.position.x,hit.transform.position.y,-3);
					PlacedCardCount --;
					szsh = false;
					PauseState.st = 0;
					if(Help010.help == 2)
					{
						Help010.help = 3;
					}
				}
			}
		}
		
			if(!showwindow && !tawindow && !quit && !audiowindow)
			{
				// Tool placement is blocked during tutorial steps 1 and 2, which leaves only the
				// card usable.
				if(Help010.help != 1 && Help010.help != 2)
				{
				// Each tool uses the same ray test as the card. Funds are checked only when a tool
				// is armed; the cost is taken here, on placement. The hit object is pushed back
				// along z, to 15 for this tool and the slow trap and to 10 for the others, so the
				// new piece stands in front of it.
				if(ciwei && Input.GetMouseButton(0))
				{
					Vector3 pos = camera.ScreenToWorldPoint(Input.mousePosition);
					pos.z = 0;
					RaycastHit hit;
					if(Physics.Raycast(pos,Vector3.forward,out hit,2))
					{
						Crawler cwd = Instantiate(ThornFencePrefab) as Crawler;
						cwd.transform.position = hit.transform.position;
						hit.transform.position = new Vector3(cwd.transform.position.x,cwd.transform.position.y,15);
						ciwei = false;
						taskJB.JB += -55;
					}
				}
				// Costs 60. The firecracker takes the hit object's exact position, and the hit
				// object then moves to z 10.
				if(firecrackerArmed && Input.GetMouseButton(0))
				{
					Vector3 pos = camera.ScreenToWorldPoint(Input.mousePosition);
					pos.z = 0;
					RaycastHit hit;
					if(Physics.Raycast(pos,Vector3.forward,out hit,2))
					{
						Firecracker bzd = Instantiate(FirecrackerPrefab) as Firecracker;
						bzd.transform.position = hit.transform.position;
						hit.transform.position = new Vector3(bzd.transform.position.x,bzd.transform.position.y,10);
						taskJB.JB += -60;
						firecrackerArmed = false;
					}
				}
				// Costs 30. Spawns at z -5, ahead of the -3 used by cards and barriers, and plays
				// the wood block sound.
				if(brickArmed && Input.GetMouseButton(0))
				{
					Vector3 pos = camera.ScreenToWorldPoint(Input.mousePosition);
					pos.z = 0;
					RaycastHit hit;
					if(Physics.Raycast(pos,Vector3.forward,out hit,2))
					{
						shikuai01 skg = Instantiate(BrickPrefab) as shikuai01;
						
						skg.transform.position = new Vector3(hit.transform.position.x,hit.transform.position.y,-5);
						hit.transform.position = new Vector3(skg.transform.position.x,skg.transform.position.y,10);
						brickArmed = false;
						taskJB.JB += -30;
						sound.GetComponent<audio00>().WoodBlockSound.Play();
					}
				}
				// Costs 40 and spawns at z -3.
				if(barrierArmed && Input.GetMouseButton(0))
				{
					Vector3 pos = camera.ScreenToWorldPoint(Input.mousePosition);
					pos.z = 0;
					RaycastHit hit;
					if(Physics.Raycast(pos,Vector3.forward,out hit,2))
					{
						EyeEnemy eed = Instantiate(BarrierPrefab) as EyeEnemy;
						
						eed.transform.position = new Vector3(hit.transform.position.x,hit.transform.position.y,-3);
						hit.transform.position = new Vector3(eed.transform.position.x,eed.transform.position.y,10);
						barrierArmed = false;
						taskJB.JB += -40;
						
					}
				}
				// Costs 10 and plays the water sound.
				if(jiansu1 && Input.GetMouseButton(0))
				{
					Vector3 pos = camera.ScreenToWorldPoint(Input.mousePosition);
					pos.z = 0;
					RaycastHit hit;
					if(Physics.Raycast(pos,Vector3.forward,out hit,2))
					{
						jiansu1 jd = Instantiate(SlowTrapPrefab) as jiansu1;
						
						jd.transform.position = hit.transform.position;
						hit.transform.position = new Vector3(jd.transform.position.x,jd.transform.position.y,15);
						jiansu1 = false;
						taskJB.JB += -10;
						sound.GetComponent<audio00>().WaterSound.Play();
					}
				}
			}
			}
		// Escape opens the quit panel; nothing in Update closes it.
		if(Input.GetKey(KeyCode.Escape))
		{
			quit = true;
		}
	}
	
	/// <summary>
	/// Sets quit on every focus change, gained or lost, because focusStatus is not checked.
	/// </summary>
	void OnApplicationFocus(bool focusStatus) {  
		quit = true;
	} 
	
	void OnGUI()
	{
		// Everything is drawn on each GUI event in this order: top bar, tool slots and costs,
		// card, armed-tool highlights, counters and clock, panels as windows, the pause button and
		// menu, and finally the tool buttons. Later calls draw over earlier ones.
		GUI.skin = customSkin;
		style0.fontSize = Screen.height/25;
		style0.normal.textColor = new Color (0.8f, 1.0f, 1.0f, 0.9f);
		style0.fontStyle = FontStyle.Bold;
		style.fontSize = Screen.width/25;
		style.normal.textColor = new Color (1.0f, 0.9f, 0.1f, 0.9f);
		style.fontStyle = FontStyle.Bold;
		style2.fontSize = Screen.height/34;
		style2.normal.textColor = new Color (1.0f, 0.0f, 0.0f, 1.0f);
		style3.fontSize = Screen.height/36;
		style3.normal.textColor = new Color (1.0f, 1.0f, 1.0f, 1.0f);
		
		GUI.DrawTexture(new Rect(0,0,Screen.width/2.4f,Screen.width/10f),ProgressFrame);
		// Fill width scales with kills out of 20 and stays full beyond 20. Example at width 1280:
		// 10 kills give 1280/3.05*10/20, about 209.8 pixels of a 419.7-pixel full bar.
		if(taskJB.killboss < 21)
		{
			GUI.DrawTexture(new Rect(Screen.width/15f,0,Screen.width/3.05f*taskJB.killboss/20,Screen.width/10f),ProgressFill);
		}
		if(taskJB.killboss > 20)
		{
			GUI.DrawTexture(new Rect(Screen.width/15f,0,Screen.width/3.05f,Screen.width/10f),ProgressFill);
		}
		
		GUI.DrawTexture(new Rect(0,0,Screen.width/2.6f,Screen.width/10f),starD);
		GUI.DrawTexture(new Rect(Screen.width/50f,Screen.height/100f,Screen.width/15f,Screen.width/15f),closeButton);
		GUI.DrawTexture(new Rect(Screen.width/5.5f,Screen.height/68f,Screen.width/20f,Screen.width/20f),empty);
		GUI.DrawTexture(new Rect(Screen.width/3.9f,Screen.height/75f,Screen.width/18.5f,Screen.width/18.5f),empty);
		GUI.DrawTexture(new Rect(Screen.width/3f,Screen.height/80f,Screen.width/17f,Screen.width/17f),empty);
		// Milestone markers for 10, 15 and 20 kills are drawn over the empty slots in the bar;
		// these are the same thresholds that give one, two and three stars in DotaskWindow.
		if(taskJB.killboss > 9)
		{
			GUI.DrawTexture(new Rect(Screen.width/5.5f,Screen.height/68f,Screen.width/20f,Screen.width/20f),closeButton);
		}
		if(taskJB.killboss > 14)
		{
			GUI.DrawTexture(new Rect(Screen.width/3.9f,Screen.height/75f,Screen.width/18.5f,Screen.width/18.5f),closeButton);
		}
		if(taskJB.killboss > 19)
		{
			GUI.DrawTexture(new Rect(Screen.width/3f,Screen.height/80f,Screen.width/17f,Screen.width/17f),closeButton);
		}
		// Screen.width/7 is integer division before the float multiply, so at width 1280 it gives
		// 182 and slot k starts at 182*(k+0.1). Slot order is brick, barrier, slow trap,
		// firecracker, thorn fence.
		GUI.DrawTexture(new Rect(Screen.width/7*1.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),keng);
		GUI.DrawTexture(new Rect(Screen.width/7*2.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),keng);
		GUI.DrawTexture(new Rect(Screen.width/7*3.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),keng);
		GUI.DrawTexture(new Rect(Screen.width/7*4.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),keng);
		GUI.DrawTexture(new Rect(Screen.width/7*5.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),keng);

		
		GUI.DrawTexture(new Rect(Screen.width/1.3f,Screen.height/6.3f,Screen.width/5.2f,Screen.width/9f),liveban);
		// A slot shows its enabled art when JB covers the cost. The tests > 29, > 39, > 59, > 9
		// and > 54 mean at least 30, 40, 60, 10 and 55.
		if(taskJB.JB > 29)
		{
			GUI.DrawTexture(new Rect(Screen.width/7*1.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),shikuaiY);
		}
		else
		{
			GUI.DrawTexture(new Rect(Screen.width/7*1.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),shikuaiX);
		}
		if(taskJB.JB > 39)
		{
			GUI.DrawTexture(new Rect(Screen.width/7*2.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),BarrierEnabledIcon);
		}
		else
		{
			GUI.DrawTexture(new Rect(Screen.width/7*2.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),BarrierDisabledIcon);
		}
		if(taskJB.JB >59)
		{
			GUI.DrawTexture(new Rect(Screen.width/7*4.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),FirecrackerEnabledIcon);
		}
		else
		{
			GUI.DrawTexture(new Rect(Screen.width/7*4.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),FirecrackerDisabledIcon);
		}
		if(taskJB.JB > 9)
		{
			GUI.DrawTexture(new Rect(Screen.width/7*3.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),SlowTrapEnabledIcon);
		}
		else
		{
			GUI.DrawTexture(new Rect(Screen.width/7*3.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),SlowTrapDisabledIcon);
		}
		if(taskJB.JB > 54)
		{
			GUI.DrawTexture(new Rect(Screen.width/7*5.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),ThornFenceEnabledIcon);
		}
		else
		{
			GUI.DrawTexture(new Rect(Screen.width/7*5.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),ThornFenceDisabledIcon);
		}
		// cardposX, cardposY, cardX and cardY come from the pulse in Update.
		if(PlacedCardCount > 0)
		{
			GUI.DrawTexture(new Rect(cardposX,cardposY,cardX,cardY),card);
		}
		// While the intro is open, BlinkCounter parity also switches the size and position of the
		// firecracker hint drawn inside taWindow.
		if(tawindow)
		{
			
			// Each panel has its own window ID, so panels open at the same time do not clash.
			GUI.Window (0,new Rect(0,0,Screen.width,Screen.height),taWindow,string.Empty);
			if(Time.time > next)
			{
				next = Time.time+0.2f;
				BlinkCounter+=1f;
			}
			if(BlinkCounter % 2 == 0)
			{
				size = Screen.width/9f;
				posX = Screen.width/5f;
				posY = Screen.height/2.36f;
			}
			if(BlinkCounter % 2 > 0)
			{
				size = Screen.width/9.5f;
				posX = Screen.width/4.9f;
				posY = Screen.height/2.35f;
			}
		}
		// Highlights for armed states, one per flag, drawn over the matching slot; the card
		// highlight uses the enlarged card rect.
		if(szsh)
		{
			GUI.DrawTexture(new Rect(Screen.width/3.25f,Screen.height/8.3f,Screen.width/9.2f,Screen.width/6.2f),PlacedCardHint);
		}
		if(ciwei)
		{
			GUI.DrawTexture(new Rect(Screen.width/7*4.9f,Screen.height-Screen.width/5.8f,Screen.width/5.6f,Screen.width/5.6f),ThornFenceHint);
		}
		if(firecrackerArmed)
		{
			GUI.DrawTexture(new Rect(Screen.width/7f*3.9f,Screen.height-Screen.width/5.8f,Screen.width/5.6f,Screen.width/5.6f),FirecrackerHint);
		}
		if(brickArmed)
		{
			GUI.DrawTexture(new Rect(Screen.width/7f*0.95f,Screen.height-Screen.width/5.8f,Screen.width/5.6f,Screen.width/5.6f),uishikuai);
		}
		if(barrierArmed)
		{
			GUI.DrawTexture(new Rect(Screen.width/7*1.9f,Screen.height-Screen.width/5.8f,Screen.width/5.6f,Screen.width/5.6f),BarrierHint);
		}
		if(jiansu1)
		{
			GUI.DrawTexture(new Rect(Screen.width/7*2.9f,Screen.height-Screen.width/5.8f,Screen.width/5.6f,Screen.width/5.6f),SlowTrapHint);
		}
		
		// Cost labels in slot order, matching the amounts Update deducts on placement.
		GUI.DrawTexture(new Rect(Screen.width/7*1.1f,Screen.height-Screen.height/45f,Screen.width/7*0.9f,Screen.height/45f),Cost30Icon);
		GUI.DrawTexture(new Rect(Screen.width/7*2.1f,Screen.height-Screen.height/45f,Screen.width/7*0.9f,Screen.height/45f),Cost40Icon);
		GUI.DrawTexture(new Rect(Screen.width/7*3.1f,Screen.height-Screen.height/45f,Screen.width/7*0.9f,Screen.height/45f),Cost10Icon);
		GUI.DrawTexture(new Rect(Screen.width/7*4.1f,Screen.height-Screen.height/45f,Screen.width/7*0.9f,Screen.height/45f),Cost60Icon);
		GUI.DrawTexture(new Rect(Screen.width/7*5.1f,Screen.height-Screen.height/45f,Screen.width/7*0.9f,Screen.height/45f),Cost55Icon);
		GUI.Label(new Rect(Screen.width/1.25f,Screen.height/5.8f,120,40),""+taskJB.lives.ToString(),style3);


		GUI.DrawTexture(new Rect(Screen.width/2.2f,5,Screen.width/10f,Screen.width/10f),zhong);
		GUI.Label(new Rect(Screen.width/12f,Screen.height/8.5f,70,70),""+taskJB.JB.ToString(),style3);
		GUI.Label(new Rect(Screen.width/12f,Screen.height/15f,120,40),taskJB.killboss.ToString(),style3);
		
		// The clock text joins four digits: second2 14, second1 9, MillisecondsTens 0 and
		// MillisecondsOnes 5 show as 149:05.
		GUI.Label(new Rect(Screen.width/2.35f,Screen.width/10f,220,40),""+second2.ToString()+second1.ToString()+":"+MillisecondsTens.ToString()+MillisecondsOnes.ToString(),style2);
		
		// Defeat, results, quit and audio panels can be open together and are drawn in this order.
		if(killwindow)
		{
			GUI.Window (1,new Rect(0,0,Screen.width,Screen.height),DokillWindow,string.Empty);
		}
		if(taskwindow)
		{
			GUI.Window (2,new Rect(0,posy2,Screen.width,scaley2),DotaskWindow,string.Empty);
		}
		if(quit)
		{
			GUI.Window (3,new Rect(-5,Screen.height/3.5f,Screen.width+10,Screen.width/1.8f),DoQuitWindow,string.Empty);
		}
		if(audiowindow)
		{
			GUI.Window (4,new Rect(-5,Screen.height/3.5f,Screen.width+10,Screen.width/1.8f),DoAudioWindow,string.Empty);
		}

		// GUI.Button is evaluated first, so a click on the pause area is consumed even when the
		// intro, defeat or results panel blocks the toggle. Closing the menu resets the backdrop
		// height and restores time.
		if(GUI.Button(new Rect(Screen.width-Screen.width/7.2f,0,Screen.width/7.2f,Screen.width/7.2f),string.Empty)&& !tawindow && !killwindow && !taskwindow)
		{
			sound.GetComponent<audio00>().click.Play();
			if(!showwindow)
			{
				showwindow = true;
			}
			else
			{
				showwindow = false;
				beibanh = 0;
				Time.timeScale=1;
			}
		}
		if(!showwindow)
		{
			GUI.DrawTexture(new Rect(Screen.width-Screen.width/7.2f,0,Screen.width/7.2f,Screen.width/7.2f),zanting);
		}
		if(showwindow)
		{
			GUI.DrawTexture(new Rect(Screen.width-Screen.width/7.2f,0,Screen.width/7.2f,beibanh),beiban);
			GUI.DrawTexture(new Rect(Screen.width-Screen.width/7.2f,0,Screen.width/7.2f,Screen.width/7.2f),kaishi);
			// Time is stopped on every draw while the menu is open, which halts the
			// Time.time-based clock in Update.
			Time.timeScale=0;
			// Menu buttons appear only once the growing backdrop reaches them. Example on a
			// 720x1280 screen: the unit is 100, settings shows once beibanh exceeds 250 and the
			// menu button once it exceeds 375, and beibanh grows to 450.
			if(beibanh > Screen.width/7.2f*2.5f)
			{

				// Settings restores time before opening the audio panel, which sets timeScale back
				// to 0 on each of its draws.
				if(GUI.Button(new Rect(Screen.width- Screen.width/7.2f,Screen.width/7.2f *1.25f,Screen.width/7.2f ,Screen.width/7.2f),string.Empty,GUI.skin.GetStyle("shezhi")))
				{
					sound.GetComponent<audio00>().click.Play();
					showwindow = false;
					Time.timeScale = 1;
					audiowindow = true;
				}
			}
			if(beibanh > Screen.width/7.2f*3.75f)
			{
				if(GUI.Button(new Rect(Screen.width- Screen.width/7.2f,Screen.width/7.2f *2.5f,Screen.width/7.2f ,Screen.width/7.2f),string.Empty,GUI.skin.GetStyle("custom")))
				{
					sound.GetComponent<audio00>().click.Play();
					// Leaves for the level select (scene 14) from the pause menu.
					Application.LoadLevel(14);
					showwindow = false;
					Time.timeScale=1;
				}
			}
		}
		if(!showwindow)
		{

			// The card button shares its rect with the enlarged card. Pressing it enters card mode
			// and clears every armed tool; during tutorial step 1 it also advances the tutorial to
			// step 2.
			if(PlacedCardCount>0)
			{
				if(GUI.Button(new Rect(Screen.width/3.25f,Screen.height/8.3f,Screen.width/9.2f,Screen.width/6.2f),string.Empty))
				{
					szsh = true;
					barrierArmed = false;
					firecrackerArmed = false;
					brickArmed = false;
					jiansu1 = false;
					ciwei = false;
					sound.GetComponent<audio00>().dianji.Play();
					if(Help010.help == 1)
					{
						Help010.help = 2;
					}
				}
			}
			// Tool buttons exist only outside tutorial steps 1 and 2 and only while the pause menu
			// is closed. A press with too little JB does nothing.
			if(Help010.help != 1 && Help010.help != 2)
			{
				if(GUI.Button(new Rect(Screen.width/7*2.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),string.Empty))
				{
					if(taskJB.JB > 39)
					{
						barrierArmed = true;
						firecrackerArmed = false;
						brickArmed = false;
						jiansu1 = false;
						ciwei = false;
						szsh = false;
						sound.GetComponent<audio00>().dianji.Play();
					}
				}
				if(GUI.Button(new Rect(Screen.width/7*4.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),string.Empty))
				{
					if(taskJB.JB > 59)
					{
						firecrackerArmed = true;
						barrierArmed = false;
						brickArmed = false;
						jiansu1 = false;
						ciwei = false;
						szsh = false;
						sound.GetComponent<audio00>().dianji.Play();
					}
				}
				if(GUI.Button(new Rect(Screen.width/7*1.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),string.Empty))
				{
					if(taskJB.JB > 29)
					{
						brickArmed = true;
						firecrackerArmed = false;
						barrierArmed = false;
						jiansu1 = false;
						ciwei = false;
						szsh = false;
						sound.GetComponent<audio00>().dianji.Play();
					}
				}
				if(GUI.Button(new Rect(Screen.width/7*3.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),string.Empty))
				{
					if(taskJB.JB > 9)
					{
						jiansu1 = true;
						brickArmed = false;
						firecrackerArmed = false;
						barrierArmed = false;
						ciwei = false;
						szsh = false;
						sound.GetComponent<audio00>().dianji.Play();
					}
				}
				if(GUI.Button(new Rect(Screen.width/7*5.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),string.Empty))
				{
					if(taskJB.JB > 54)
					{
						ciwei = true;
						brickArmed = false;
						firecrackerArmed = false;
						jiansu1 = false;
						barrierArmed = false;
						szsh = false;
						sound.GetComponent<audio00>().dianji.Play();
					}
				}
			}
		}
	}
	/// <summary>
	/// Intro panel showing the new enemy and the level goal. Its ok button clears tawindow and
	/// PauseState.st, which lets the clock and tool input start.
	/// </summary>
	void taWindow(int windowID)
	{
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height/1.12f),tsban);
		GUI.Label(new Rect(Screen.width/3f,Screen.height/5.5f,2000,50),"发现新敌人！",style0);
		GUI.DrawTexture(new Rect(Screen.width/9f,Screen.height/4f,Screen.width/5,Screen.height/6.2f),TutorialPortraitA);
		GUI.DrawTexture(new Rect(Screen.width/8.4f,Screen.height/3.5f,Screen.width/6.2f,Screen.height/10.5f),MoleIcon);
		GUI.Label(new Rect(Screen.width/3.1f,Screen.height/3f,2000,50),"鼹鼠",style);
		GUI.Label(new Rect(Screen.width/3.1f,Screen.height/2.7f,2000,50),"能破坏夹子       和石块       。",style);
		GUI.DrawTexture(new Rect(Screen.width/1.9f,Screen.height/2.75f,Screen.width/13,Screen.width/13),ClampIcon);
		GUI.DrawTexture(new Rect(Screen.width/1.34f,Screen.height/2.75f,Screen.width/13,Screen.width/13),skpo);
		GUI.Label(new Rect(Screen.width/6.3f,Screen.height/2.2f,2000,50),"用　　　 爆竹对付它最有效。",style);
		
		// posX, posY and size come from the pulse in OnGUI.
		GUI.DrawTexture(new Rect(posX,posY,size,size),FirecrackerHint);
		
		GUI.Label(new Rect(Screen.width/7f,Screen.height/1.75f,2000,50),"目标：",style0);
		GUI.DrawTexture(new Rect(Screen.width/8,Screen.height/1.6f,Screen.width/6,Screen.width/6),TutorialPortraitB);
		GUI.DrawTexture(new Rect(Screen.width/6.4f,Screen.height/1.55f,Screen.width/9.5f,Screen.width/9.5f),MoleIcon);
		GUI.Label(new Rect(Screen.width/3.6f,Screen.height/1.5f,2000,50),"消灭10只鼹鼠.",style);


		
		if(GUI.Button(new Rect(Screen.width/2-Screen.width/7.6f,Screen.height/1.285f,Screen.width/3.8f,Screen.height/12f),string.Empty,GUI.skin.GetStyle("ok")))
		{
			sound.GetComponent<audio00>().click.Play();
			tawindow = false;
			PauseState.st = 0;
		}
	}
	/// <summary>
	/// Quit panel. It keeps time frozen and Help012.quit at 1 on every draw. Resume is the only
	/// button that restores timeScale and clears quit; the other two leave through scene loads.
	/// </summary>
	void DoQuitWindow(int windowID)
	{
		Time.timeScale=0;
		Help012.quit = 1;
		if(GUI.Button(new Rect((Screen.width - Screen.width/2f)/2f,Screen.width/4.7f ,Screen.width/2f,Screen.width/7f),string.Empty,GUI.skin.GetStyle("cxks")))
		{
			sound.GetComponent<audio00>().click.Play();
			Help012.quit = 0;
			// Restarts this level (scene 16). Time.timeScale is not reset here.
			Application.LoadLevel(16);
		}
		// Resume: unfreezes time and closes the panel.
		if(GUI.Button(new Rect((Screen.width - Screen.width/1.8f)/2,Screen.width/25f,Screen.width/1.8f,Screen.width/6.2f),string.Empty,GUI.skin.GetStyle("fhyx")))
		{
			sound.GetComponent<audio00>().click.Play();
			Time.timeScale=1;
			Help012.quit = 0;
			quit = false;
		}
		// Loads scene 14 without restoring Time.timeScale, unlike the resume button.
		if(GUI.Button(new Rect((Screen.width - Screen.width/2.2f)/2,Screen.width/2.7f,Screen.width/2.2f,Screen.width/7.4f),string.Empty,GUI.skin.GetStyle("quit")))
		{
			sound.GetComponent<audio00>().click.Play();
			Application.LoadLevel(14);
			Help012.quit = 0;
		}
	}
	/// <summary>
	/// Audio panel with toggles for the static audio00.EffectVolume and MusicVolume. Each button
	/// swaps 1 and 0; any other value draws no icon and a press leaves it unchanged.
	/// </summary>
	void DoAudioWindow(int windowID)
	{
		
		Time.timeScale=0;
		Help009.window = 1;
		GUI.DrawTexture(new Rect((Screen.width - Screen.width/1.5f)/2,Screen.width/30,Screen.width/1.5f,Screen.width/2f),shezhiban);
		if(audio00.EffectVolume == 1)
		{
			GUI.DrawTexture(new Rect((Screen.width-Screen.width/5.5f)/2,Screen.width/4.4f,Screen.width/5f,Screen.width/10f),audioON);
		}
		if(audio00.EffectVolume == 0 )
		{
			GUI.DrawTexture(new Rect((Screen.width-Screen.width/5.5f)/2,Screen.width/4.4f,Screen.width/5f,Screen.width/10f),audioOFF);
		}
		if(audio00.MusicVolume == 1)
		{
			GUI.DrawTexture(new Rect((Screen.width-Screen.width/5.5f)/2,Screen.width/3f,Screen.width/5f,Screen.width/10f),audioON);
		}
		if(audio00.MusicVolume == 0 )
		{
			GUI.DrawTexture(new Rect((Screen.width-Screen.width/5.5f)/2,Screen.width/3f,Screen.width/5f,Screen.width/10f),audioOFF);
		}
		// The toggle buttons sit on the same rects as the icons drawn above.
		if(GUI.Button(new Rect((Screen.width-Screen.width/5.5f)/2,Screen.width/4.4f,Screen.width/5f,Screen.width/10f),string.Empty))
		{
			sound.GetComponent<audio00>().click.Play();
			if(audio00.EffectVolume == 1)
			{
				audio00.EffectVolume = 0;
			}
			else if(audio00.EffectVolume == 0)
			{
				audio00.EffectVolume = 1;
			}
		}		
		if(GUI.Button(new Rect((Screen.width-Screen.width/5.5f)/2,Screen.width/3f,Screen.width/5f,Screen.width/10f),string.Empty))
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
		
		// Closing restores time and clears Help009.window; it does not reopen the pause menu.
		if(GUI.Button(new Rect(Screen.width/1.45f,Screen.width/2-Screen.width/8,Screen.width/8,Screen.width/8),close))
		{
			sound.GetComponent<audio00>().click.Play();
			audiowindow = false;
			Time.timeScale=1;
			Help009.window = 0;
			
		}
	}
	/// <summary>
	/// Results panel content. star is computed from killboss while drawing, so the progress save at
	/// the top sees the value from the previous draw. In this class star is set only here, so on
	/// the first draw after Start it is still 0.
	/// </summary>
	void DotaskWindow(int windowID)
	{
		// Any star unlocks progress flag x13 in PlayerPrefs; the value is written on every draw
		// while star > 0.
		if(star > 0)
		{
			custom.Progress13 = 1;
			PlayerPrefs.SetInt("x13",custom.Progress13);
		}
		float cx = Screen.width;
		float cy = Screen.height;
		if(star > 0)
		{
			GUI.DrawTexture(new Rect(cx/5,0,cx/1.7f,cy/3.5f),task1);
		}
		if(star < 1)
		{
			GUI.DrawTexture(new Rect(cx/5,0,cx/1.7f,cy/3.5f),task0);
		}
		GUI.DrawTexture(new Rect(cx/11*3.8f,cy/4.6f,cx/12,cx/12),empty);
		GUI.DrawTexture(new Rect(cx/11*5.0f,cy/4.6f,cx/12,cx/12),empty);
		GUI.DrawTexture(new Rect(cx/11*6.1f,cy/4.6f,cx/12,cx/12),empty);
		// More than 9 kills gives 1 star, more than 14 gives 2 and more than 19 gives 3. Each
		// later test overwrites star, so the highest threshold passed wins. Example: 16 kills draw
		// two stars and leave star at 2.
		if(taskJB.killboss > 9)
		{
			GUI.DrawTexture(new Rect(cx/11*3.8f,start1y,cx/12,cx/12),closeButton);
			star = 1;
		}
		if(taskJB.killboss > 14)
		{
			star = 2;
			GUI.DrawTexture(new Rect(cx/11*5.0f,start2y,cx/12,cx/12),closeButton);
			// Landing sound for star two once it reaches height/4.5; star one's sound is played
			// from Update.
			if(start2y < Screen.height /4.5f || start2y == Screen.height /4.5f)
			{
				if(start2 == 0)
				{	
					sound.GetComponent<audio00>().start.Play();
					start2 = 1;
				}
			}
		}
		if(taskJB.killboss > 19)
		{
			star = 3;
			GUI.DrawTexture(new Rect(cx/11*6.1f,start3y,cx/12,cx/12),closeButton);
			if(start3y < Screen.height /4.5f || start3y == Screen.height /4.5f)
			{
				if(start3 == 0)
				{	
					sound.GetComponent<audio00>().start.Play();
					start3 = 1;
				}
			}
		}
		// BlinkCounter parity also pulses the Next button's size and position.
		if(BlinkCounter % 2 == 0)
		{
			nextsize = Screen.width/7f;
			NextButtonX = cx/11*7.9f;
			nextposy = cy/3.2f;
		}
		if(BlinkCounter % 2 > 0)
		{
			nextsize = Screen.width/6.5f;
			NextButtonX = cx/11*7.86f;
			nextposy = cy/3.25f;
		}
		// Replay, menu and next buttons wait until the last earned star has landed, or show at
		// once when no star was earned. The Next button, which loads scene 17, appears only with
		// at least one star.
		if(star < 1 || star == 1 && start1y < Screen.height /4.4f || star == 2 && start2y < Screen.height /4.4f || star == 3 && start3y < Screen.height /4.4f)
		{
			if(GUI.Button(new Rect(cx/11*1.6f,cy/3.2f,Screen.width/7f,Screen.width/7f),string.Empty,GUI.skin.GetStyle("replay")))
			{
				sound.GetComponent<audio00>().click.Play();
				taskwindow = false;
				Application.LoadLevel(16);
			}
			
			if(GUI.Button(new Rect(cx/11*4.75f,cy/3.2f,Screen.width/7f,Screen.width/7f),string.Empty,GUI.skin.GetStyle("custom")))
			{
				sound.GetComponent<audio00>().click.Play();
				taskwindow = false;
				Application.LoadLevel(14);
			}
			if(star > 0)
			{
				if(GUI.Button(new Rect(NextButtonX,nextposy,nextsize,nextsize),string.Empty,GUI.skin.GetStyle("next")))
				{
					sound.GetComponent<audio00>().click.Play();
					taskwindow = false;
					Application.LoadLevel(17);
				}
			}
		}
		// Saves star under s12 whenever it beats custom02.Stars12. That value is not updated here,
		// so the write repeats on each draw while the condition holds.
		if(star > custom02.Stars12)
		{
			PlayerPrefs.SetInt("s12",star);
		}
	}
	/// <summary>
	/// Defeat panel. It is shown over a frozen game (timeScale 0) and offers a replay of scene 16
	/// or a return to the menu scene 14.
	/// </summary>
	void DokillWindow(int windowID)
	{
		// Full-screen dark backdrop with the defeat art on top. Neither button restores
		// Time.timeScale before loading its scene.
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),heiban);
		GUI.DrawTexture(new Rect(0,Screen.height/3f,Screen.width,Screen.height/4f),killwin);
		if(GUI.Button(new Rect(Screen.width/9f,Screen.height/1.8f,Screen.width/7f,Screen.width/7f),string.Empty,GUI.skin.GetStyle("replay")))
		{
			sound.GetComponent<audio00>().click.Play();
			killwindow = false;
			Application.LoadLevel(16);
		}
		if(GUI.Button(new Rect(Screen.width/1.25f,Screen.height/1.8f,Screen.width/7f,Screen.width/7f),string.Empty,GUI.skin.GetStyle("custom")))
		{
			sound.GetComponent<audio00>().click.Play();
			killwindow = false;
			Application.LoadLevel(14);
		}
	}
}
