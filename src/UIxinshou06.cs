/*
 * Runs one level's HUD and game flow with Unity's immediate-mode GUI. Start resets shared static
 * counters and opens an intro window, and while no blocking window is open Update runs a
 * countdown, reacts to kill milestones and to running out of lives, and turns clicks into item
 * placements. OnGUI redraws the HUD every frame and shows whichever modal windows their boolean
 * flags select. State is shared through taskJB's static kill count, Stage budget and lives,
 * through PauseState.Flag, and through this class's static timer digits and star count. A
 * screenshot is taken by three chained coroutines: capture, wait, then load the image for the
 * capture window.
 */
using System;
using System.Collections;
using UnityEngine;

public class UIxinshou06 : MonoBehaviour
{
	public Crawler HedgehogPrefab;

	public shikuai01 BrickPrefab;

	public TutorialBearTrap ClipPrefab;

	public jiansu1 WaterPrefab;

	public GameObject MissMarkPrefab;

	public Texture closeButton;

	public Texture killwin;

	public Texture task1;

	public Texture task0;

	public Texture empty;

	public Texture HedgehogIcon;

	public Texture uishikuai;

	public Texture WaterIcon;

	public Texture ClipIcon;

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

	public Texture ClipAffordableIcon;

	public Texture ClipUnaffordableIcon;

	public Texture WaterAffordableIcon;

	public Texture WaterUnaffordableIcon;

	public Texture HedgehogAffordableIcon;

	public Texture HedgehogUnaffordableIcon;

	public Texture keng;

	public Texture ProgressFrame;

	public Texture ProgressFill;

	public Texture starD;

	public Texture close;

	public Texture Cost20Icon;

	public Texture Cost30Icon;

	public Texture Cost55Icon;

	public Texture Cost10Icon;

	public Texture ItemUnlockIcon;

	public Texture ItemGoalIcon;

	public Texture uimushu;

	public Texture GoalIcon2;

	public Texture uigongshu;

	public Texture tsban;

	public Texture2D imgTexture;

	/// <summary>
	/// Becomes true only after GetTexture has loaded the screenshot, and it stays true until the
	/// capture window is closed or shared.
	/// </summary>
	private bool capture;

	/// <summary>
	/// Drawn as the third timer digit; Start sets it to 0 and nothing here changes it afterwards.
	/// </summary>
	public static int MsTens;

	/// <summary>
	/// Units digit of the countdown's whole part; it goes down by one each time MsUnits wraps from
	/// 0 to 9.
	/// </summary>
	public static int second1;

	/// <summary>
	/// Leading countdown digit; it goes down by one each time second1 wraps, and Start sets it to
	/// 9.
	/// </summary>
	public static int second2;

	/// <summary>
	/// Time.time at which the countdown may take its next 0.1 s step.
	/// </summary>
	private float nexttime;

	/// <summary>
	/// st1, st2 and st3 are one-shot flags that stop the milestone sound for kill counts 150, 225
	/// and 300 from replaying every frame.
	/// </summary>
	private float st1;

	private float st2;

	private float st3;

	public GUISkin customSkin;

	/// <summary>
	/// Intro window flag, true from Start until its ok button is pressed; while set, the countdown
	/// and item placement are both held.
	/// </summary>
	private bool tawindow;

	/// <summary>
	/// Result window flag, set when the countdown reaches 00:00; its window rect uses the animated
	/// posy2 and scaley2.
	/// </summary>
	private bool taskwindow;

	/// <summary>
	/// Side menu flag; while set, OnGUI forces Time.timeScale to 0 every frame.
	/// </summary>
	private bool showwindow;

	private bool killwindow;

	/// <summary>
	/// Placement mode flags: picking an item button sets one of these and clears the rest, and the
	/// next left click in Update uses it up.
	/// </summary>
	public bool PlaceHedgehogMode;

	public bool PlaceBrickMode;

	public bool PlaceClipMode;

	/// <summary>
	/// Shares its name with the jiansu1 type; as a bool it arms the WaterPrefab placement branch in
	/// Update.
	/// </summary>
	public bool jiansu1;

	/// <summary>
	/// Quit window flag, set by Escape or by any change of application focus.
	/// </summary>
	private bool quit;

	private bool audiowindow;

	public float posy;

	public float scaley;

	/// <summary>
	/// Top and height of the result window rect; Update slides it up by 20 px and grows it by 40 px
	/// per frame until the limits are reached.
	/// </summary>
	public float posy2;

	public float scaley2;

	/// <summary>
	/// Current y of the three star icons in the result window; each starts at Screen.height / 1.2
	/// and falls in turn.
	/// </summary>
	public float start1y;

	public float start2y;

	public float start3y;

	public float caty;

	/// <summary>
	/// Stars earned, 0 to 3, set in DotaskWindow from kill thresholds 150, 225 and 300 and saved
	/// under key s6.
	/// </summary>
	public static int star;

	/// <summary>
	/// Current height of the side menu backing texture; its buttons appear only once this passes
	/// their thresholds.
	/// </summary>
	public float beibanh;

	/// <summary>
	/// One-shot flags for the sounds played when each star icon lands.
	/// </summary>
	private float start1;

	private float start2;

	private float start3;

	/// <summary>
	/// Goes up once per 0.25 s; DotaskWindow uses its parity to switch the next button between two
	/// sizes so it pulses.
	/// </summary>
	public float AnimationTick;

	public float next;

	/// <summary>
	/// Size and position of the pulsing next button, rewritten by DotaskWindow every frame.
	/// </summary>
	public float nextsize;

	public float NextButtonX;

	public float nextposy;

	private GameObject sound;

	/// <summary>
	/// Seconds between countdown steps; ten steps make one second1 decrement.
	/// </summary>
	private float timeRate = 0.1f;

	/// <summary>
	/// Font sizes and colours are set again on every OnGUI call, so the text scales with the
	/// current Screen.height.
	/// </summary>
	private GUIStyle style0 = new GUIStyle();

	private GUIStyle style = new GUIStyle();

	private GUIStyle style2 = new GUIStyle();

	private GUIStyle style3 = new GUIStyle();

	/// <summary>
	/// Last timer digit; it counts down once per timeRate and drives the carry into second1 and
	/// second2.
	/// </summary>
	public static int MsUnits = 0;

