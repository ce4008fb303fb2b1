/*
 * Runs one timed level screen. Start resets the timer and shared static counters. Update runs a
 * 150-second countdown, plays sounds as taskJB.killboss passes 10, 15 and 20, and spawns the
 * selected prefab on the slot a mouse ray hits. OnGUI draws the HUD and the bottom item bar
 * through the legacy IMGUI API, and its buttons set the selection flags that Update consumes on
 * the next press. The briefing, pause, audio, quit, fail and result windows stop play by setting
 * tawindow/taskwindow, PauseState.st or Time.timeScale. The result window turns taskJB.killboss
 * into stars and writes them to PlayerPrefs.
 */
using UnityEngine;

public class UIxinshou013 : MonoBehaviour {
	
	public Firecracker PearlPrefab;
	public shikuai01 StoneBlockPrefab;
	public EyeEnemy FireGoosePrefab;
	public jiansu1 ClipPrefab;
	public Crawler ThornPrefab;
	public PlacedCard SpiderPrefab;
	/// <summary>
	/// Seconds between countdown ticks; each tick takes one from TimerSubsecondDigit, so ten ticks
	/// make one step of second1.
	/// </summary>
	float timeRate = 0.1f;
	GUIStyle style0 = new GUIStyle();
	GUIStyle style = new GUIStyle();
	GUIStyle style2 = new GUIStyle();
	GUIStyle style3 = new GUIStyle();
	public Texture closeButton;
	public Texture killwin;
	public Texture task1;
	public Texture task0;
	public Texture empty;
	public Texture SelectedPearlIcon;
	public Texture uishikuai;
	public Texture SelectedClipIcon;
	public Texture SelectedFireGooseIcon;
	public Texture SelectedThornIcon;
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
	public Texture FireGooseEnabled;
	public Texture FireGooseDisabled;
	public Texture ClipEnabled;
	public Texture ClipDisabled;
	public Texture PearlEnabled;
	public Texture PearlDisabled;
	public Texture keng;
	public Texture ProgressBarBackground;
	public Texture ProgressBarFill;
	public Texture starD;
	public Texture ThornEnabled;
	public Texture ThornDisabled;
	public Texture card;
	public Texture SelectedSpiderIcon;
	public Texture close;
	public Texture CostLabel40;
	public Texture CostLabel30;
	public Texture CostLabel10;
	public Texture CostLabel60;
	public Texture CostLabel55;
	public Texture NewEnemyImage;
	public Texture GoalImage;
	public Texture tsban;
	public Texture uizz;
	public Texture zhuwang;
	/// <summary>
	/// The four timer digits are public static, so they can be read or changed from outside this
	/// instance; Start sets them on every load.
	/// </summary>
	public static int TimerSubsecondDigit;
	public static int TimerSubsecondTensDigit;
	public static int second1;
	public static int second2;
	float nexttime;
	/// <summary>
	/// st1, st2 and st3 are once-only latches, so each killboss milestone sound plays a single time
	/// although Update checks every frame.
	/// </summary>
	float st1;
	float st2;
	float st3;
	public GUISkin customSkin;
	bool tawindow;
	bool taskwindow;
	bool showwindow;
	bool killwindow;
	/// <summary>
	/// Selection flags written by the bottom bar buttons in OnGUI and cleared by Update once the
	/// object is placed; each buy button clears the others.
	/// </summary>
	public bool PearlSelected;
	public bool StoneBlockSelected;
	public bool FireGooseSelected;
	public bool jiansu1;
	bool quit;
	bool audiowindow;
	bool ciwei;
	/// <summary>
	/// True while the spider card is selected; Update then places SpiderPrefab instead of a bought
	/// item.
	/// </summary>
	bool szsh;
	public float size;
	public float posX;
	public float posY;
	public float posy2;
	public float scaley2;
	/// <summary>
	/// Y positions of the three result stars; they start low and slide up in Update while
	/// taskwindow is open.
	/// </summary>
	public float start1y;
	public float start2y;
	public float start3y;
	public float caty;
	/// <summary>
	/// Star count of the result window, from 0 to 3, set in DotaskWindow from taskJB.killboss.
	/// </summary>
	public static int star;
	/// <summary>
	/// Current height of the pause menu backing; it grows by 50 per frame in Update and unlocks the
	/// menu buttons as it passes set heights.
	/// </summary>
	public float beibanh;
	/// <summary>
	/// Latches that keep each star's landing sound from repeating.
	/// </summary>
	float start1;
	float start2;
	float start3;
	/// <summary>
	/// Counter for the two-frame pulse animations; its parity picks the larger or smaller size.
	/// Several places advance it, each gated by next.
	/// </summary>
	public float AnimationTick;
	public float next;
	public float nextsize;
	public float NextButtonX;
	public float nextposy;
	float cardX;
	float cardY;
	float cardposX;
	float cardposY;
	/// <summary>
	/// Static count of spider cards; the card is drawn and clickable only while it is above zero,
	/// and each placement takes one away.
	/// </summary>
	public static int SpiderCount=0;
	GameObject sound;

