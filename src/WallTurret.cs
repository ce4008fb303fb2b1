/*
 * Runs one turret that starts closed, lets the player pick a firing side, then fires short bursts
 * when tapped. Start raycasts forward to read which collider the turret sits on and stores a side
 * mask in URDL. While the state is initial, OnGUI shows arrow buttons for the allowed sides, and a
 * press rotates the object, sets fangxiang and opens it. Update then runs the cycle open, fire,
 * close and open again on timers, using Time.time deadlines and counters. It also handles
 * upgrades, which spend 40 from taskJB.JB and replace the object with levelPrefab, and the sleep
 * and destroy coroutines that other code starts.
 */
using UnityEngine;
using System.Collections;
using System;

public class WallTurret : MonoBehaviour
{
    /// <summary>
    /// Wall-clock times used to detect two taps on the turret less than 500 ms apart.
    /// </summary>
    private DateTime t1, t2;
    /// <summary>
    /// Set to 1 by the first left click on the turret, which arms the touch upgrade check; nothing
    /// in this class sets it back to 0.
    /// </summary>
    private int i;
    public projectileEE projectilePrefab;
    /// <summary>
    /// Time.time before which no further shot may spawn.
    /// </summary>
    private float nextFire = 0.0f;
    /// <summary>
    /// Shared 0.1 s tick deadline that drives both the time1 burst counter and the time2 reopen
    /// counter.
    /// </summary>
    private float nexttime = 0.0f;
    /// <summary>
    /// Side mask read in Start: 0 when no known collider name was hit, and 1 to 15 otherwise; OnGUI
    /// shows a different set of arrow buttons for each value.
    /// </summary>
    private float URDL = 0.0f;
	/// <summary>
	/// Side chosen in OnGUI and used by the Update raycasts: 1 up, 2 right, 3 down, 4 left, 0
	/// before any choice; it is also handed to the upgraded turret.
	/// </summary>
	private float fangxiang = 0.0f;
    private Vector3 bpos;
    private Vector3 epos;
    /// <summary>
    /// Update and OnGUI use the states in this order: initial, then open, then fire, then close,
    /// then back to open; levelUp and sleep block the normal cycle.
    /// </summary>
    public enum State
    {
        initial,
        open,
        fire,
        close,
        closetoopen,
        levelUp,
		sleep,
    }
    /// <summary>
    /// Public, so it can be set before Start runs; Start only reads the side mask when this is
    /// initial.
    /// </summary>
    public State state;
    public Texture heiban;
    public Texture upTexture;
    public Texture down;
    public Texture left;
    public Texture right;
    public Texture upup01;
    public Texture upup02;
    public Texture dianji;
    public Texture dianji02;
    /// <summary>
    /// Muzzle point: the origin of the target raycasts and the spawn pose for efire and every
    /// projectile.
    /// </summary>
    public Transform fire;
    public Transform efire;
    public GameObject destoryfx;
    public GameObject clickfx;
    public GameObject helpPrefab;
    /// <summary>
    /// Set when an open turret sees a tagged collider in line, and cleared only when a tap switches
    /// it to fire; while true, OnGUI draws the blinking tap hint.
    /// </summary>
    public bool tishi;
    public GameObject levelUpEffect;
    /// <summary>
    /// Point where the help, click, upgrade and destroy effects are spawned.
    /// </summary>
    public Transform effectPoint;
    public  eeelevel levelPrefab;
    public Transform checkPoint;
    /// <summary>
    /// Ticks up every 0.2 s; its parity (odd or even) picks between two textures or offsets, so
    /// hints blink or jiggle.
    /// </summary>
    private float xx;
    private float next;
    public GUISkin customSkin;
    public Texture close;
    /// <summary>
    /// Burst counter, advanced by 0.1 per tick while star is 1.
    /// </summary>
    private float time1;
    /// <summary>
    /// Reopen counter, advanced by 0.1 per tick while the state is close.
    /// </summary>
    private float time2;
    /// <summary>
    /// 1 from the first shot of a burst until time1 runs out, then 0.
    /// </summary>
    private float star;
    /// <summary>
    /// Screen offsets of the four arrow buttons, recomputed on every OnGUI pass during initial.
    /// </summary>
    private float posup;
    private float posdown;
    private float posleft;
    private float posright;
    /// <summary>
    /// Holds the audio00 component's sources; looked up by name once in Start.
    /// </summary>
    private GameObject sound;
    void Start()
    {
        // Seeds the double-tap timer, so the first touch is measured against spawn time.
        t1 = DateTime.Now;
        // The scene must contain an object named "sound" with an audio00 component, otherwise this
        // and every later sound call throws.
        sound = GameObject.Find("sound");
        sound.GetComponent<audio00>().eefangzhi.Play();    
        RaycastHit hit;
        // The object hit within 20 units in front of the turret is moved to z = 10 but keeps the
        // turret's x and y; de2 later puts it at z = 1.
        if (Physics.Raycast(transform.position, Vector3.forward, out hit, 20))
        {
            hit.transform.position = new Vector3(transform.position.x, transform.position.y, 10); ;
        }

        // Only a turret that starts closed reads its side mask; any other starting state leaves
        // URDL at 0.
        if (state == State.initial)//方向判断，绘制导出围墙,和可开启方向按钮
        {
            gameObject.animation.Play("close");
            RaycastHit hit1;
            // Each collider name maps to one fixed value. For example, TDUR gives 5, and OnGUI
            // then shows only the up and right buttons. A miss, or a name not listed, leaves URDL
            // at 0, so no buttons are drawn.
            if (Physics.Raycast(transform.position, Vector3.forward, out hit1, 15))
            {              
                if (hit1.collider.name == "TDU")
                {
                    URDL = 1;
                }
                if (hit1.collider.name == "TDR")
                {
                    URDL = 2;
                }
                if (hit1.collider.name == "TDD")
                {
                    URDL = 3;
                }
                if (hit1.collider.name == "TDL")
                {
                    URDL = 4;
                }
                if (hit1.collider.name == "TDUR")
                {
                    URDL = 5;
                }
                if (hit1.collider.name == "TDRD")
                {
                    URDL = 6;
                }
                if (hit1.collider.name == "TDDL")
                {
                    URDL = 7;
                }
                if (hit1.collider.name == "TDUL")
                {
                    URDL = 8;
                }
                if (hit1.collider.name == "TDUD")
                {
                    URDL = 9;
                }
                if (hit1.collider.name == "TDRL")
                {
                    URDL = 10;
                }
                if (hit1.collider.name == "TDURL")
                {
                    URDL = 11;
                }
                if (hit1.collider.name == "TDURD")
                {
                    URDL = 12;
                }
                if (hit1.collider.name == "TDRDL")
                {
                    URDL = 13;
                }
                if (hit1.collider.name == "TDUDL")
                {
                    URDL = 14;
                }
                if (hit1.collider.name == "TDURDL")
                {
                    URDL = 15;
                }
            }
        }
    }
    // Update is called once per frame
    void Update()
    {
        //ATT指示特效 
        if (taskJB.JB > 39)	
        {
            // Help003.help is read through the type, so every turret sees the same value. Only the
            // first turret to meet these conditions spawns helpPrefab, because the value 1 stops
            // any repeat; an upgrade later sets it to 2.
            if (Help003.help == 0 && state != State.initial)
            {
                Instantiate(helpPrefab, effectPoint.transform.position, Quaternion.identity);
                Help003.help = 1;
            }
        }
        // Blink clock: xx rises by one every 0.2 s no matter what the state is.
        if (Time.time > next)
        {
            next = Time.time + 0.2f;
            xx = xx + 1;
        }
        //开启和发射的触发器
        if (star == 1)
        {
            // While a burst is running, time1 gains 0.1 each time the shared nexttime deadline
            // passes, so it grows by about 0.1 every 0.1 s.
            if (Time.time > nexttime)
            {
                nexttime = Time.time + 0.1f;
                time1 = time1 + 0.1f;
            }

            // Once the counter passes 0.3 (a few ticks), a firing turret closes. star and time1
            // reset even if the state has meanwhile changed, for example to sleep.
            if (time1 > 0.3f)
            {
                if (state == State.fire)
                {
                    state = State.close;
                    gameObject.animation.Play("close");
                }
                time1 = 0;
                star = 0;
            }
        }
        // After a burst the turret stays closed until time2 passes 0.4, then reopens with the
        // transition clip followed by the open clip.
        if (state == State.close)
        {
            if (Time.time > nexttime)
            {
                nexttime = Time.time + 0.1f;
                time2 = time2 + 0.1f;
            }
            if (time2 > 0.4f)
            {
                state = State.open;
                gameObject.animation.Play("closetoopen");
                gameObject.animation.PlayQueued("open");
                time2 = 0;
            }
        }
       //手指点击开启
        if (Input.GetMouseButtonDown(0))
        {
            var wpos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            // Hit test: the click counts when its world point lies inside a square reaching 12
            // units on each side of the turret's position.
            if (transform.position.x - 12 < wpos.x)
            {
                if (wpos.x < transform.position.x + 12)
                {
                    if (transform.position.y - 12 < wpos.y)
                    {
                        if (wpos.y < transform.position.y + 12)
                        {
                            // Only an open turret starts firing; a tap in any other state does
                            // nothing here. Clearing tishi hides the hint.
                            if (state == State.open)
                            {
                                state = State.fire;
                                sound.GetComponent<audio00>().eepen.Play();
                                sound.GetComponent<audio00>().EnemyFireSpraySound.Play();
                                tishi = false;
                            }
                        }
                    }
                }
            }
        }
        //向上是否可射击
        RaycastHit hitu;
        // Each of the four blocks casts 8 units from the muzzle along the side chosen in fangxiang
        // and sets tishi when the collider carries one of five tags.
        if (state == State.open && fangxiang == 1)
        {
            if (Physics.Raycast(fire.transform.position, Vector3.up, out hitu, 8))
            {
                // Any of these five tags counts as a target in line; other tags leave tishi
                // unchanged.
                if (hitu.collider.tag == "shu01" || hitu.collider.tag == "shu" || hitu.collider.tag == "xiaoshu01" || hitu.collider.tag == "mushu01" || hitu.collider.tag == "zshu")
                {
                    tishi = true;
                }
            }           
        }
        //向右是否可射击
        RaycastHit hitr;
        // Same check to the right, for fangxiang 2.
        if (state == State.open && fangxiang == 2)
        {
            if (Physics.Raycast(fire.transform.position, Vector3.right, out hitr, 8))
            {
                if (hitr.collider.tag == "shu01" || hitr.collider.tag == "shu" || hitr.collider.tag == "xiaoshu01" || hitr.collider.tag == "mushu01" || hitr.collider.tag == "zshu")
                {
                    tishi = true;
                }
            }
        }
        //向下是否可射击
        RaycastHit hitd;
        // Same check downward, for fangxiang 3.
        if (state == State.open && fangxiang == 3)
        {
            if (Physics.Raycast(fire.transform.position, Vector3.down, out hitd, 8))
            {
                if (hitd.collider.tag == "shu01" || hitd.collider.tag == "shu" || hitd.collider.tag == "xiaoshu01" || hitd.collider.tag == "mushu01" || hitd.collider.tag == "zshu")
                {
                    tishi = true;
                }
            }
        }
        //向左是否可射击
        RaycastHit hitl;
        // Same check to the left, for fangxiang 4.
        if (state == State.open && fangxiang == 4)
        {
            if (Physics.Raycast(fire.transform.position, Vector3.left, out hitl, 8))
            {
                if (hitl.collider.tag == "shu01" || hitl.collider.tag == "shu" || hitl.collider.tag == "xiaoshu01" || hitl.collider.tag == "mushu01" || hitl.collider.tag == "zshu")
                {
                    tishi = true;
                }
            }
        }
		//发射产生
        if (state == State.fire && Time.time > nextFire)
        {
            // Shots are at least 0.25 s apart, so the short burst window fits only a couple of
            // shots.
            nextFire = Time.time + 0.25f;
            // Starts or keeps the burst timer. time1 is not reset here, so the burst length counts
            // from the first shot.
            star = 1;
            gameObject.animation.Play("fire");
            // The muzzle effect and the projectile both copy the muzzle's position and rotation.
            Instantiate(efire, fire.transform.position, fire.transform.rotation);
            projectileEE clone = Instantiate(projectilePrefab, fire.transform.position, fire.transform.rotation) as projectileEE;
            // Every projectile gets the same curDir of (0, 0, 1); only the muzzle rotation passed
            // to Instantiate differs between sides.
            clone.curDir = new Vector3(0.0f, 0.0f,1f); 
        }
		
        //升级控制
        if (Input.GetMouseButtonDown(2))
        {
            // Middle-click upgrade: needs taskJB.JB of at least 40 and a state other than initial
            // or levelUp, so a sleeping turret can still be upgraded.
            if (taskJB.JB > 39 && state != State.initial && state != State.levelUp )
            {
                var wpos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                if (transform.position.x - 12 < wpos.x)
                {
                    if (wpos.x < transform.position.x + 12)
                    {
                        if (transform.position.y - 12 < wpos.y)
                        {
                            if (wpos.y < transform.position.y + 12)
                            {
                                Instantiate(levelUpEffect, effectPoint.transform.position, Quaternion.identity);
                                // Setting levelUp first blocks a second upgrade during the 0.2 s
                                // before de() replaces the object.
                                state = State.levelUp;
                                StartCoroutine(de());
                                // Spends exactly 40. Because of the check above, JB cannot go
                                // negative here.
                                taskJB.JB = taskJB.JB - 40;
                                // The value 2 enables the upgrade-available icon in OnGUI for
                                // every turret.
                                Help003.help = 2;                                      
                            }
                        }
                    }
                }
            }
        }
        //电脑下点击升级UI
        if (Input.GetMouseButtonDown(0))
        {
            // A left click inside the same 12-unit square spawns the click effect and arms the
            // touch upgrade by setting i.
            if (state != State.initial && state != State.levelUp )
            {
                var wpos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                if (transform.position.x - 12 < wpos.x)
                {
                    if (wpos.x < transform.position.x + 12)
                    {
                        if (transform.position.y - 12 < wpos.y)
                        {
                            if (wpos.y < transform.position.y + 12)
                            {
                            Instantiate(clickfx, effectPoint.transform.position, Quaternion.identity);
                            i = 1;
                            }
                        }
                    }
                }
            }
        }
        //手机下点击升级
        foreach (Touch touch in Input.touches)
        {
            // Each active touch is tested against the same 12-unit square as the mouse clicks.
            var wpos = Camera.main.ScreenToWorldPoint(touch.position);
            if (transform.position.x - 12 < wpos.x)
            {
                if (wpos.x < transform.position.x + 12)
                {
                    if (transform.position.y - 12 < wpos.y)
                    {
                        if (wpos.y < transform.position.y + 12)
                        {
                            // Only the start of a touch counts, and only after i has been armed.
                            if (i == 1 && touch.phase == TouchPhase.Began)
                            {
                                t2 = DateTime.Now;
                                // Two taps less than 500 ms apart upgrade the turret. For example,
                                // taps at 10.00 s and 10.30 s differ by 300 ms, which passes; taps
                                // at 10.00 s and 10.70 s do not. DateTime.Now is wall-clock time,
                                // so Time.timeScale does not affect it.
                                if (t2 - t1 < (new TimeSpan(0, 0, 0, 0, 500)))
                                {
                                    if (taskJB.JB > 39 && state != State.initial && state != State.levelUp )
                                    {
                                        Instantiate(levelUpEffect, effectPoint.transform.position, Quaternion.identity);
                                        state = State.levelUp;
                                        StartCoroutine(de());
                                        taskJB.JB = taskJB.JB - 40;
                                        Help003.help = 2;
                                    }
                                }
                                // Every qualifying tap becomes the new reference, whether or not
                                // it triggered an upgrade.
                                t1 = t2;
                             
                            }
                        }
                    }
                }
            }            
        }
    }
	//ui绘制
    void OnGUI()
    {
        // customSkin styles every button and texture drawn below.
        GUI.skin = customSkin;
		//开启和可升级提示
        if (taskJB.JB > 39 && state != State.initial && state != State.levelUp)
        {
            if (Help003.help > 1)
            {
                Vector3 pos1 = Camera.main.WorldToScreenPoint(this.gameObject.transform.position);
                // WorldToScreenPoint measures y from the bottom, while GUI measures it from the
                // top, so y is flipped.
                pos1 = new Vector3(pos1.x, Screen.height - pos1.y, 0);
                if (xx % 2 == 0)
                {
                    // Square of side Screen.width / 18, centred on x and sitting just above the
                    // turret. For example, a 1080-wide screen gives a 60 px square placed 30 px
                    // left and 60 px up.
                    GUI.DrawTexture(new Rect(pos1.x - Screen.width / 36f, pos1.y - Screen.width / 18f, Screen.width / 18f, Screen.width / 18f), upup01);
                }
                if (xx % 2 > 0)
                {
                    GUI.DrawTexture(new Rect(pos1.x - Screen.width / 36f, pos1.y - Screen.width / 18f, Screen.width / 18f, Screen.width / 18f), upup02);
                }
            }
        }
        // Tap hint for an open turret with a target in line.
        if (tishi)
        {
            Vector3 pos1 = Camera.main.WorldToScreenPoint(this.gameObject.transform.position);
            pos1 = new Vector3(pos1.x, Screen.height - pos1.y, 0);
            //主角点击提示
            if (xx % 2 == 0)
            {
                // A box of width/10 by width/13 placed above the turret. Its top moves between
                // width/8.1 and width/8 as xx changes parity, so it bobs by about 2 px on a
                // 1080-wide screen.
                GUI.DrawTexture(new Rect(pos1.x - Screen.width / 20f, pos1.y - Screen.width / 8.1f, Screen.width / 10f, Screen.width / 13f), dianji02);
            }
            if (xx % 2 > 0)
            {
                GUI.DrawTexture(new Rect(pos1.x - Screen.width / 20f, pos1.y - Screen.width / 8f, Screen.width / 10f, Screen.width / 13f), dianji);
            }
        }
        // Direction choice: the arrow buttons stay up only while the state is initial, and a press
        // moves the state to open, which removes them on the next pass.
        if (state == State.initial)
        {
            Vector3 pos = Camera.main.WorldToScreenPoint(this.gameObject.transform.position);
            pos = new Vector3(pos.x, Screen.height - pos.y, 0);

            // Even ticks place the buttons 100 px up or left and 40 px down or right; odd ticks
            // move each one 3 px toward the turret, which makes them jiggle.
            if (xx % 2 == 0)
            {
                posup = pos.y - 100;
                posleft = pos.x - 100;
                posdown = pos.y + 40;
                posright = pos.x + 40;
            }
            if (xx % 2 > 0)
            {
                posup = pos.y - 97;
                posleft = pos.x - 97;
                posdown = pos.y + 37;
                posright = pos.x + 37;
            }
            // Value 15: all four sides are offered.
            if (URDL == 15)
            {
                if (GUI.Button(new Rect(pos.x - 40, posup, 80, 60), upTexture))
                {
                    // Each button sets its rotation, fangxiang and open state, then plays the
                    // opening clips and the choice sound; up turns the object by (0, 90, -90).
                    gameObject.transform.Rotate(0, 90, -90);
                    fangxiang = 1;
                    state = State.open;
                    gameObject.animation.Play("closetoopen");
                    gameObject.animation.PlayQueued("open");
                    sound.GetComponent<audio00>().eefangxiang.Play();
                }
                // Choosing left applies no rotation, so the spawn orientation stays in use for
                // left.
                if (GUI.Button(new Rect(posleft, pos.y - 40, 60, 80), left))
                {
                    state = State.open;
                    fangxiang = 4;
                    gameObject.animation.Play("closetoopen");
                    gameObject.animation.PlayQueued("open");
                    sound.GetComponent<audio00>().eefangxiang.Play();
                }
                if (GUI.Button(new Rect(pos.x - 40, posdown, 80, 60), down))
                {
                    // Down turns the object by (0, 270, 90).
                    gameObject.transform.Rotate(0, 270, 90);
                    fangxiang = 3;
                    state = State.open;
                    gameObject.animation.Play("closetoopen");
                    gameObject.animation.PlayQueued("open");
                    sound.GetComponent<audio00>().eefangxiang.Play();
                }
                if (GUI.Button(new Rect(posright, pos.y - 40, 60, 80), right))
                {
                    // Right turns the object by (0, 180, 0).
                    gameObject.transform.Rotate(0, 180, 0);
                    fangxiang = 2;
                    state = State.open;
                    gameObject.animation.Play("closetoopen");
                    gameObject.animation.PlayQueued("open");
                    sound.GetComponent<audio00>().eefangxiang.Play();
                }
            }
            // Values 1 to 4 offer a single side: up, right, down and left, in that order.
            if (URDL == 1)
            {
                if (GUI.Button(new Rect(pos.x - 40, posup, 80, 60), upTexture))
                {
                    gameObject.transform.Rotate(0, 90, -90);
                    fangxiang = 1;
                    state = State.open;
                    gameObject.animation.Play("closetoopen");
                    gameObject.animation.PlayQueued("open");
                    sound.GetComponent<audio00>().eefangxiang.Play();
                }
            }
            if (URDL == 2)
            {
                if (GUI.Button(new Rect(posright, pos.y - 40, 60, 80), right))
                {
                    gameObject.transform.Rotate(0, 180, 0);
                    fangxiang = 2;
                    state = State.open;
                    gameObject.animation.Play("closetoopen");
                    gameObject.animation.PlayQueued("open");
                    sound.GetComponent<audio00>().eefangxiang.Play();
                }
            }
            if (URDL == 3)
            {
                if (GUI.Button(new Rect(pos.x - 40, posdown, 80, 60), down))
                {
                    gameObject.transform.Rotate(0, 270, 90);
                    fangxiang = 3;
                    state = State.open;
                    gameObject.animation.Play("closetoopen");
                    gameObject.animation.PlayQueued("open");
                    sound.GetComponent<audio00>().eefangxiang.Play();
                }
            }
            if (URDL == 4)
            {

                if (GUI.Button(new Rect(posleft, pos.y - 40, 60, 80), left))
                {
                    state = State.open;
                    fangxiang = 4;
                    gameObject.animation.Play("closetoopen");
                    gameObject.animation.PlayQueued("open");
                    sound.GetComponent<audio00>().eefangxiang.Play();
                }
            }
            // Values 5 to 8 offer two neighbouring sides: up and right, down and right, left and
            // down, then up and left.
            if (URDL == 5)
            {
                if (GUI.Button(new Rect(pos.x - 40, posup, 80, 60), upTexture))
                {
                    gameObject.transform.Rotate(0, 90, -90);
                    fangxiang = 1;
                    state = State.open;
                    gameObject.animation.Play("closetoopen");
                    gameObject.animation.PlayQueued("open");
                    sound.GetComponent<audio00>().eefangxiang.Play();
                }
                if (GUI.Button(new Rect(posright, pos.y - 40, 60, 80), right))
                {
                    gameObject.transform.Rotate(0, 180, 0);
                    fangxiang = 2;
                    state = State.open;
                    gameObject.animation.Play("closetoopen");
                    gameObject.animation.PlayQueued("open");
                    sound.GetComponent<audio00>().eefangxiang.Play();
                }
            }
            if (URDL == 6)
            {
                if (GUI.Button(new Rect(pos.x - 40, posdown, 80, 60), down))
                {
                    gameObject.transform.Rotate(0, 270, 90);
                    fangxiang = 3;
                    state = State.open;
                    gameObject.animation.Play("closetoopen");
                    gameObject.animation.PlayQueued("open");
                    sound.GetComponent<audio00>().eefangxiang.Play();
                }
                if (GUI.Button(new Rect(posright, pos.y - 40, 60, 80), right))
                {
                    gameObject.transform.Rotate(0, 180, 0);
                    fangxiang = 2;
                    state = State.open;
                    gameObject.animation.Play("closetoopen");
                    gameObject.animation.PlayQueued("open");
                    sound.GetComponent<audio00>().eefangxiang.Play();
                }
            }
            if (URDL == 7)
            {
                if (GUI.Button(new Rect(posleft, pos.y - 40, 60, 80), left))
                {
                    state = State.open;
                    fangxiang = 4;
                    gameObject.animation.Play("closetoopen");
                    gameObject.animation.PlayQueued("open");
                    sound.GetComponent<audio00>().eefangxiang.Play();
                }
                if (GUI.Button(new Rect(pos.x - 40, posdown, 80, 60), down))
                {
                    gameObject.transform.Rotate(0, 270, 90);
                    fangxiang = 3;
                    state = State.open;
                    gameObject.animation.Play("closetoopen");
                    gameObject.animation.PlayQueued("open");
                    sound.GetComponent<audio00>().eefangxiang.Play();
                }
            }
            if (URDL == 8)
            {
                if (GUI.Button(new Rect(pos.x - 40, posup, 80, 60), upTexture))
                {
                    gameObject.transform.Rotate(0, 90, -90);
                    fangxiang = 1;
                    state = State.open;
                    gameObject.animation.Play("closetoopen");
                    gameObject.animation.PlayQueued("open");
                    sound.GetComponent<audio00>().eefangxiang.Play();
                }
                if (GUI.Button(new Rect(posleft, pos.y - 40, 60, 80), left))
                {
                    state = State.open;
                    fangxiang = 4;
                    gameObject.animation.Play("closetoopen");
                    gameObject.animation.PlayQueued("open");
                    sound.GetComponent<audio00>().eefangxiang.Play();
                }
            }
            // Values 9 and 10 offer opposite pairs: up and down, then left and right.
            if (URDL == 9)
            {
                if (GUI.Button(new Rect(pos.x - 40, posup, 80, 60), upTexture))
                {
                    gameObject.transform.Rotate(0, 90, -90);
                    fangxiang = 1;
                    state = State.open;
                    gameObject.animation.Play("closetoopen");
                    gameObject.animation.PlayQueued("open");
                    sound.GetComponent<audio00>().eefangxiang.Play();
                }
                if (GUI.Button(new Rect(pos.x - 40, posdown, 80, 60), down))
                {
                    gameObject.transform.Rotate(0, 270, 90);
                    fangxiang = 3;
                    state = State.open;
                    gameObject.animation.Play("closetoopen");
                    gameObject.animation.PlayQueued("open");
                    sound.GetComponent<audio00>().eefangxiang.Play();
                }
            }
            if (URDL == 10)
            {
                if (GUI.Button(new Rect(posleft, pos.y - 40, 60, 80), left))
                {
                    state = State.open;
                    fangxiang = 4;
                    gameObject.animation.Play("closetoopen");
                    gameObject.animation.PlayQueued("open");
                    sound.GetComponent<audio00>().eefangxiang.Play();
                }
                if (GUI.Button(new Rect(posright, pos.y - 40, 60, 80), right))
                {
                    gameObject.transform.Rotate(0, 180, 0);
                    fangxiang = 2;
                    state = State.open;
                    gameObject.animation.Play("closetoopen");
                    gameObject.animation.PlayQueued("open");
                    sound.GetComponent<audio00>().eefangxiang.Play();
                }
            }
            // Values 11 to 14 offer three sides. 11 is up, left and right; 12 is up, down and
            // right.
            if (URDL == 11)
            {
                if (GUI.Button(new Rect(pos.x - 40, posup, 80, 60), upTexture))
                {
                    gameObject.transform.Rotate(0, 90, -90);
                    fangxiang = 1;
                    state = State.open;
                    gameObject.animation.Play("closetoopen");
                    gameObject.animation.PlayQueued("open");
                    sound.GetComponent<audio00>().eefangxiang.Play();
                }
                if (GUI.Button(new Rect(posleft, pos.y - 40, 60, 80), left))
                {
                    state = State.open;
                    fangxiang = 4;
                    gameObject.animation.Play("closetoopen");
                    gameObject.animation.PlayQueued("open");
                    sound.GetComponent<audio00>().eefangxiang.Play();
                }
                if (GUI.Button(new Rect(posright, pos.y - 40, 60, 80), right))
                {
                    gameObject.transform.Rotate(0, 180, 0);
                    fangxiang = 2;
                    state = State.open;
                    gameObject.animation.Play("closetoopen");
                    gameObject.animation.PlayQueued("open");
                    sound.GetComponent<audio00>().eefangxiang.Play();
                }
            }
            if (URDL == 12)
            {
                if (GUI.Button(new Rect(pos.x - 40, posup, 80, 60), upTexture))
                {
                    gameObject.transform.Rotate(0, 90, -90);
                    fangxiang = 1;
                    state = State.open;
                    gameObject.animation.Play("closetoopen");
                    gameObject.animation.PlayQueued("open");
                    sound.GetComponent<audio00>().eefangxiang.Play();
                }
                if (GUI.Button(new Rect(pos.x - 40, posdown, 80, 60), down))
                {
                    gameObject.transform.Rotate(0, 270, 90);
                    fangxiang = 3;
                    state = State.open;
                    gameObject.animation.Play("closetoopen");
                    gameObject.animation.PlayQueued("open");
                    sound.GetComponent<audio00>().eefangxiang.Play();
                }
                if (GUI.Button(new Rect(posright, pos.y - 40, 60, 80), right))
                {
                    gameObject.transform.Rotate(0, 180, 0);
                    fangxiang = 2;
                    state = State.open;
                    gameObject.animation.Play("closetoopen");
                    gameObject.animation.PlayQueued("open");
                    sound.GetComponent<audio00>().eefangxiang.Play();
                }
            }
            // 13 is left, down and right.
            if (URDL == 13)
            {
                if (GUI.Button(new Rect(posleft, pos.y - 40, 60, 80), left))
                {
                    state = State.open;
                    fangxiang = 4;
                    gameObject.animation.Play("closetoopen");
                    gameObject.animation.PlayQueued("open");
                    sound.GetComponent<audio00>().eefangxiang.Play();
                }
                if (GUI.Button(new Rect(pos.x - 40, posdown, 80, 60), down))
                {
                    gameObject.transform.Rotate(0, 270, 90);
                    fangxiang = 3;
                    state = State.open;
                    gameObject.animation.Play("closetoopen");
                    gameObject.animation.PlayQueued("open");
                    sound.GetComponent<audio00>().eefangxiang.Play();
                }
                if (GUI.Button(new Rect(posright, pos.y - 40, 60, 80), right))
                {
                    gameObject.transform.Rotate(0, 180, 0);
                    fangxiang = 2;
                    state = State.open;
                    gameObject.animation.Play("closetoopen");
                    gameObject.animation.PlayQueued("open");
                    sound.GetComponent<audio00>().eefangxiang.Play();
                }
            }
            // 14 is up, left and down.
            if (URDL == 14)
            {
                if (GUI.Button(new Rect(pos.x - 40, posup, 80, 60), upTexture))
                {
                    gameObject.transform.Rotate(0, 90, -90);
                    fangxiang = 1;
                    state = State.open;
                    gameObject.animation.Play("closetoopen");
                    gameObject.animation.PlayQueued("open");
                    sound.GetComponent<audio00>().eefangxiang.Play();
                }
                if (GUI.Button(new Rect(posleft, pos.y - 40, 60, 80), left))
                {
                    state = State.open;
                    fangxiang = 4;
                    gameObject.animation.Play("closetoopen");
                    gameObject.animation.PlayQueued("open");
                    sound.GetComponent<audio00>().eefangxiang.Play();
                }
                if (GUI.Button(new Rect(pos.x - 40, posdown, 80, 60), down))
                {
                    gameObject.transform.Rotate(0, 270, 90);
                    fangxiang = 3;
                    state = State.open;
                    gameObject.animation.Play("closetoopen");
                    gameObject.animation.PlayQueued("open");
                    sound.GetComponent<audio00>().eefangxiang.Play();
                }
            }
        }
    }
    //点击爆炸
    public void destroyeee()
    {
        // Destruction is delayed through de2 and is not immediate.
        StartCoroutine(de2());
    }
	//开初道具睡觉
	public void sleepEBoss()
    {
        // Closes the turret from any state and reopens it after 20 s, always to open.
        state = State.sleep;
        gameObject.animation.Play("close");
        StartCoroutine(sleep3());
    }
    //吃掉道具睡觉
    public void sleepE()
    {
        // A turret still waiting for its side choice goes back to initial after sleeping, so the
        // arrow buttons come back; any other state wakes as open.
        if (state == State.initial)
        {
            state = State.sleep;
            gameObject.animation.Play("close");
            StartCoroutine(sleep2());
        }
        else
        {
            // While asleep, taps, firing and target checks stop working, because they need open or
            // fire.
            state = State.sleep;
            gameObject.animation.Play("close");
            StartCoroutine(sleep());
        }    
    }
    /// <summary>
    /// Waits 15 s and then sets open without checking what the state has become meanwhile.
    /// </summary>
    IEnumerator sleep()
    {
        yield return new WaitForSeconds(15);
        state = State.open;
        gameObject.animation.Play("closetoopen");
        gameObject.animation.PlayQueued("open");     
    }
    /// <summary>
    /// Waits 15 s and returns the turret to initial, where OnGUI shows the arrow buttons again.
    /// </summary>
    IEnumerator sleep2()
    {
        yield return new WaitForSeconds(15);
        state = State.initial;
        gameObject.animation.Play("closetoopen");
        gameObject.animation.PlayQueued("open");
    }
    /// <summary>
    /// Same as sleep but with a 20 s wait.
    /// </summary>
    IEnumerator sleep3()
    {
        yield return new WaitForSeconds(20);
        state = State.open;
        gameObject.animation.Play("closetoopen");
        gameObject.animation.PlayQueued("open");
    }
    IEnumerator de2()
    {
        // A 0.4 s wait before the death sound, removal and effect.
        yield return new WaitForSeconds(0.4f);
        sound.GetComponent<audio00>().eesiwang.Play();
        // Destroy takes effect only after the current frame, so the transform is still read below.
        Destroy(this.gameObject);
        Instantiate(destoryfx, effectPoint.transform.position, effectPoint.transform.rotation);
        RaycastHit hit;
        if (Physics.Raycast(transform.position, Vector3.forward, out hit, 20))
        {          
            // Pushes the object hit in front to z = 1, the reverse of the move in Start.
            hit.transform.position = new Vector3(transform.position.x, transform.position.y, 1); ;
        }	
					
    }
    //升级爆炸
    IEnumerator de()
    {      
        // A 0.2 s wait after the upgrade effect spawns before the swap.
        yield return new WaitForSeconds(0.2f);
		Destroy(this.gameObject);
		Instantiate(destoryfx, effectPoint.transform.position, effectPoint.transform.rotation);
		// The upgraded turret takes this turret's x, y and rotation at z = -1. It also gets its
		// fangxiang, so it keeps facing the chosen side.
		eeelevel leE = Instantiate(levelPrefab) as eeelevel;
		leE.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, -1);
		leE.transform.rotation = this.transform.rotation;    
		leE.fangxiang = fangxiang;
    }
}