	private void Start()
	{
		// Expects a scene object named "sound" carrying an audio00 component, because every sound
		// in this class is played through it.
		this.sound = GameObject.Find("sound");
		this.sound.GetComponent<audio00>().beijing.Play();
		// Window and star animation start points are fractions of the screen height, so the motion
		// scales with resolution; Update moves them toward their targets.
		this.posy = (float)Screen.height / 2.7f;
		this.scaley = 0f;
		this.posy2 = (float)Screen.height / 2.5f;
		this.scaley2 = 0f;
		this.start1y = (float)Screen.height / 1.2f;
		this.start2y = (float)Screen.height / 1.2f;
		this.start3y = (float)Screen.height / 1.2f;
		this.caty = (float)Screen.height / 1.5f;
		UIxinshou06.star = 0;
		// Adds 300 to the Stage budget; placing an item takes 55, 30, 20 or 10 from it, and the
		// item buttons check it before a mode can be chosen.
		taskJB.Stage += 300;
		shuamt.amount = 0;
		UIxinshou06.MsUnits = 0;
		UIxinshou06.MsTens = 0;
		UIxinshou06.second1 = 0;
		// The timer starts as digits 9,0,0,0, drawn as 90:00.
		UIxinshou06.second2 = 9;
		// Time.timeScale is global and survives a scene load, and several windows here set it to 0
		// before loading a level, so it is put back to 1.
		Time.timeScale = 1f;
		// The level opens on the intro window, which keeps the timer stopped until it is
		// dismissed.
		this.tawindow = true;
	}

	private void Update()
	{
		// Each milestone sound plays only on a frame where killamt equals the value exactly, and
		// only once because of its st flag.
		if (taskJB.killamt == 150 && this.st1 == 0f)
		{
			this.sound.GetComponent<audio00>().start.Play();
			this.st1 = 1f;
		}
		if (taskJB.killamt == 225 && this.st2 == 0f)
		{
			this.sound.GetComponent<audio00>().start.Play();
			this.st2 = 1f;
		}
		if (taskJB.killamt == 300 && this.st3 == 0f)
		{
			this.sound.GetComponent<audio00>().start.Play();
			this.st3 = 1f;
		}
		if (Time.time > this.next)
		{
			this.next = Time.time + 0.25f;
			this.AnimationTick += 1f;
		}
		// The side menu backing grows 30 px per frame up to Screen.height / 1.6. Update keeps
		// running while timeScale is 0, so it still opens while paused.
		if (this.showwindow && this.beibanh < (float)Screen.height / 1.6f)
		{
			this.beibanh += 30f;
		}
		// The countdown needs the intro and result windows closed and PauseState.Flag at 0. It
		// reads Time.time, which does not advance at timeScale 0, so the side menu and other
		// pausing windows also freeze it.
		if (!this.tawindow && !this.taskwindow && PauseState.Flag == 0)
		{
			if (Time.time > this.nexttime)
			{
				this.nexttime = Time.time + this.timeRate;
				UIxinshou06.MsUnits += -1;
			}
			// The digits act as one number second2*100 + second1*10 + MsUnits, lowered by 1 per
			// tick with borrows. From 9,0,0 the first tick gives 8,9,9, and reaching 0,0,0 takes
			// 900 ticks, at least 90 seconds, since a tick happens at most once per frame.
			if (UIxinshou06.MsUnits < 0)
			{
				UIxinshou06.MsUnits = 9;
				UIxinshou06.second1 += -1;
			}
			if (UIxinshou06.second1 < 0)
			{
				UIxinshou06.second1 = 9;
				UIxinshou06.second2 += -1;
			}
		}
		// At 00:00 the result window opens, and PauseState.Flag is set to 1 so the countdown
		// branch above stays off.
		if (UIxinshou06.second2 < 1 && UIxinshou06.second1 < 1 && UIxinshou06.MsUnits < 1)
		{
			this.taskwindow = true;
			PauseState.Flag = 1;
			if (Time.time > this.next)
			{
				this.next = Time.time + 0.2f;
				this.AnimationTick += 1f;
			}
		}
		// With no lives left, the death window opens and game time freezes.
		if (taskJB.lives < 1)
		{
			this.killwindow = true;
			Time.timeScale = 0f;
		}
		// The animation steps are fixed pixels per frame, so how fast the windows slide depends on
		// the frame rate.
		if (this.tawindow)
		{
			if (this.posy > (float)Screen.height / 4.3f)
			{
				this.posy += -20f;
			}
			if (this.scaley < (float)Screen.height / 3.8f)
			{
				this.scaley += 40f;
			}
		}
		if (this.taskwindow)
		{
			if (this.posy2 > (float)Screen.height / 4f)
			{
				this.posy2 += -20f;
			}
			if (this.scaley2 < (float)Screen.height / 2.4f)
			{
				this.scaley2 += 40f;
			}
			// Stars fall Screen.height / 44 per frame and each one waits for the one before it. At
			// height 880 a star starts at 733.3, moves 20 px a frame, stops at or below 195.6
			// (height / 4.5) after 27 frames at 193.3, and the next star starts once the previous
			// one is below 200 (height / 4.4).
			if (this.start1y > (float)Screen.height / 4.5f)
			{
				this.start1y += -((float)Screen.height / 44f);
			}
			if (this.start2y > (float)Screen.height / 4.5f && this.start1y < (float)Screen.height / 4.4f)
			{
				this.start2y += -((float)Screen.height / 44f);
			}
			if (this.start3y > (float)Screen.height / 4.5f && this.start2y < (float)Screen.height / 4.4f)
			{
				this.start3y += -((float)Screen.height / 44f);
			}
			// The landing sound for the first star keys off start1y alone, so it plays once when
			// that icon reaches its slot.
			if ((this.start1y < (float)Screen.height / 4.4f || this.start1y == (float)Screen.height / 4.4f) && this.start1 == 0f)
			{
				this.sound.GetComponent<audio00>().start.Play();
				this.sound.GetComponent<audio00>().guoguan.Play();
				this.start1 = 1f;
			}
		}
		// Clicks place items only when the side menu, intro, quit and audio windows are all
		// closed.
		if (!this.showwindow && !this.tawindow && !this.quit && !this.audiowindow)
		{
			if (this.PlaceHedgehogMode && Input.GetMouseButtonDown(0))
			{
				// The click is turned into a world point on the z = 0 plane with the Camera on
				// this same GameObject, and a 2-unit ray is cast along +z to find a slot collider.
				Vector3 position = base.camera.ScreenToWorldPoint(Input.mousePosition);
				position.z = 0f;
				RaycastHit raycastHit;
				if (Physics.Raycast(position, Vector3.forward, out raycastHit, 2f))
				{
					Crawler crawler = UnityEngine.Object.Instantiate(this.HedgehogPrefab) as Crawler;
					// The new object takes the slot's position, and the slot is pushed to z 10,
					// out of reach of this 2-unit ray, so the slot is not found again. The cost is
					// taken and the mode ends after a single placement.
					crawler.transform.position = raycastHit.transform.position;
					raycastHit.transform.position = new Vector3(crawler.transform.position.x, crawler.transform.position.y, 10f);
					taskJB.Stage += -55;
					this.PlaceHedgehogMode = false;
				}
				else
				{
					// A click that hits no slot leaves a miss marker at the click point, and the
					// mode stays armed.
					UnityEngine.Object.Instantiate(this.MissMarkPrefab, position, Quaternion.identity);
				}
			}
			if (this.PlaceBrickMode && Input.GetMouseButtonDown(0))
			{
				Vector3 brickPosition = base.camera.ScreenToWorldPoint(Input.mousePosition);
				brickPosition.z = 0f;
				RaycastHit brickHit;
				if (Physics.Raycast(brickPosition, Vector3.forward, out brickHit, 2f))
				{
					shikuai01 brick = UnityEngine.Object.Instantiate(this.BrickPrefab) as shikuai01;
					// The brick is placed at z -5 in front of the slot, and only then is the slot
					// moved back using the brick's x and y.
					brick.transform.position = new Vector3(brickHit.transform.position.x, brickHit.transform.position.y, -5f);
					brickHit.transform.position = new Vector3(brick.transform.position.x, brick.transform.position.y, 10f);
					this.PlaceBrickMode = false;
					// The cost is not checked again here; affordability was only checked when the
					// brick button was pressed.
					taskJB.Stage += -30;
					this.sound.GetComponent<audio00>().WoodBlockSound.Play();
				}
				else
				{
					UnityEngine.Object.Instantiate(this.MissMarkPrefab, brickPosition, Quaternion.identity);
				}
			}
			if (this.PlaceClipMode && Input.GetMouseButtonDown(0))
			{
				Vector3 clipPosition = base.camera.ScreenToWorldPoint(Input.mousePosition);
				clipPosition.z = 0f;
				RaycastHit clipHit;
				if (Physics.Raycast(clipPosition, Vector3.forward, out clipHit, 2f))
				{
					TutorialBearTrap clip = UnityEngine.Object.Instantiate(this.ClipPrefab) as TutorialBearTrap;
					// The clip goes at z -3 and takes 20 from Stage.
					clip.transform.position = new Vector3(clipHit.transform.position.x, clipHit.transform.position.y, -3f);
					clipHit.transform.position = new Vector3(clip.transform.position.x, clip.transform.position.y, 10f);
					this.PlaceClipMode = false;
					taskJB.Stage += -20;
				}
				else
				{
					UnityEngine.Object.Instantiate(this.MissMarkPrefab, clipPosition, Quaternion.identity);
				}
			}
			if (this.jiansu1 && Input.GetMouseButtonDown(0))
			{
				Vector3 waterPosition = base.camera.ScreenToWorldPoint(Input.mousePosition);
				waterPosition.z = 0f;
				RaycastHit waterHit;
				if (Physics.Raycast(waterPosition, Vector3.forward, out waterHit, 2f))
				{
					jiansu1 water = UnityEngine.Object.Instantiate(this.WaterPrefab) as jiansu1;
					water.transform.position = waterHit.transform.position;
					// The water slot is pushed to z 15 instead of 10, which is still past the
					// 2-unit ray.
					waterHit.transform.position = new Vector3(water.transform.position.x, water.transform.position.y, 15f);
					this.jiansu1 = false;
					taskJB.Stage += -10;
					this.sound.GetComponent<audio00>().WaterSound.Play();
				}
				else
				{
					UnityEngine.Object.Instantiate(this.MissMarkPrefab, waterPosition, Quaternion.identity);
				}
			}
		}
		// GetKey is true on every frame the key is held, so holding Escape keeps setting quit.
		if (Input.GetKey(KeyCode.Escape))
		{
			this.quit = true;
		}
	}