	/// <summary>
	/// Resets per-level state before the first frame; the slide start values put the result stars
	/// and task panel at their starting points.
	/// </summary>
	void Start () {
		sound = GameObject.Find("sound");
	 	// Looks up the object named "sound" once; every later sound call goes through this
	 	// reference.
	 	sound.GetComponent<audio00>().beijing.Play();
		posy2 = (float)Screen.height/2.5f;
		scaley2 = 0;
		start1y = Screen.height/1.2f;
		start2y = Screen.height/1.2f;
		start3y = Screen.height/1.2f;
		caty = Screen.height/1.5f;
		star = 0;
		// Adds 400 to the carried-over taskJB.JB instead of setting it; item costs are paid from
		// this value.
		taskJB.JB = taskJB.JB+400;
		shuamt.amount = 0;
		SpiderCount = 0;
		// Level 10's card steps 1 and 2 shut the item bar; a level 10 left part way must not carry here.
		Help010.help = 0;
		TimerSubsecondDigit = 0;
		TimerSubsecondTensDigit = 0;
		second1 = 0;
		// The countdown starts at 15,0,0. Ticks of 0.1 s run 15 x 100 = 1500 times until all three
		// digits reach 0, which takes 150 s.
		second2 = 15;
		// The quit, audio and pause windows set timeScale to 0 before loading a level, so it must
		// be set back to 1 here.
		Time.timeScale = 1;
		// Opens the briefing window. The countdown waits until its OK button clears this flag.
		tawindow = true;
	}
		