	/// <summary>
	/// Runs on any change of focus, gained or lost, so returning to the app also opens the quit
	/// window.
	/// </summary>
	private void OnApplicationFocus(bool focusStatus)
	{
		this.quit = true;
	}

	private void OnGUI()
	{
		GUI.skin = this.customSkin;
		this.style0.fontSize = Screen.height / 25;
		this.style0.normal.textColor = new Color(0.8f, 1f, 1f, 0.9f);
		this.style0.fontStyle = FontStyle.Bold;
		this.style.fontSize = Screen.height / 38;
		this.style.normal.textColor = new Color(1f, 0.9f, 0.1f, 0.9f);
		this.style.fontStyle = FontStyle.Bold;
		this.style2.fontSize = Screen.height / 34;
		this.style2.normal.textColor = new Color(1f, 0f, 0f, 1f);
		this.style3.fontSize = Screen.height / 36;
		this.style3.normal.textColor = new Color(1f, 1f, 1f, 1f);
		// The progress fill width is (Screen.width / 3.05) * killamt / 300, capped at full width
		// above 300. At width 720 the full fill is 236 px and 150 kills give 118 px; exactly 300
		// goes through the first branch at ratio 1.
		GUI.DrawTexture(new Rect(0f, 0f, (float)Screen.width / 2.4f, (float)Screen.width / 10f), this.ProgressFrame);
		if (taskJB.killamt < 301)
		{
			GUI.DrawTexture(new Rect((float)Screen.width / 15f, 0f, (float)Screen.width / 3.05f * ((float)taskJB.killamt / 300f), (float)Screen.width / 10f), this.ProgressFill);
		}
		if (taskJB.killamt > 300)
		{
			GUI.DrawTexture(new Rect((float)Screen.width / 15f, 0f, (float)Screen.width / 3.05f, (float)Screen.width / 10f), this.ProgressFill);
		}
		GUI.DrawTexture(new Rect(0f, 0f, (float)Screen.width / 2.6f, (float)Screen.width / 10f), this.starD);
		GUI.DrawTexture(new Rect((float)Screen.width / 50f, (float)Screen.height / 100f, (float)Screen.width / 15f, (float)Screen.width / 15f), this.closeButton);
		GUI.DrawTexture(new Rect((float)Screen.width / 5.5f, (float)Screen.height / 68f, (float)Screen.width / 20f, (float)Screen.width / 20f), this.empty);
		GUI.DrawTexture(new Rect((float)Screen.width / 3.9f, (float)Screen.height / 75f, (float)Screen.width / 18.5f, (float)Screen.width / 18.5f), this.empty);
		GUI.DrawTexture(new Rect((float)Screen.width / 3f, (float)Screen.height / 80f, (float)Screen.width / 17f, (float)Screen.width / 17f), this.empty);
		// The three milestone slots are drawn empty first and then covered at 150, 225 and 300
		// kills, the same thresholds that set star in DotaskWindow.
		if (taskJB.killamt > 149)
		{
			GUI.DrawTexture(new Rect((float)Screen.width / 5.5f, (float)Screen.height / 68f, (float)Screen.width / 20f, (float)Screen.width / 20f), this.closeButton);
		}
		if (taskJB.killamt > 224)
		{
			GUI.DrawTexture(new Rect((float)Screen.width / 3.9f, (float)Screen.height / 75f, (float)Screen.width / 18.5f, (float)Screen.width / 18.5f), this.closeButton);
		}
		if (taskJB.killamt > 299)
		{
			GUI.DrawTexture(new Rect((float)Screen.width / 3f, (float)Screen.height / 80f, (float)Screen.width / 17f, (float)Screen.width / 17f), this.closeButton);
		}
		// The slot x uses the integer Screen.width / 7 before scaling. At width 720 that is 102,
		// giving slots at 214.2, 316.2 and 418.2 for clip, brick and hedgehog.
		GUI.DrawTexture(new Rect((float)(Screen.width / 7) * 2.1f, (float)Screen.height - (float)Screen.width / 8f, (float)(Screen.width / 7) * 0.9f, (float)Screen.width / 8f), this.keng);
		GUI.DrawTexture(new Rect((float)(Screen.width / 7) * 3.1f, (float)Screen.height - (float)Screen.width / 8f, (float)(Screen.width / 7) * 0.9f, (float)Screen.width / 8f), this.keng);
		GUI.DrawTexture(new Rect((float)(Screen.width / 7) * 4.1f, (float)Screen.height - (float)Screen.width / 8f, (float)(Screen.width / 7) * 0.9f, (float)Screen.width / 8f), this.keng);
		GUI.DrawTexture(new Rect((float)Screen.width / 1.3f, (float)Screen.height / 6.3f, (float)Screen.width / 5.2f, (float)Screen.width / 9f), this.liveban);
		// Each icon threshold matches its item's cost: more than 29 means at least 30 for the
		// brick, more than 19 at least 20 for the clip, and more than 54 at least 55 for the
		// hedgehog.
		if (taskJB.Stage > 29)
		{
			GUI.DrawTexture(new Rect((float)(Screen.width / 7) * 3.1f, (float)Screen.height - (float)Screen.width / 8f, (float)(Screen.width / 7) * 0.9f, (float)Screen.width / 8f), this.shikuaiY);
		}
		else
		{
			GUI.DrawTexture(new Rect((float)(Screen.width / 7) * 3.1f, (float)Screen.height - (float)Screen.width / 8f, (float)(Screen.width / 7) * 0.9f, (float)Screen.width / 8f), this.shikuaiX);
		}
		if (taskJB.Stage > 19)
		{
			GUI.DrawTexture(new Rect((float)(Screen.width / 7) * 2.1f, (float)Screen.height - (float)Screen.width / 8f, (float)(Screen.width / 7) * 0.9f, (float)Screen.width / 8f), this.ClipAffordableIcon);
		}
		else
		{
			GUI.DrawTexture(new Rect((float)(Screen.width / 7) * 2.1f, (float)Screen.height - (float)Screen.width / 8f, (float)(Screen.width / 7) * 0.9f, (float)Screen.width / 8f), this.ClipUnaffordableIcon);
		}
		if (taskJB.Stage > 54)
		{
			GUI.DrawTexture(new Rect((float)(Screen.width / 7) * 4.1f, (float)Screen.height - (float)Screen.width / 8f, (float)(Screen.width / 7) * 0.9f, (float)Screen.width / 8f), this.HedgehogAffordableIcon);
		}
		else
		{
			GUI.DrawTexture(new Rect((float)(Screen.width / 7) * 4.1f, (float)Screen.height - (float)Screen.width / 8f, (float)(Screen.width / 7) * 0.9f, (float)Screen.width / 8f), this.HedgehogUnaffordableIcon);
		}
		if (this.tawindow)
		{
			// Each window has its own GUI.Window id (0 to 5), so more than one can be open at the
			// same time.
			GUI.Window(0, new Rect(0f, 0f, (float)Screen.width, (float)Screen.height), new GUI.WindowFunction(this.taWindow), string.Empty);
		}
		if (this.capture && !this.quit)
		{
			GUI.Window(1, new Rect(0f, 0f, (float)Screen.width, (float)Screen.height), new GUI.WindowFunction(this.DoCaptureWindow), string.Empty);
		}
		if (this.PlaceHedgehogMode)
		{
			// While a placement mode is armed, a larger copy of that item's icon is drawn over its
			// slot.
			GUI.DrawTexture(new Rect((float)Screen.width / 7f * 3.95f, (float)Screen.height - (float)Screen.width / 5.8f, (float)Screen.width / 5.6f, (float)Screen.width / 5.6f), this.HedgehogIcon);
		}
		if (this.PlaceBrickMode)
		{
			GUI.DrawTexture(new Rect((float)Screen.width / 7f * 2.95f, (float)Screen.height - (float)Screen.width / 5.8f, (float)Screen.width / 5.6f, (float)Screen.width / 5.6f), this.uishikuai);
		}
		if (this.PlaceClipMode)
		{
			GUI.DrawTexture(new Rect((float)(Screen.width / 7) * 1.95f, (float)Screen.height - (float)Screen.width / 5.8f, (float)Screen.width / 5.6f, (float)Screen.width / 5.6f), this.ClipIcon);
		}
		GUI.DrawTexture(new Rect((float)(Screen.width / 7) * 2.1f, (float)Screen.height - (float)Screen.height / 45f, (float)(Screen.width / 7) * 0.9f, (float)Screen.height / 45f), this.Cost20Icon);
		GUI.DrawTexture(new Rect((float)(Screen.width / 7) * 3.1f, (float)Screen.height - (float)Screen.height / 45f, (float)(Screen.width / 7) * 0.9f, (float)Screen.height / 45f), this.Cost30Icon);
		GUI.DrawTexture(new Rect((float)(Screen.width / 7) * 4.1f, (float)Screen.height - (float)Screen.height / 45f, (float)(Screen.width / 7) * 0.9f, (float)Screen.height / 45f), this.Cost55Icon);
		GUI.Label(new Rect((float)Screen.width / 1.25f, (float)Screen.height / 5.8f, 120f, 40f), string.Empty + taskJB.lives.ToString(), this.style3);
		GUI.DrawTexture(new Rect((float)Screen.width / 2.2f, 5f, (float)Screen.width / 10f, (float)Screen.width / 10f), this.zhong);
		GUI.Label(new Rect((float)Screen.width / 12f, (float)Screen.height / 8.5f, 70f, 70f), string.Empty + taskJB.Stage.ToString(), this.style3);
		GUI.Label(new Rect((float)Screen.width / 12f, (float)Screen.height / 15f, 120f, 40f), taskJB.killamt.ToString(), this.style3);
		// The timer is drawn as second2 second1 ":" MsTens MsUnits.
		GUI.Label(new Rect((float)Screen.width / 2.35f, (float)Screen.width / 10f, 220f, 40f), string.Empty + UIxinshou06.second2.ToString() + UIxinshou06.second1.ToString() + ":" + UIxinshou06.MsTens.ToString() + UIxinshou06.MsUnits.ToString(), this.style2);
		if (this.killwindow)
		{
			GUI.Window(2, new Rect(0f, 0f, (float)Screen.width, (float)Screen.height), new GUI.WindowFunction(this.DokillWindow), string.Empty);
		}
		if (this.taskwindow)
		{
			GUI.Window(3, new Rect(0f, this.posy2, (float)Screen.width, this.scaley2), new GUI.WindowFunction(this.DotaskWindow), string.Empty);
		}
		if (this.quit)
		{
			GUI.Window(4, new Rect(-5f, (float)Screen.height / 3.5f, (float)(Screen.width + 10), (float)Screen.width / 1.8f), new GUI.WindowFunction(this.DoQuitWindow), string.Empty);
		}
		if (this.audiowindow)
		{
			GUI.Window(5, new Rect(-5f, (float)Screen.height / 3.5f, (float)(Screen.width + 10), (float)Screen.width / 1.8f), new GUI.WindowFunction(this.DoAudioWindow), string.Empty);
		}
		// GUI.Button comes first in the condition, so the pause button is always drawn and takes
		// the click, but the toggle is ignored while the intro, death or result window is open.
		if (GUI.Button(new Rect((float)Screen.width - (float)Screen.width / 7.2f, 0f, (float)Screen.width / 7.2f, (float)Screen.width / 7.2f), string.Empty) && !this.tawindow && !this.killwindow && !this.taskwindow)
		{
			this.sound.GetComponent<audio00>().click.Play();
			if (!this.showwindow)
			{
				this.showwindow = true;
			}
			else
			{
				// Closing the menu resets the backing height, so the next opening grows from 0 and
				// its buttons show up again in order.
				this.showwindow = false;
				this.beibanh = 0f;
				Time.timeScale = 1f;
			}
		}
		if (!this.showwindow)
		{
			GUI.DrawTexture(new Rect((float)Screen.width - (float)Screen.width / 7.2f, 0f, (float)Screen.width / 7.2f, (float)Screen.width / 7.2f), this.zanting);
		}
		if (this.showwindow)
		{
			GUI.DrawTexture(new Rect((float)Screen.width - (float)Screen.width / 7.2f, 0f, (float)Screen.width / 7.2f, this.beibanh), this.beiban);
			GUI.DrawTexture(new Rect((float)Screen.width - (float)Screen.width / 7.2f, 0f, (float)Screen.width / 7.2f, (float)Screen.width / 7.2f), this.kaishi);
			// This runs every frame the menu is open, which keeps time frozen even if another path
			// sets timeScale back to 1.
			Time.timeScale = 0f;
			// Menu buttons appear as beibanh passes 2.5, 3.75, 3.9 and 4 button heights. At width
			// 720 a button is 100 px, so the thresholds are 250, 375, 390 and 400, reached after
			// 9, 13, 14 and 14 frames of 30 px growth.
			if (this.beibanh > (float)Screen.width / 7.2f * 2.5f && GUI.Button(new Rect((float)Screen.width - (float)Screen.width / 7.2f, (float)Screen.width / 7.2f * 1.25f, (float)Screen.width / 7.2f, (float)Screen.width / 7.2f), string.Empty, GUI.skin.GetStyle("paizhao")))
			{
				// Time is restored before the capture chain starts, because gettimego waits on
				// scaled time.
				Time.timeScale = 1f;
				this.sound.GetComponent<audio00>().paizhao.Play();
				this.showwindow = false;
				base.StartCoroutine(this.CaptureImage());
			}
			if (this.beibanh > (float)Screen.width / 7.2f * 3.75f && GUI.Button(new Rect((float)Screen.width - (float)Screen.width / 7.2f, (float)Screen.width / 7.2f * 2.5f, (float)Screen.width / 7.2f, (float)Screen.width / 7.2f), string.Empty, GUI.skin.GetStyle("shezhi")))
			{
				this.sound.GetComponent<audio00>().click.Play();
				this.showwindow = false;
				Time.timeScale = 1f;
				// Time goes back to 1 here, but DoAudioWindow sets it to 0 again on every frame it
				// draws.
				this.audiowindow = true;
			}
			if (this.beibanh > (float)Screen.width / 7.2f * 3.9f && GUI.Button(new Rect((float)Screen.width - (float)Screen.width / 7.2f, (float)Screen.width / 7.2f * 3.75f, (float)Screen.width / 7.2f, (float)Screen.width / 7.2f), string.Empty, GUI.skin.GetStyle("custom")))
			{
				this.sound.GetComponent<audio00>().click.Play();
				Application.LoadLevel(14);
				this.showwindow = false;
				Time.timeScale = 1f;
			}
			if (this.beibanh > (float)Screen.width / 7.2f * 4f && GUI.Button(new Rect((float)Screen.width - (float)Screen.width / 7.2f, (float)Screen.width / 7.2f * 5f, (float)Screen.width / 7.2f, (float)Screen.width / 7.2f), string.Empty, GUI.skin.GetStyle("replay")))
			{
				this.sound.GetComponent<audio00>().click.Play();
				Application.LoadLevel(6);
				this.showwindow = false;
				Time.timeScale = 1f;
			}
		}
		if (!this.showwindow)
		{
			// Each item button arms only its own mode and clears the other three, so no more than
			// one placement is pending. Its Stage check runs after GUI.Button, so an unaffordable
			// press does nothing.
			if (GUI.Button(new Rect((float)(Screen.width / 7) * 2.05f, (float)Screen.height - (float)Screen.width / 8f, (float)(Screen.width / 7) * 0.98f, (float)Screen.width / 8f), string.Empty) && taskJB.Stage > 19)
			{
				this.PlaceClipMode = true;
				this.PlaceHedgehogMode = false;
				this.PlaceBrickMode = false;
				this.jiansu1 = false;
				this.sound.GetComponent<audio00>().dianji.Play();
			}
			if (GUI.Button(new Rect((float)(Screen.width / 7) * 4.05f, (float)Screen.height - (float)Screen.width / 8f, (float)(Screen.width / 7) * 0.98f, (float)Screen.width / 8f), string.Empty) && taskJB.Stage > 54)
			{
				this.PlaceHedgehogMode = true;
				this.PlaceClipMode = false;
				this.PlaceBrickMode = false;
				this.jiansu1 = false;
				this.sound.GetComponent<audio00>().dianji.Play();
			}
			if (GUI.Button(new Rect((float)(Screen.width / 7) * 3.05f, (float)Screen.height - (float)Screen.width / 8f, (float)(Screen.width / 7) * 0.98f, (float)Screen.width / 8f), string.Empty) && taskJB.Stage > 29)
			{
				this.PlaceBrickMode = true;
				this.PlaceHedgehogMode = false;
				this.PlaceClipMode = false;
				this.jiansu1 = false;
				this.sound.GetComponent<audio00>().dianji.Play();
			}
		}
	}

	/// <summary>
	/// The intro window covers the whole screen and shows the new item with its cost and the level
	/// goal. Its ok button clears tawindow and PauseState.Flag, which lets the countdown in Update
	/// run.
	/// </summary>
	private void taWindow(int windowID)
	{
		GUI.DrawTexture(new Rect(0f, 0f, (float)Screen.width, (float)Screen.height / 1.12f), this.tsban);
		GUI.Label(new Rect((float)Screen.width / 3f, (float)Screen.height / 5.5f, 2000f, 50f), "获得新道具！", this.style0);
		GUI.DrawTexture(new Rect((float)(Screen.width / 8), (float)Screen.height / 3.5f, (float)(Screen.width / 6), (float)(Screen.width / 6)), this.ItemUnlockIcon);
		GUI.DrawTexture(new Rect((float)Screen.width / 6.6f, (float)Screen.height / 3.3f, (float)Screen.width / 9.5f, (float)Screen.width / 9.5f), this.HedgehogIcon);
		GUI.DrawTexture(new Rect((float)Screen.width / 6f, (float)Screen.height / 2.8f, (float)Screen.width / 9f, (float)Screen.height / 50f), this.Cost55Icon);
		GUI.Label(new Rect((float)Screen.width / 3.5f, (float)Screen.height / 3.3f, 2000f, 50f), "刺猬  滚啊滚,", this.style);
		GUI.Label(new Rect((float)Screen.width / 3.5f, (float)Screen.height / 2.95f, 2000f, 50f), "消灭直线范围内所有老鼠。", this.style);
		GUI.Label(new Rect((float)Screen.width / 7f, (float)Screen.height / 1.75f, 2000f, 50f), "目标：", this.style0);
		GUI.DrawTexture(new Rect((float)(Screen.width / 9), (float)Screen.height / 1.6f, (float)Screen.width / 3f, (float)(Screen.width / 6)), this.ItemGoalIcon);
		GUI.DrawTexture(new Rect((float)Screen.width / 6.9f, (float)Screen.height / 1.53f, (float)Screen.width / 11f, (float)Screen.width / 11f), this.GoalIcon2);
		GUI.DrawTexture(new Rect((float)Screen.width / 4.5f, (float)Screen.height / 1.56f, (float)Screen.width / 9.5f, (float)Screen.width / 9.5f), this.uimushu);
		GUI.DrawTexture(new Rect((float)Screen.width / 3.1f, (float)Screen.height / 1.56f, (float)Screen.width / 9.5f, (float)Screen.width / 9.5f), this.uigongshu);
		GUI.Label(new Rect((float)Screen.width / 2.2f, (float)Screen.height / 1.5f, 2000f, 50f), "消灭150只老鼠.", this.style);
		if (GUI.Button(new Rect((float)(Screen.width / 2) - (float)Screen.width / 7.6f, (float)Screen.height / 1.285f, (float)Screen.width / 3.8f, (float)Screen.height / 12f), string.Empty, GUI.skin.GetStyle("ok")))
		{
			this.sound.GetComponent<audio00>().click.Play();
			this.tawindow = false;
			PauseState.Flag = 0;
		}
	}