	/// <summary>
	/// Per-frame logic covers the card pulse, milestone sounds, the countdown, the end and fail
	/// checks, the result window slide-in, and placing whatever is selected.
	/// </summary>
	void Update () {
		if(SpiderCount>0)
		{
			// Advances the pulse every 0.2 s. The check at the next block then moves next on by
			// 0.25 s, so the two steps share one timer.
			if (Time.time>next ){next = Time.time+0.2f;AnimationTick += 1;}
			if(!szsh)
			{
				if(AnimationTick%2==0)
				{
					cardX = (float)Screen.width/10;
					cardY = (float)Screen.width/7;
					cardposX = (float)Screen.width/3.2f;
					cardposY = (float)Screen.height/8f;
				}
				
				if(AnimationTick%2>0)
				{cardX = (float)Screen.width/9.2f;
					cardY = (float)Screen.width/6.2f;
					cardposX = (float)Screen.width/3.25f;
					cardposY = (float)Screen.height/8.3f;}
			}
			// While the card is selected it stops pulsing and stays at the small size.
			if(szsh)
			{
				cardX = (float)Screen.width/10;
				cardY = (float)Screen.width/7;
				cardposX = (float)Screen.width/3.2f;
				cardposY = (float)Screen.height/8f;
			}
		}
		

		if(taskJB.killboss==10 && st1==0)
		{sound.GetComponent<audio00>().start.Play();
		st1 = 1;}
		if(taskJB.killboss==15 && st2==0)
		{sound.GetComponent<audio00>().start.Play();
		st2 = 1;}
		if(taskJB.killboss==20 && st3==0)
		{sound.GetComponent<audio00>().start.Play();		
		st3 = 1;}

		// The milestone checks use ==, so a kill count that skips from 9 to 11 never plays the
		// first sound.
		if (Time.time>next ){next = Time.time+0.25f;AnimationTick += 1;}
		if(showwindow == true && beibanh<(float)Screen.height/3){beibanh = beibanh+50;}

		// The countdown runs only with no briefing and no result window and while PauseState.st is
		// 0. Time.time does not advance when timeScale is 0, so pausing also freezes it.
		if(tawindow==false && taskwindow==false && PauseState.st==0)
		{
			if (Time.time > nexttime)
			{
				nexttime = Time.time + timeRate;
				TimerSubsecondDigit += -1;
			}
			// Borrow chain. From 15,0,0 the first tick gives -1, which wraps to 9 and drops
			// second1 to -1, which wraps to 9 and drops second2, giving 14,9,9.
			if(TimerSubsecondDigit<0)
			{
				TimerSubsecondDigit=9;
				second1 += -1;
			}
			if(second1<0)
			{
				second1=9;
				second2 += -1;
			}
		}

		// The && terms bind first: the level ends when all three digits are 0, or at once when
		// taskJB.killboss equals 22. Setting taskwindow also stops the countdown above.
		if(second2<1 && second1<1 && TimerSubsecondDigit<1 || taskJB.killboss == 22)
		{
			taskwindow = true;
			PauseState.st = 1;
			if (Time.time>next )
			{next = Time.time+0.2f;AnimationTick += 1;}
		}
		// When lives run out, the fail window opens and timeScale 0 freezes scaled time; Update
		// and OnGUI keep running.
		if(taskJB.lives<1)
		{killwindow = true;Time.timeScale = 0;}

		// Slide-in of the result panel. Each frame it moves up 20 and grows by 40 until it reaches
		// height/4 and height/2.4.
		if(taskwindow==true)
		{
			if(posy2>(float)Screen.height/4.0f){posy2 = posy2-20;}
			if(scaley2<(float)Screen.height/2.4f){scaley2 = scaley2+40;}
			// The stars move in a chain: star 2 starts only once star 1 is above height/4.4, and
			// star 3 after star 2. On a 1000-pixel height, star 1 starts at 833.3 and steps 22.7
			// to about 219.7 after 27 frames.
			if(start1y>(float)Screen.height/4.5f)
			{start1y = start1y-(float)Screen.height/44;}
			if(start2y>(float)Screen.height/4.5f && start1y<(float)Screen.height/4.4f)
			{start2y = start2y-(float)Screen.height/44;}
			if(start3y>(float)Screen.height/4.5f && start2y<(float)Screen.height/4.4f)
			{start3y = start3y-(float)Screen.height/44;}
			// The landing sounds play once star 1 is at or above height/4.4, whether or not any
			// star was earned.
			if(start1y<(float)Screen.height/4.4f || start1y==(float)Screen.height/4.4f)
			{ if(start1==0)
				{sound.GetComponent<audio00>().start.Play();sound.GetComponent<audio00>().guoguan.Play();start1 = 1;}}
		}

		// Spider placement checks the open windows but not the help step, so the card can still be
		// placed during help steps 1 and 2.
		if(showwindow==false && tawindow==false && quit==false && audiowindow==false && szsh==true)
		{
			if(Input.GetMouseButton(0))
				{
				// Turns the mouse into a world point on z 0 through the Camera on this GameObject.
				// The ray then goes 2 units along +z, so only colliders in that band are hit.
				Vector3 v = camera.ScreenToWorldPoint(Input.mousePosition);
				v.z = 0 ;
				RaycastHit hit;
				if(Physics.Raycast(v,Vector3.forward, out hit,2))
				{
				PlacedCard clone;
				clone = Instantiate(SpiderPrefab) as PlacedCard;
				// GetMouseButton is true while the button is held. Clearing szsh in the same frame
				// stops one press from placing several spiders.
				clone.transform.position = new Vector3(hit.transform.position.x,hit.transform.position.y,-3);
					SpiderCount=SpiderCount-1;
					szsh = false;
					// Placing the spider also sets PauseState.st to 0, which can restart the
					// countdown gate above.
					PauseState.st = 0;
				}
				}
		}

		// Bought defenders can be placed only when no menu, window or briefing is open and the help step
		// is neither 1 nor 2. This mirrors the gate on the buy buttons further down.
		if(showwindow==false && tawindow==false && quit==false && audiowindow==false && Help010.help !=1 && Help010.help !=2)
		{
		if(ciwei==true)
		{
			if(Input.GetMouseButton(0))
			{
				Vector3 v = camera.ScreenToWorldPoint(Input.mousePosition);
				v.z = 0 ;
				RaycastHit hit;
				// Each branch below is the same: it spawns the prefab at the hit slot, moves the
				// hit object deeper along z, takes its cost from taskJB.JB, and clears its flag.
				if(Physics.Raycast(v,Vector3.forward, out hit,2))
				{
					Crawler clone;
					clone = Instantiate(ThornPrefab) as Crawler;
					clone.transform.position = hit.transform.position;
					// Moving the hit object to z 15 puts it beyond the 2-unit ray from z 0, so the
					// slot cannot be hit again for another item.
					hit.transform.position = new Vector3(clone.transform.position.x,clone.transform.position.y,15);
					ciwei = false;
					// Costs match the bar's button tests: 55 here passes JB>54, so a JB of 55 can
					// buy this and is left at 0.
					taskJB.JB = taskJB.JB-55;
				}
			}
		}
		if(PearlSelected==true)
		{
			if(Input.GetMouseButton(0))
			{
				Vector3 v = camera.ScreenToWorldPoint(Input.mousePosition);
				v.z = 0 ;
				RaycastHit hit;
				if(Physics.Raycast(v,Vector3.forward, out hit,2))
				{
					Firecracker clone;
					clone = Instantiate(PearlPrefab) as Firecracker;
					clone.transform.position = hit.transform.position;
					hit.transform.position = new Vector3(clone.transform.position.x,clone.transform.position.y,10);				
					taskJB.JB = taskJB.JB-60;
					PearlSelected = false;
				}
			}
		}

		if(StoneBlockSelected==true)
		{
			if(Input.GetMouseButton(0))
			{
				Vector3 v = camera.ScreenToWorldPoint(Input.mousePosition);
				v.z = 0 ;
				RaycastHit hit;
				if(Physics.Raycast(v,Vector3.forward, out hit,2))
				{
					shikuai01 clone;
					clone = Instantiate(StoneBlockPrefab) as shikuai01;
					// The stone block is placed at z -5, in front of the slot, and the slot is
					// moved back to z 10.
					clone.transform.position = new Vector3(hit.transform.position.x,hit.transform.position.y,-5); 
					hit.transform.position = new Vector3(clone.transform.position.x,clone.transform.position.y,10);
					StoneBlockSelected = false;
					taskJB.JB = taskJB.JB-30;
					sound.GetComponent<audio00>().WoodBlockSound.Play();
				}
			}
		}
		if(FireGooseSelected==true)
		{
			if(Input.GetMouseButton(0))
			{
				Vector3 v = camera.ScreenToWorldPoint(Input.mousePosition);
				v.z = 0 ;
				RaycastHit hit;
				if(Physics.Raycast(v,Vector3.forward, out hit,2))
				{
					EyeEnemy clone;
					clone = Instantiate(FireGoosePrefab) as EyeEnemy;
					clone.transform.position = new Vector3(hit.transform.position.x,hit.transform.position.y,-3); 
					hit.transform.position = new Vector3(clone.transform.position.x,clone.transform.position.y,10);
					FireGooseSelected = false;
					taskJB.JB = taskJB.JB-40;
				}
			}
		}
		if(jiansu1==true)
		{
			if(Input.GetMouseButton(0))
			{
				Vector3 v = camera.ScreenToWorldPoint(Input.mousePosition);
				v.z = 0 ;
				RaycastHit hit;
				if(Physics.Raycast(v,Vector3.forward, out hit,2))
				{
					jiansu1 clone;
					clone = Instantiate(ClipPrefab) as jiansu1;
					clone.transform.position = hit.transform.position;
					hit.transform.position = new Vector3(clone.transform.position.x,clone.transform.position.y,15);
					jiansu1 = false;
					taskJB.JB = taskJB.JB-10;
					sound.GetComponent<audio00>().WaterSound.Play();
				}
			}
		}
		}

		// Escape and any focus change, gained or lost, open the quit window. It sets timeScale to
		// 0 while shown.
		if(Input.GetKey (KeyCode.Escape))
		{
			quit = true;
		}
	}