	/// <summary>
	/// Freezes time on every frame it is drawn. The middle button resumes by restoring timeScale
	/// and clearing quit, and the other two load scene 6 or 14 straight away.
	/// </summary>
	private void DoQuitWindow(int windowID)
	{
		Time.timeScale = 0f;
		if (GUI.Button(new Rect(((float)Screen.width - (float)Screen.width / 2f) / 2f, (float)Screen.width / 4.7f, (float)Screen.width / 2f, (float)Screen.width / 7f), string.Empty, GUI.skin.GetStyle("cxks")))
		{
			this.sound.GetComponent<audio00>().click.Play();
			Application.LoadLevel(6);
		}
		if (GUI.Button(new Rect(((float)Screen.width - (float)Screen.width / 1.8f) / 2f, (float)Screen.width / 25f, (float)Screen.width / 1.8f, (float)Screen.width / 6.2f), string.Empty, GUI.skin.GetStyle("fhyx")))
		{
			this.sound.GetComponent<audio00>().click.Play();
			Time.timeScale = 1f;
			this.quit = false;
		}
		if (GUI.Button(new Rect(((float)Screen.width - (float)Screen.width / 2.2f) / 2f, (float)Screen.width / 2.7f, (float)Screen.width / 2.2f, (float)Screen.width / 7.4f), string.Empty, GUI.skin.GetStyle("quit")))
		{
			this.sound.GetComponent<audio00>().click.Play();
			Application.LoadLevel(14);
		}
	}

	/// <summary>
	/// Keeps time frozen and Help009.window at 1 while open; the close button resets both.
	/// </summary>
	private void DoAudioWindow(int windowID)
	{
		Time.timeScale = 0f;
		Help009.window = 1;
		GUI.DrawTexture(new Rect(((float)Screen.width - (float)Screen.width / 1.5f) / 2f, (float)(Screen.width / 30), (float)Screen.width / 1.5f, (float)Screen.width / 2f), this.shezhiban);
		// The icons and the toggles handle only the values 0 and 1; any other volume value gets no
		// icon and is left unchanged by a click.
		if (audio00.EffectVolume == 1)
		{
			GUI.DrawTexture(new Rect(((float)Screen.width - (float)Screen.width / 5.5f) / 2f, (float)Screen.width / 4.4f, (float)Screen.width / 5f, (float)Screen.width / 10f), this.audioON);
		}
		if (audio00.EffectVolume == 0)
		{
			GUI.DrawTexture(new Rect(((float)Screen.width - (float)Screen.width / 5.5f) / 2f, (float)Screen.width / 4.4f, (float)Screen.width / 5f, (float)Screen.width / 10f), this.audioOFF);
		}
		if (audio00.MusicVolume == 1)
		{
			GUI.DrawTexture(new Rect(((float)Screen.width - (float)Screen.width / 5.5f) / 2f, (float)Screen.width / 3f, (float)Screen.width / 5f, (float)Screen.width / 10f), this.audioON);
		}
		if (audio00.MusicVolume == 0)
		{
			GUI.DrawTexture(new Rect(((float)Screen.width - (float)Screen.width / 5.5f) / 2f, (float)Screen.width / 3f, (float)Screen.width / 5f, (float)Screen.width / 10f), this.audioOFF);
		}
		if (GUI.Button(new Rect(((float)Screen.width - (float)Screen.width / 5.5f) / 2f, (float)Screen.width / 4.4f, (float)Screen.width / 5f, (float)Screen.width / 10f), string.Empty))
		{
			this.sound.GetComponent<audio00>().click.Play();
			if (audio00.EffectVolume == 1)
			{
				audio00.EffectVolume = 0;
			}
			else if (audio00.EffectVolume == 0)
			{
				audio00.EffectVolume = 1;
			}
		}
		if (GUI.Button(new Rect(((float)Screen.width - (float)Screen.width / 5.5f) / 2f, (float)Screen.width / 3f, (float)Screen.width / 5f, (float)Screen.width / 10f), string.Empty))
		{
			this.sound.GetComponent<audio00>().click.Play();
			if (audio00.MusicVolume == 1)
			{
				audio00.MusicVolume = 0;
			}
			else if (audio00.MusicVolume == 0)
			{
				audio00.MusicVolume = 1;
			}
		}
		if (GUI.Button(new Rect((float)Screen.width / 1.45f, (float)(Screen.width / 2 - Screen.width / 8), (float)(Screen.width / 8), (float)(Screen.width / 8)), this.close))
		{
			this.sound.GetComponent<audio00>().click.Play();
			this.audiowindow = false;
			Time.timeScale = 1f;
			Help009.window = 0;
		}
	}