	void OnApplicationFocus(bool focusStatus) {
		quit = true;
	}	

	/// <summary>
	/// IMGUI pass, run several times per frame. Styles are rebuilt from the screen size on every
	/// call, so they follow resolution changes.
	/// </summary>
	void OnGUI()			
	{					
		GUI.skin = customSkin;
		style0.fontSize = Screen.height/25;
		style0.normal.textColor = new Color(0.8f, 1, 1f, 0.9f);
		style0.fontStyle = FontStyle.Bold;
		style.fontSize = Screen.width/25;
		style.normal.textColor = new Color(1, 0.9f, 0.1f, 0.9f);
		style.fontStyle = FontStyle.Bold;
		style2.fontSize = Screen.height/34;
		style2.normal.textColor = new Color(1, 0f, 0f, 1f);
		style3.fontSize = Screen.height/36;
		style3.normal.textColor = new Color(1, 1f, 1f, 1);
		// The background, the fill and the starD overlay are drawn in that order, so starD sits on
		// top.
		GUI.DrawTexture(new Rect(0,0,Screen.width/2.4f,Screen.width/10f),ProgressBarBackground);
		if(taskJB.killboss<21)
		{
			// Fill width grows in proportion to taskJB.killboss up to 20. At 10 it is half of
			// width/3.05, and the branch below caps it at full above 20.
			GUI.DrawTexture(new Rect(Screen.width/15f,0,Screen.width/3.05f*taskJB.killboss/20,Screen.width/10f),ProgressBarFill);
		}
		if(taskJB.killboss>20)
		{
			GUI.DrawTexture(new Rect(Screen.width/15f,0,Screen.width/3.05f,Screen.width/10f),ProgressBarFill);
		}
		GUI.DrawTexture(new Rect(0,0,Screen.width/2.6f,Screen.width/10f),starD);
		
		
		
		GUI.DrawTexture(new Rect(Screen.width/50f,Screen.height/100f,Screen.width/15f,Screen.width/15f), closeButton);
		GUI.DrawTexture(new Rect(Screen.width/5.5f,Screen.height/68f,Screen.width/20f,Screen.width/20f), empty);
		GUI.DrawTexture(new Rect(Screen.width/3.9f,Screen.height/75f,Screen.width/18.5f,Screen.width/18.5f), empty);
		GUI.DrawTexture(new Rect(Screen.width/3f,Screen.height/80f,Screen.width/17f,Screen.width/17f), empty);
			// The markers switch on at the same thresholds that DotaskWindow uses for stars 1, 2
			// and 3: over 9, 14 and 19.
			if(taskJB.killboss>9)
			{GUI.DrawTexture(new Rect(Screen.width/5.5f,Screen.height/68f,Screen.width/20f,Screen.width/20f), closeButton);}
				if(taskJB.killboss>14)
				{GUI.DrawTexture(new Rect(Screen.width/3.9f,Screen.height/75f,Screen.width/18.5f,Screen.width/18.5f), closeButton);}
				if(taskJB.killboss>19)
				{GUI.DrawTexture(new Rect(Screen.width/3f,Screen.height/80f,Screen.width/17f,Screen.width/17f), closeButton);}

		// Five slots, each width/7 x 0.9 wide, start at width/7 x 1.1, 2.1, up to 5.1. The same
		// rectangles serve as the item buttons below.
		GUI.DrawTexture(new Rect(Screen.width/7*1.1f, Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f), keng);
		GUI.DrawTexture(new Rect(Screen.width/7*2.1f, Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f), keng);
		GUI.DrawTexture(new Rect(Screen.width/7*3.1f, Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f), keng);
		GUI.DrawTexture(new Rect(Screen.width/7*4.1f, Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f), keng);
		GUI.DrawTexture(new Rect(Screen.width/7*5.1f, Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f), keng);


		GUI.DrawTexture(new Rect(Screen.width/1.3f, Screen.height/6.3f, Screen.width/5.2f, Screen.width/9f),liveban);

		// Each slot shows its enabled texture when taskJB.JB is at least the item's cost: 30, 40,
		// 60, 10 and 55.
		if(taskJB.JB>29)
		{
			GUI.DrawTexture(new Rect(Screen.width/7*1.1f, Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f), shikuaiY);
		}
		else
		{
			GUI.DrawTexture(new Rect(Screen.width/7*1.1f, Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f), shikuaiX);
		}
		
		if(taskJB.JB>39)
		{
			GUI.DrawTexture(new Rect(Screen.width/7*2.1f, Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f), FireGooseEnabled);
		}
		else
		{
			GUI.DrawTexture(new Rect(Screen.width/7*2.1f, Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f), FireGooseDisabled);
		}

		if(taskJB.JB>59)
		{
			GUI.DrawTexture(new Rect(Screen.width/7*4.1f, Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f), PearlEnabled);
		}
		else
		{
			GUI.DrawTexture(new Rect(Screen.width/7*4.1f, Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f), PearlDisabled);
		}

		if(taskJB.JB>9)
		{
			GUI.DrawTexture(new Rect(Screen.width/7*3.1f, Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f), ClipEnabled);
		}
		else
		{
			GUI.DrawTexture(new Rect(Screen.width/7*3.1f, Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f), ClipDisabled);
		}

		if(taskJB.JB>54)
		{
			GUI.DrawTexture(new Rect(Screen.width/7*5.1f, Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f), ThornEnabled);
		}
		else
		{
			GUI.DrawTexture(new Rect(Screen.width/7*5.1f, Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f), ThornDisabled);
		}

		// Uses the size and place that Update sets, so the card pulses between two sizes.
		if(SpiderCount>0)
		{
		GUI.DrawTexture(new Rect(cardposX, cardposY, cardX, cardY),card);
		}


		// The briefing covers the screen. Its pulse values feed the icon that taWindow draws at
		// posX, posY and size.
		if(tawindow==true){
			GUI.Window(0, new Rect(0,0,Screen.width,Screen.height),taWindow,"");
			if (Time.time>next ){next = Time.time+0.2f;AnimationTick += 1;}
			if(AnimationTick%2==0)
			{
			size = (float)Screen.width/9;
			posX = (float)Screen.width/5;
			posY = (float)Screen.height/2.36f;}
			if(AnimationTick%2>0)
			{
			size = (float)Screen.width/9.5f;
			posX = (float)Screen.width/4.9f;
			posY = (float)Screen.height/2.35f;}
		}

		{
		if(szsh==true)
		{
			GUI.DrawTexture(new Rect(Screen.width/3.25f,Screen.height/8.3f,Screen.width/9.2f,Screen.width/6.2f),SelectedSpiderIcon);	
		}

		if(ciwei==true)
			{
				GUI.DrawTexture(new Rect(Screen.width/7*4.9f,Screen.height-Screen.width/5.8f,Screen.width/5.6f,Screen.width/5.6f),SelectedThornIcon);	
			}
		if(PearlSelected==true)
			{
				GUI.DrawTexture(new Rect(Screen.width/7f*3.9f,Screen.height-Screen.width/5.8f,Screen.width/5.6f,Screen.width/5.6f),SelectedPearlIcon);	
			}
		if(StoneBlockSelected==true)
			{
				GUI.DrawTexture(new Rect(Screen.width/7f*0.95f,Screen.height-Screen.width/5.8f,Screen.width/5.6f,Screen.width/5.6f),uishikuai);	
			}
		if(FireGooseSelected==true)
			{
				GUI.DrawTexture(new Rect(Screen.width/7*1.9f,Screen.height-Screen.width/5.8f,Screen.width/5.6f,Screen.width/5.6f),SelectedFireGooseIcon);	
			}
		if(jiansu1==true)
			{	
				GUI.DrawTexture(new Rect(Screen.width/7*2.9f,Screen.height-Screen.width/5.8f,Screen.width/5.6f,Screen.width/5.6f),SelectedClipIcon);
			}
		
		GUI.DrawTexture(new Rect(Screen.width/7*1.1f,Screen.height-Screen.height/45f,Screen.width/7*0.9f,Screen.height/45f),CostLabel30);
		GUI.DrawTexture(new Rect(Screen.width/7*2.1f,Screen.height-Screen.height/45f,Screen.width/7*0.9f,Screen.height/45f),CostLabel40);
		GUI.DrawTexture(new Rect(Screen.width/7*3.1f,Screen.height-Screen.height/45f,Screen.width/7*0.9f,Screen.height/45f),CostLabel10);
		GUI.DrawTexture(new Rect(Screen.width/7*4.1f,Screen.height-Screen.height/45f,Screen.width/7*0.9f,Screen.height/45f),CostLabel60);
		GUI.DrawTexture(new Rect(Screen.width/7*5.1f,Screen.height-Screen.height/45f,Screen.width/7*0.9f,Screen.height/45f),CostLabel55);

		GUI.Label(new Rect(Screen.width/1.25f,Screen.height/5.8f,120, 40),""+taskJB.lives.ToString(),style3);
		GUI.DrawTexture(new Rect(Screen.width/2.2f, 5, Screen.width/10f, Screen.width/10f),	zhong);			
		GUI.Label(new Rect(Screen.width/12f,Screen.height/8.5f,70,70),""+taskJB.JB.ToString(),style3);
		GUI.Label(new Rect(Screen.width/12f,Screen.height/15f,120,40),taskJB.killboss.ToString(),style3);
		// Shows the digits side by side as second2, second1, then TimerSubsecondTensDigit and
		// TimerSubsecondDigit.
		GUI.Label(new Rect(Screen.width/2.35f, Screen.width/10f,220, 40),""+second2.ToString()+second1.ToString()+":"+TimerSubsecondTensDigit.ToString()+TimerSubsecondDigit.ToString(), style2);
		
		// Each window here has its own ID, so windows open at the same time do not clash.
		if (killwindow == true){
			GUI.Window(1, new Rect(0,0,Screen.width,Screen.height),DokillWindow,"");
		}
		if(taskwindow == true)
		{ 
			GUI.Window(2, new Rect(0,posy2,Screen.width,scaley2),DotaskWindow,""); 
		}
		}
		
		if(quit == true){
			GUI.Window(3, new Rect(-5,Screen.height/3.5f,Screen.width+10,Screen.width/1.8f),DoQuitWindow,"");
		}
		
			if(audiowindow == true){
			GUI.Window(4, new Rect(-5,Screen.height/3.5f,Screen.width+10,Screen.width/1.8f),DoAudioWindow,"");
		}
		
		// GUI.Button is called first, so the pause button is always drawn and takes clicks. The
		// rest of the test ignores clicks while the briefing, fail or result window is open.
		if (GUI.Button(new Rect(Screen.width-Screen.width/7.2f,0,Screen.width/7.2f,Screen.width/7.2f),"")  && tawindow==false && killwindow==false && taskwindow==false){sound.GetComponent<audio00>().click.Play();
			if(showwindow == false)
			{
				showwindow = true;
			}
			else
			{
				showwindow = false;
				beibanh = 0;
				Time.timeScale = 1;
			}
			}
		
		if(showwindow == false)
		{
			GUI.DrawTexture(new Rect(Screen.width-Screen.width/7.2f,0,Screen.width/7.2f,Screen.width/7.2f), zanting);
		}
					
		if(showwindow == true)	
		{	
			GUI.DrawTexture(new Rect(Screen.width-Screen.width/7.2f,0,Screen.width/7.2f,beibanh), beiban);
			GUI.DrawTexture(new Rect(Screen.width-Screen.width/7.2f,0,Screen.width/7.2f,Screen.width/7.2f), kaishi);
			// While the pause menu is open, timeScale is forced to 0 on every GUI call, and
			// closing it puts it back to 1.
			Time.timeScale = 0;
			// The settings and exit buttons appear only once beibanh passes 2.5 and 3.75 button
			// heights. On a 720x1280 screen it climbs in steps of 50 to 450, past both 250 and
			// 375.
			if(beibanh>Screen.width/7.2f*2.5f && GUI.Button(new Rect(Screen.width-Screen.width/7.2f,Screen.width/7.2f*1.25f,Screen.width/7.2f,Screen.width/7.2f),"",GUI.skin.GetStyle ("shezhi")) ){
				sound.GetComponent<audio00>().click.Play();
				showwindow = false;
				Time.timeScale = 1;
				audiowindow = true;
			}		
			if(beibanh>Screen.width/7.2f*3.75f && GUI.Button(new Rect(Screen.width-Screen.width/7.2f,Screen.width/7.2f*2.5f,Screen.width/7.2f,Screen.width/7.2f),"",GUI.skin.GetStyle ("custom"))){
				sound.GetComponent<audio00>().click.Play();
				Application.LoadLevel(14);
				showwindow = false;
				Time.timeScale = 1;
			}	
			
		}

		
		// The card button uses the same rectangle as the large pulse frame. Choosing it clears
		// every item selection so that only the spider is placed.
		if(showwindow==false && SpiderCount>0)
		{
			if(
				GUI.Button(new Rect(Screen.width/3.25f,Screen.height/8.3f,Screen.width/9.2f,Screen.width/6.2f),"")
				)
			{
				szsh=true;FireGooseSelected= false;
				PearlSelected= false;
				StoneBlockSelected= false;
				jiansu1= false;
				ciwei = false;
				sound.GetComponent<audio00>().dianji.Play();

				// Picking the card while the help step is 1 moves it to 2; nothing in this class
				// moves it on from 2.
				if(Help010.help ==1)
				{
					Help010.help = 2;
				}
			}
		}
			
		// The five buy buttons are hidden during help steps 1 and 2. A click counts only when
		// taskJB.JB meets that item's cost.
		if(showwindow==false && Help010.help !=1 && Help010.help !=2)	
		{
			if(
				GUI.Button(new Rect(Screen.width/7*2.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),"")
				
				&& (taskJB.JB>39)
				)	
			{FireGooseSelected = true;PearlSelected= false;StoneBlockSelected= false;jiansu1= false;ciwei = false;szsh=false;
				sound.GetComponent<audio00>().dianji.Play();
			}
			
			if(
				GUI.Button(new Rect(Screen.width/7*4.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),"")
				
				&& (taskJB.JB>59)
				)	
			{PearlSelected = true;FireGooseSelected= false;StoneBlockSelected= false;jiansu1= false;ciwei = false;szsh=false;
				sound.GetComponent<audio00>().dianji.Play();
			}	
			if(
				GUI.Button(new Rect(Screen.width/7*1.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),"")
				
				&& (taskJB.JB>29)
				)	
			{StoneBlockSelected = true;PearlSelected= false;FireGooseSelected= false;jiansu1= false;ciwei = false;szsh=false;
				sound.GetComponent<audio00>().dianji.Play();
			}	
			if(
				GUI.Button(new Rect(Screen.width/7*3.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),"")
				
				&& (taskJB.JB>9)
				)	
			{jiansu1 = true;StoneBlockSelected= false;PearlSelected= false;FireGooseSelected= false;ciwei = false;szsh=false;
				sound.GetComponent<audio00>().dianji.Play();
			}	
			if(
				GUI.Button(new Rect(Screen.width/7*5.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),"")
				
				&& (taskJB.JB>54)
				)	
			{ciwei = true;StoneBlockSelected= false;PearlSelected= false;jiansu1= false;FireGooseSelected= false;szsh=false;
				sound.GetComponent<audio00>().dianji.Play();
			}	
		}
		
	}




	/// <summary>
	/// Briefing window. It shows the new enemy and the goal text, and its OK button starts play.
	/// </summary>
	void taWindow(int windowID)
	{
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height/1.12f),tsban);
		
		GUI.Label(new Rect(Screen.width/3f,Screen.height/5.5f, 2000, 50),"发现新敌人！",style0);
		GUI.DrawTexture(new Rect(Screen.width/9f, Screen.height/4f, Screen.width/5, Screen.height/6.2f),	NewEnemyImage);
		GUI.DrawTexture(new Rect(Screen.width/8f,Screen.height/3.5f,Screen.width/6.2f,Screen.height/10.5f),	uizz);
		GUI.Label(new Rect(Screen.width/3.1f,Screen.height/3f,2000, 50),"蜘蛛\u3000能吐出蛛网,困住喷火鹅",style);
		GUI.Label(new Rect(Screen.width/3.1f,Screen.height/2.68f,2000, 50),"和夹子一段时间不能动弹    \u3000 。",style);
		GUI.DrawTexture(new Rect(Screen.width/1.3f, Screen.height/2.75f,Screen.width/13,Screen.width/13),	zhuwang);
		GUI.Label(new Rect(Screen.width/6.7f,Screen.height/2.2f,2000, 50),"用\u3000\u3000\u3000 升级的喷火鹅对付它最有效。",style);
		GUI.DrawTexture(new Rect(posX, posY, size, size),SelectedFireGooseIcon);
		
		GUI.Label(new Rect(Screen.width/7f,Screen.height/1.75f,2000, 50),"目标：",style0);
		GUI.DrawTexture(new Rect(Screen.width/8, Screen.height/1.6f, Screen.width/6, Screen.width/6),	GoalImage);
		GUI.DrawTexture(new Rect(Screen.width/6.4f,Screen.height/1.55f,Screen.width/9.5f,Screen.width/9.5f),uizz);
		GUI.Label(new Rect(Screen.width/3.6f,Screen.height/1.5f,2000, 50),"消灭10只蜘蛛.",style);
		
		if(GUI.Button(new Rect(Screen.width/2-Screen.width/7.6f,Screen.height/1.285f,Screen.width/3.8f,Screen.height/12f),"",GUI.skin.GetStyle ("ok"))){sound.GetComponent<audio00>().click.Play();
			tawindow=false;
			// Clearing tawindow and setting PauseState.st to 0 together meet the countdown gate in
			// Update.
			PauseState.st = 0;}
		
	}
	
	
	
		/// <summary>
		/// Quit window. It freezes time while open, and each button either resumes or loads another
		/// level.
		/// </summary>
		void DoQuitWindow (int windowID) {
		Time.timeScale = 0;
				
		if(GUI.Button(new Rect((Screen.width-Screen.width/2f)/2,Screen.width/4.7f,Screen.width/2f, Screen.width/7f),"",GUI.skin.GetStyle ("cxks")))	{sound.GetComponent<audio00>().click.Play();Application.LoadLevel(17);}
		
		// The only button here that resumes; it clears quit and sets timeScale back to 1.
		if(GUI.Button(new Rect((Screen.width-Screen.width/1.8f)/2,Screen.width/25f,Screen.width/1.8f, Screen.width/6.2f),"",GUI.skin.GetStyle ("fhyx"))){sound.GetComponent<audio00>().click.Play();
			Time.timeScale = 1;quit = false;}
		
		if(GUI.Button(new Rect((Screen.width-Screen.width/2.2f)/2,Screen.width/2.7f,Screen.width/2.2f, Screen.width/7.4f),"",GUI.skin.GetStyle ("quit")))	{sound.GetComponent<audio00>().click.Play();Application.LoadLevel(14);}
	}
	
	
		/// <summary>
		/// Sound settings window. It holds timeScale at 0 and Help009.window at 1 while open; close
		/// sets both back.
		/// </summary>
		void DoAudioWindow (int windowID) {
		Time.timeScale = 0;
		Help009.window = 1;
		GUI.DrawTexture(new Rect((Screen.width-Screen.width/1.5f)/2, Screen.width/30, Screen.width/1.5f, Screen.width/2f),	shezhiban);
		
		if(audio00.EffectVolume==1)
		{GUI.DrawTexture(new Rect((Screen.width-Screen.width/5.5f)/2,Screen.width/4.4f,Screen.width/5f,Screen.width/10f), audioON);}
		if(audio00.EffectVolume==0)
		{GUI.DrawTexture(new Rect((Screen.width-Screen.width/5.5f)/2,Screen.width/4.4f,Screen.width/5f,Screen.width/10f), audioOFF);}
		if(audio00.MusicVolume==1)
		{GUI.DrawTexture(new Rect((Screen.width-Screen.width/5.5f)/2,Screen.width/3f,Screen.width/5f,Screen.width/10f),audioON);}
		if(audio00.MusicVolume==0)
		{GUI.DrawTexture(new Rect((Screen.width-Screen.width/5.5f)/2,Screen.width/3f,Screen.width/5f,Screen.width/10f), audioOFF);}
		
		
		
		if(GUI.Button(new Rect((Screen.width-Screen.width/5.5f)/2,Screen.width/4.4f,Screen.width/5f,Screen.width/10f),""))
		{
			sound.GetComponent<audio00>().click.Play();
			// Toggles only between 1 and 0; any other value is left as it is and draws no switch
			// texture.
			if(audio00.EffectVolume==1){audio00.EffectVolume=0;}
			else if(audio00.EffectVolume==0){audio00.EffectVolume=1;}
			
			
		}
		if(GUI.Button(new Rect((Screen.width-Screen.width/5.5f)/2,Screen.width/3f,Screen.width/5f,Screen.width/10f),""))
		{
			sound.GetComponent<audio00>().click.Play();
			if(audio00.MusicVolume==1){audio00.MusicVolume=0;}
			else if(audio00.MusicVolume==0){audio00.MusicVolume=1;}
			
			
		}
		if (GUI.Button(new Rect(Screen.width/1.45f,Screen.width/2-Screen.width/8,Screen.width/8,Screen.width/8),close))
		{
			sound.GetComponent<audio00>().click.Play();
			audiowindow = false;
			Time.timeScale = 1;
			Help009.window = 0;
		}
	}

	/// <summary>
	/// Result window. It works out stars from the kill count, gates the buttons on the star
	/// slide-in, and saves the results.
	/// </summary>
	void DotaskWindow (int windowID) 
	{
		// Runs before star is worked out below, so on the first call it sees the previous value.
		// Star starts at 0, so x14 is first written on the next call.
		if(star>0){custom.Progress14 = 1;PlayerPrefs.SetInt("x14", custom.Progress14);}
		
		float x = Screen.width;
		float y = Screen.height;
		
		
		
		if(star>0)
		{GUI.DrawTexture(new Rect(x/5, 0, x/1.7f, y/3.5f), task1);}
		if(star<1)
		{GUI.DrawTexture(new Rect(x/5, 0, x/1.7f, y/3.5f),	task0);}
		
		GUI.DrawTexture(new Rect(x/11*3.8f,y/4.6f,x/12, x/12),	empty);
		GUI.DrawTexture(new Rect(x/11*5,y/4.6f,x/12, x/12),empty);
		GUI.DrawTexture(new Rect(x/11*6.1f,y/4.6f,x/12, x/12),	empty);
		
		// The checks run in rising order, so the highest threshold reached wins. A kill count of
		// 16 sets star to 2.
		if(taskJB.killboss>9)
		{GUI.DrawTexture(new Rect(x/11*3.8f,start1y,x/12, x/12),	closeButton);star = 1;}
		if(taskJB.killboss>14)
		{star = 2;GUI.DrawTexture(new Rect(x/11*5,start2y,x/12, x/12),	closeButton);
			if(start2y<(float)Screen.height/4.5f || start2y==(float)Screen.height/4.5f)
			{ if(start2==0)
				{sound.GetComponent<audio00>().start.Play();start2 = 1;}}
			}
		if(taskJB.killboss>19)
		{star = 3;GUI.DrawTexture(new Rect(x/11*6.1f,start3y,x/12, x/12),	closeButton);
			if(start3y<(float)Screen.height/4.5f || start3y==(float)Screen.height/4.5f)
			{ if(start3==0)
				{sound.GetComponent<audio00>().start.Play();start3 = 1;}}}	
		
		// The next button pulses between two sizes in step with AnimationTick.
		if(AnimationTick%2==0)
		{
			nextsize = Screen.width/7f;
			NextButtonX = x/11*7.9f;
			nextposy = y/3.2f;}
		
		if(AnimationTick%2>0)
		{
			nextsize = Screen.width/6.5f;
			NextButtonX = x/11*7.86f;
			nextposy = y/3.25f;}
		
		// Buttons stay hidden until the last earned star has slid above height/4.4. With no star
		// they show at once.
		if(star<1 || (star==1 &&start1y<(float)Screen.height/4.4f) || (star==2 &&start2y<(float)Screen.height/4.4f) || (star==3 &&start3y<(float)Screen.height/4.4f))
		{
			if(GUI.Button(new Rect(x/11*1.6f,y/3.2f,Screen.width/7f, Screen.width/7f),"",GUI.skin.GetStyle ("replay"))){sound.GetComponent<audio00>().click.Play();taskwindow=false;Application.LoadLevel(17);}
			if(GUI.Button(new Rect(x/11*4.75f,y/3.2f,Screen.width/7f, Screen.width/7f),"",GUI.skin.GetStyle ("custom"))){sound.GetComponent<audio00>().click.Play();taskwindow=false;Application.LoadLevel(14);}
			// Next is offered only when at least one star was earned.
			if(star>0 && GUI.Button(new Rect(NextButtonX,nextposy,nextsize, nextsize),"",GUI.skin.GetStyle ("next"))){sound.GetComponent<audio00>().click.Play();taskwindow=false;Application.LoadLevel(18);}
		}
		
			// Writes s13 only when star is greater than custom02.Stars13; this runs on every call
			// while the window is open.
			if(star>custom02.Stars13)
			{PlayerPrefs.SetInt("s13", star);}
	}

	/// <summary>
	/// Fail window, opened when lives run out, with replay and level-select buttons.
	/// </summary>
	void DokillWindow (int windowID) 
	{
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height),	heiban);
		GUI.DrawTexture(new Rect(0, Screen.height/3f, Screen.width, Screen.height/4f),	killwin);
		
		if(GUI.Button(new Rect(Screen.width/9f,Screen.height/1.8f,Screen.width/7f, Screen.width/7f),"",GUI.skin.GetStyle ("replay"))){sound.GetComponent<audio00>().click.Play();killwindow=false;Application.LoadLevel(17);}
		if(GUI.Button(new Rect(Screen.width/1.25f,Screen.height/1.8f,Screen.width/7f, Screen.width/7f),"",GUI.skin.GetStyle ("custom"))){sound.GetComponent<audio00>().click.Play();killwindow=false;Application.LoadLevel(14);}	
	}


}