	/// <summary>
	/// Runs every frame while the result window is open, so the star count and the saves happen
	/// again and again.
	/// </summary>
	private void DotaskWindow(int windowID)
	{
		// This reads star before the threshold checks below update it, so on the first frame it
		// still holds the value from earlier frames.
		if (UIxinshou06.star > 0)
		{
			custom.x7 = 1;
			PlayerPrefs.SetInt("x7", custom.x7);
		}
		float width = (float)Screen.width;
		float height = (float)Screen.height;
		if (UIxinshou06.star > 0)
		{
			GUI.DrawTexture(new Rect(width / 5f, 0f, width / 1.7f, height / 3.5f), this.task1);
		}
		if (UIxinshou06.star < 1)
		{
			GUI.DrawTexture(new Rect(width / 5f, 0f, width / 1.7f, height / 3.5f), this.task0);
		}
		GUI.DrawTexture(new Rect(width / 11f * 3.8f, height / 4.6f, width / 12f, width / 12f), this.empty);
		GUI.DrawTexture(new Rect(width / 11f * 5f, height / 4.6f, width / 12f, width / 12f), this.empty);
		GUI.DrawTexture(new Rect(width / 11f * 6.1f, height / 4.6f, width / 12f, width / 12f), this.empty);
		// The star rises stepwise with the kill count, and each earned star is drawn at its
		// falling y, start1y to start3y.
		if (taskJB.killamt > 149)
		{
			GUI.DrawTexture(new Rect(width / 11f * 3.8f, this.start1y, width / 12f, width / 12f), this.closeButton);
			UIxinshou06.star = 1;
		}
		if (taskJB.killamt > 224)
		{
			UIxinshou06.star = 2;
			GUI.DrawTexture(new Rect(width / 11f * 5f, this.start2y, width / 12f, width / 12f), this.closeButton);
			if ((this.start2y < (float)Screen.height / 4.5f || this.start2y == (float)Screen.height / 4.5f) && this.start2 == 0f)
			{
				this.sound.GetComponent<audio00>().start.Play();
				this.start2 = 1f;
			}
		}
		if (taskJB.killamt > 299)
		{
			UIxinshou06.star = 3;
			GUI.DrawTexture(new Rect(width / 11f * 6.1f, this.start3y, width / 12f, width / 12f), this.closeButton);
			if ((this.start3y < (float)Screen.height / 4.5f || this.start3y == (float)Screen.height / 4.5f) && this.start3 == 0f)
			{
				this.sound.GetComponent<audio00>().start.Play();
				this.start3 = 1f;
			}
		}
		// Odd and even AnimationTick values switch between the two next-button sizes, which makes
		// the pulse.
		if (this.AnimationTick % 2f == 0f)
		{
			this.nextsize = (float)Screen.width / 7f;
			this.NextButtonX = width / 11f * 7.9f;
			this.nextposy = height / 3.2f;
		}
		if (this.AnimationTick % 2f > 0f)
		{
			this.nextsize = (float)Screen.width / 6.5f;
			this.NextButtonX = width / 11f * 7.86f;
			this.nextposy = height / 3.25f;
		}
		// The buttons stay hidden until the last earned star has fallen below Screen.height / 4.4,
		// or at once when no star was earned. The same condition guards all three buttons.
		if ((UIxinshou06.star < 1 || (UIxinshou06.star == 1 && this.start1y < (float)Screen.height / 4.4f) || (UIxinshou06.star == 2 && this.start2y < (float)Screen.height / 4.4f) || (UIxinshou06.star == 3 && this.start3y < (float)Screen.height / 4.4f)) && GUI.Button(new Rect(width / 11f * 1.6f, height / 3.2f, (float)Screen.width / 7f, (float)Screen.width / 7f), string.Empty, GUI.skin.GetStyle("replay")))
		{
			this.sound.GetComponent<audio00>().click.Play();
			this.taskwindow = false;
			Application.LoadLevel(6);
		}
		if ((UIxinshou06.star < 1 || (UIxinshou06.star == 1 && this.start1y < (float)Screen.height / 4.4f) || (UIxinshou06.star == 2 && this.start2y < (float)Screen.height / 4.4f) || (UIxinshou06.star == 3 && this.start3y < (float)Screen.height / 4.4f)) && GUI.Button(new Rect(width / 11f * 4.75f, height / 3.2f, (float)Screen.width / 7f, (float)Screen.width / 7f), string.Empty, GUI.skin.GetStyle("custom")))
		{
			this.sound.GetComponent<audio00>().click.Play();
			this.taskwindow = false;
			Application.LoadLevel(14);
		}
		// The next button also needs at least one star, and it loads scene 7.
		if ((UIxinshou06.star < 1 || (UIxinshou06.star == 1 && this.start1y < (float)Screen.height / 4.4f) || (UIxinshou06.star == 2 && this.start2y < (float)Screen.height / 4.4f) || (UIxinshou06.star == 3 && this.start3y < (float)Screen.height / 4.4f)) && UIxinshou06.star > 0 && GUI.Button(new Rect(this.NextButtonX, this.nextposy, this.nextsize, this.nextsize), string.Empty, GUI.skin.GetStyle("next")))
		{
			this.sound.GetComponent<audio00>().click.Play();
			this.taskwindow = false;
			Application.LoadLevel(7);
		}
		// Writes the new star count under key s6 when it beats custom02.s6, a value this code
		// never updates.
		if (UIxinshou06.star > custom02.s6)
		{
			PlayerPrefs.SetInt("s6", UIxinshou06.star);
		}
	}

	/// <summary>
	/// Death window: a full-screen overlay with two buttons, one that loads scene 6 and one that
	/// loads scene 14.
	/// </summary>
	private void DokillWindow(int windowID)
	{
		GUI.DrawTexture(new Rect(0f, 0f, (float)Screen.width, (float)Screen.height), this.heiban);
		GUI.DrawTexture(new Rect(0f, (float)Screen.height / 3f, (float)Screen.width, (float)Screen.height / 4f), this.killwin);
		if (GUI.Button(new Rect((float)Screen.width / 9f, (float)Screen.height / 1.8f, (float)Screen.width / 7f, (float)Screen.width / 7f), string.Empty, GUI.skin.GetStyle("replay")))
		{
			this.sound.GetComponent<audio00>().click.Play();
			this.killwindow = false;
			Application.LoadLevel(6);
		}
		if (GUI.Button(new Rect((float)Screen.width / 1.25f, (float)Screen.height / 1.8f, (float)Screen.width / 7f, (float)Screen.width / 7f), string.Empty, GUI.skin.GetStyle("custom")))
		{
			this.sound.GetComponent<audio00>().click.Play();
			this.killwindow = false;
			Application.LoadLevel(14);
		}
	}

	/// <summary>
	/// Shows the loaded screenshot and keeps time frozen. Both buttons clear capture and imgTexture
	/// and restore time, and sharing also sets quit, which opens the quit window and stops this one
	/// being drawn.
	/// </summary>
	private void DoCaptureWindow(int windowID)
	{
		Time.timeScale = 0f;
		GUI.DrawTexture(new Rect(0f, 0f, (float)Screen.width, (float)Screen.height / 1.12f), this.tsban);
		GUI.Label(new Rect((float)Screen.width / 8f, (float)Screen.height / 5.2f, 2000f, 50f), "分享是一种美德。", this.style);
		if (this.imgTexture != null)
		{
			GUI.DrawTexture(new Rect((float)Screen.width / 4f, (float)Screen.height / 4f, (float)Screen.width / 2f, (float)Screen.height / 2.05f), this.imgTexture);
		}
		if (GUI.Button(new Rect((float)Screen.width / 1.2f, (float)Screen.height / 10f, (float)Screen.width / 8f, (float)Screen.width / 8f), this.close))
		{
			this.capture = false;
			Time.timeScale = 1f;
			this.imgTexture = null;
		}
		if (GUI.Button(new Rect((float)(Screen.width / 2) - (float)Screen.width / 7.6f, (float)Screen.height / 1.285f, (float)Screen.width / 3.8f, (float)Screen.height / 12f), string.Empty, GUI.skin.GetStyle("share")))
		{
			// ShareFriend.shareFriend is called with two empty strings.
			com.tortevik.share.ShareFriend.shareFriend(string.Empty, string.Empty);
			this.capture = false;
			Time.timeScale = 1f;
			this.imgTexture = null;
			this.quit = true;
		}
	}

	/// <summary>
	/// First step of the capture chain: ask Unity to write the screenshot, yield one frame, then
	/// hand over to gettimego.
	/// </summary>
	private IEnumerator CaptureImage()
	{
		Application.CaptureScreenshot("Screenshot.jpg");
		yield return null;
		base.StartCoroutine(this.gettimego());
		yield break;
	}

	private IEnumerator gettimego()
	{
		// Waits one scaled second before loading the file, which is why time is set back to 1
		// before the chain starts.
		yield return new WaitForSeconds(1f);
		base.StartCoroutine(this.GetTexture("file://" + com.tortevik.share.ShareFriend.getCaptureImagePath()));
		yield break;
	}

	private IEnumerator GetTexture(string url)
	{
		WWW www = new WWW(url);
		yield return www;
		// The capture window opens only when the load finishes with no error; on failure capture
		// stays false and nothing is shown.
		if (www.isDone && www.error == null)
		{
			this.imgTexture = www.texture;
			this.capture = true;
		}
		yield break;
	}
}
