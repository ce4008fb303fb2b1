/*
 * Runs one timed level with a start briefing, a countdown, a seven-slot item bar and an end screen
 * that awards up to three stars from taskJB.killboss. Each slot spends the shared currency
 * taskJB.JB to place a prefab on a clicked board slot. Update advances the countdown, animates the
 * windows and star drops, and performs placements. OnGUI draws the HUD and turns button clicks
 * into the placement flags that Update reads, and its window callbacks load other scenes. Start
 * must run first: it resets the timer, stars and card count, then opens the briefing, which holds
 * the countdown until its OK button is pressed.
 */
using UnityEngine;

public class UIxinshou014 : MonoBehaviour
{
    /// <summary>
    /// Update instantiates each prefab when its placement flag is set and a click ray hits a slot.
    /// The pairs are ClipPrefab/jz, PoisonGasPrefab/dq, PearlPrefab/PearlPlacing,
    /// BlockPrefab/BlockPlacing, GoosePrefab/GoosePlacing, AcceleratorPrefab/jiansu1 and
    /// ThornPrefab/ciwei.
    /// </summary>
    public TutorialBearTrap ClipPrefab;
    public Mine PoisonGasPrefab;
    public Firecracker PearlPrefab;
    public shikuai01 BlockPrefab;
    public EyeEnemy GoosePrefab;
    public jiansu1 AcceleratorPrefab;
    public Crawler ThornPrefab;
    /// <summary>
    /// Both effects are instantiated together, at EffectSpawnLeft and EffectSpawnRight, each time
    /// Update consumes a clicked card.
    /// </summary>
    public GameObject SpawnEffectA;
    public GameObject SpawnEffectB;
    /// <summary>
    /// Static count of card uses. While it is above zero, the pulsing card is drawn and can be
    /// clicked, and each use takes one off. Start sets it to zero.
    /// </summary>
    public static int EffectCount=0;
    /// <summary>
    /// closeButton also serves as the earned-star mark: it is drawn over the empty star holes, both
    /// in the HUD and in the result window.
    /// </summary>
    public Texture closeButton;
    public Texture killwin;
    public Texture task1;
    public Texture task0;
    public Texture empty;
    public Texture PearlIcon;
    public Texture uishikuai;
    public Texture AcceleratorIcon;
    public Texture GooseIcon;
    public Texture ThornIcon;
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
    public Texture GooseAvailableIcon;
    public Texture GooseLockedIcon;
    public Texture AcceleratorAvailableIcon;
    public Texture AcceleratorLockedIcon;
    public Texture PearlAvailableIcon;
    public Texture PearlLockedIcon;
    public Texture keng;
    /// <summary>
    /// The fill is drawn over the background, and its width grows with taskJB.killboss.
    /// </summary>
    public Texture ProgressBackground;
    public Texture ProgressFill;
    public Texture starD;
    /// <summary>
    /// Each Available/Locked pair swaps on the bar depending on whether taskJB.JB covers that
    /// slot's cost.
    /// </summary>
    public Texture ThornAvailableIcon;
    public Texture ThornLockedIcon;
    public Texture card;
    public Texture SettingsIcon;
    public Texture ClipAvailableIcon;
    public Texture ClipLockedIcon;
    public Texture ClipIcon;
    public Texture PoisonGasAvailableIcon;
    public Texture PoisonGasLockedIcon;
    public Texture PoisonGasIcon;
    public Texture close;
    /// <summary>
    /// These labels go under the slots in the order 20, 30, 40, 10, 50, 60, 55, which matches the
    /// amounts Update subtracts for each placement.
    /// </summary>
    public Texture CostBadge40;
    public Texture CostBadge30;
    public Texture CostBadge10;
    public Texture CostBadge60;
    public Texture CostBadge55;
    public Texture CostBadge20;
    public Texture CostBadge50;
    public Texture ScorpionPortrait;
    public Texture TargetPortrait;
    public Texture tsban;
    public Texture ScorpionIcon;
    public Texture ClipBreakIcon;
    public Texture eepo;
    public Texture jiasu;
    /// <summary>
    /// Seconds between countdown steps. Each step removes one from TenthsDigit, so ten steps make
    /// one second.
    /// </summary>
    private float timeRate = 0.1f;
    /// <summary>
    /// The timer label shows second2, second1, ':', HundredthsDigit, TenthsDigit. This code only
    /// ever sets HundredthsDigit to 0.
    /// </summary>
    public static int TenthsDigit, HundredthsDigit;
    /// <summary>
    /// second1 is the ones digit of the seconds and wraps from -1 to 9. second2 counts tens of
    /// seconds and does not wrap, so Start's value of 18 gives a countdown of 180 seconds.
    /// </summary>
    public static int second1, second2;
    /// <summary>
    /// Time.time deadline for the next countdown step.
    /// </summary>
    private float nexttime = 0f;
    /// <summary>
    /// st1 to st3 are once-flags that keep the sounds at 12, 18 and 24 kills from repeating on
    /// every frame.
    /// </summary>
    private float st1 = 0f;
    private float st2 = 0f;
    private float st3 = 0f;
    /// <summary>
    /// OnGUI rebuilds these styles from the screen size on every pass: style0 for headings, style
    /// for body text, style2 for the red timer and style3 for the white counters.
    /// </summary>
    GUIStyle style0 = new GUIStyle();
    GUIStyle style = new GUIStyle();
    GUIStyle style2 = new GUIStyle();
    GUIStyle style3 = new GUIStyle();
    
    public GUISkin customSkin;
    /// <summary>
    /// tawindow is the briefing, taskwindow the result screen, showwindow the pause menu and
    /// killwindow the defeat screen. tawindow and taskwindow also hold the countdown.
    /// </summary>
    private bool tawindow = false;
    private bool taskwindow = false;
    private bool showwindow = false;
    private bool killwindow = false;
    /// <summary>
    /// These are the placement flags, together with jz, dq, ciwei and jiansu1. Each slot button
    /// sets its own flag and clears the others, and the card clears all of them, so after a click
    /// at most one is set.
    /// </summary>
    public bool PearlPlacing = false;
    public bool BlockPlacing = false;
    public bool GoosePlacing = false;
    /// <summary>
    /// This bool has the same name as the type of AcceleratorPrefab. In `as jiansu1` inside Update,
    /// the name resolves to the type.
    /// </summary>
    public bool jiansu1 = false;
    /// <summary>
    /// Set by Escape or by any focus change. It opens the quit window, and it blocks placements.
    /// </summary>
    private bool quit = false;
    private bool audiowindow = false;
    private bool ciwei = false;
    /// <summary>
    /// Set when the card is clicked. Update consumes it by spawning the effects once the pause menu
    /// and briefing are closed.
    /// </summary>
    private bool qps = false;
    private bool jz = false;
    private bool dq = false;
    public Transform EffectSpawnLeft;
    public Transform EffectSpawnRight;
    /// <summary>
    /// Pulse rectangle for the poison gas icon in the briefing. OnGUI switches it between two sizes
    /// on TickCounter parity.
    /// </summary>
    public float size = 0;
    public float posX = 0;
    public float posY = 0;
    /// <summary>
    /// Top and height of the result window. Update slides it up and grows it frame by frame while
    /// taskwindow is set.
    /// </summary>
    public float posy2 = 0;
    public float scaley2 = 0;
    /// <summary>
    /// Screen y positions of the three result-window stars. They start low and slide up one after
    /// another.
    /// </summary>
    public float start1y = 0;
    public float start2y = 0;
    public float start3y = 0;
    public float caty=0;
    /// <summary>
    /// Number of stars earned, 0 to 3, recomputed from killboss in DotaskWindow. It is static, so
    /// Start resets it.
    /// </summary>
    public static int star =0;
    /// <summary>
    /// Height of the pause menu backdrop. It grows while the menu is open and is set back to 0 when
    /// the menu closes.
    /// </summary>
    public float beibanh = 0;
    /// <summary>
    /// Once-flags for the star landing sounds.
    /// </summary>
    private float start1=0;
    private float start2 = 0;
    private float start3 = 0;
    /// <summary>
    /// Its parity drives every pulse in this class. `next` is a single shared deadline: whichever
    /// check finds it passed first advances TickCounter and sets the following deadline.
    /// </summary>
    public float TickCounter = 0;
    public float next = 0;
    /// <summary>
    /// Pulse size and position of the result window's Next button.
    /// </summary>
    public float nextsize = 0;
    public float NextButtonX = 0;
    public float nextposy = 0;
    /// <summary>
    /// Card rectangle. Update alternates it between a small and a large size.
    /// </summary>
    private float cardX = 0;
    private float cardY = 0;
    private float cardposX = 0;
    private float cardposY = 0;
    /// <summary>
    /// Scene object whose audio00 component supplies every sound played here.
    /// </summary>
    private GameObject sound;

    
    // Use this for initialization
    void Start()
    {
        // The scene must contain an object named "sound", because every later sound call goes
        // through its audio00 component.
        sound = GameObject.Find("sound");
        sound.GetComponent<audio00>().beijing.Play();
        // The result window starts at h/2.5 with zero height, ready for the animation in Update.
        posy2 = Screen.height / (float)2.5;
        scaley2 = 0;
        // All three stars start at h/1.2, near the bottom of the screen.
        start1y = Screen.height / (float)1.2;
        start2y = Screen.height / (float)1.2;
        start3y = Screen.height / (float)1.2;
        caty = Screen.height / (float)1.5;
        star = 0;
        // Adds 600 to whatever JB already holds; it does not set it.
        taskJB.JB += 600;
        shuamt.amount = 0;
        EffectCount = 0;
        // Level 10's card steps 1 and 2 shut the item bar; a level 10 left part way must not carry here.
        Help010.help = 0;
        TenthsDigit = 0;
        HundredthsDigit = 0;
        second1 = 0;
        second2 = 18;
        // Time.timeScale keeps its value across scene loads, and the pause, quit, audio and defeat
        // windows set it to 0. It is restored here so the level does not start frozen.
        Time.timeScale = 1;
        // Opening the briefing first keeps the countdown and placements held until OK is pressed.
        tawindow = true;
    }

    // Update is called once per frame
    void Update()
    {
        // While cards remain, TickCounter steps every 0.2 s and the card alternates sizes. At a
        // width of 1280, the small size is 128x182.9 at x 400 and the large is 139.1x206.5 at x
        // 393.8.
        if (EffectCount > 0)
        {
            if (Time.time > next)
            {
                next = Time.time + 0.2f;
                TickCounter += 1;
            }
            // While a clicked card waits in qps, the card stays at the small size instead of
            // pulsing.
            if(qps == false)
            {
                // An even TickCounter gives the small rectangle and an odd one the large. The
                // large rectangle equals the card button's rectangle in OnGUI.
                if (TickCounter % 2f == 0)
                {
                    cardX = Screen.width / 10f;
                    cardY = Screen.width / 7f;
                    cardposX = Screen.width / 3.2f;
                    cardposY = Screen.height / 8f;
                }
                if (TickCounter % 2f > 0)
                {
                    cardX = Screen.width / 9.2f;
                    cardY = Screen.width / 6.2f;
                    cardposX = Screen.width / 3.25f;
                    cardposY = Screen.height / 8.3f;
                }
            }
            else
            {
                cardX = Screen.width / 10f;
                cardY = Screen.width / 7f;
                cardposX = Screen.width / 3.2f;
                cardposY = Screen.height / 8f;
            }

        }
        // Each kill milestone plays its sound once; the st flags stop it from repeating on every
        // frame that killboss stays at that value.
        if (taskJB.killboss == 12 && st1 == 0)
        {
            sound.GetComponent<audio00>().start.Play();
            st1 = 1;
        }
        if (taskJB.killboss == 18 && st2 == 0)
        {
            sound.GetComponent<audio00>().start.Play();
            st2 = 1;
        }
        if (taskJB.killboss == 24 && st3 == 0)
        {
            sound.GetComponent<audio00>().start.Play();
            st3 = 1;
        }
        // General pulse tick of 0.25 s. It shares `next` with the 0.2 s checks, so the effective
        // step depends on which check reaches the deadline first.
        if (Time.time > next)
        {
            next = Time.time + 0.25f;
            TickCounter += 1;
        }
        
        // Update still runs when timeScale is 0, so the backdrop unrolls while the game is paused.
        // On a 720x1280 screen it grows 0, 50, ... 400, then 450, and stops once it has passed
        // 426.7.
        if (showwindow && beibanh < Screen.height / 3f)
        {
            beibanh += 50f;
        }
        // The countdown runs only with no briefing or result window and PauseState.st at 0. It
        // uses Time.time, which does not advance at timeScale 0, so the pause, quit and audio
        // windows freeze it as well.
        if (!tawindow && !taskwindow && PauseState.st == 0)
        {
            if (Time.time > nexttime)
            {
                nexttime = Time.time + timeRate;
                // The digits borrow within the same frame. From 18,0,0 the first step gives
                // TenthsDigit -1→9, then second1 -1→9, then second2 17, so the label reads
                // "179:09".
                TenthsDigit += -1;
            }
            if (TenthsDigit < 0)
            {
                TenthsDigit = 9;
                second1 += -1;
            }
            if (second1 < 0)
            {
                second1 = 9;
                second2 += -1;
            }
        }
        // The level ends when all three digits reach 0, after 1800 steps or 180 s, or when
        // taskJB.killboss is exactly 26. Setting taskwindow also stops the countdown above.
        if ((second2 < 1 && second1 < 1 && TenthsDigit < 1) || taskJB.killboss == 26)
        {
            taskwindow = true;
            // PauseState.st at 1 keeps the countdown stopped.
            PauseState.st = 1;
            if (Time.time > next)
            {
                next = Time.time + 0.2f;
                TickCounter += 1;
            }
        }
        // Reached on any frame with lives below 1. Freezing time stops the countdown, and the
        // defeat window is drawn on top.
        if (taskJB.lives < 1)
        {
            killwindow = true;
            Time.timeScale = 0;
        }
        // These animations step once per frame, not per second, so their speed follows the frame
        // rate. At h=720, posy2 goes from 288 down by 20 to 168, and scaley2 grows by 40 to 320.
        if(taskwindow == true)
        {
            if (posy2 > Screen.height / (float)4)
            {
                posy2 += -20;
            }
            if (scaley2 < Screen.height / (float)2.4)
            {
                scaley2 += 40;
            }
            // At h=720 each step is 16.36. start1y goes from 600 and stops after 27 frames at
            // 158.2, just under the target of 160.
            if (start1y > Screen.height / (float)4.5)
            {
                start1y += -Screen.height / (float)44;
            }
            // Each star starts moving only after the one before it has passed h/4.4. start1y is
            // updated first in the same frame, so start2y can begin on the very frame start1y
            // crosses.
            if (start2y > Screen.height / (float)4.5 && start1y < Screen.height / (float)4.4)
            {
                start2y += -Screen.height / (float)44;
            }
            if (start3y > Screen.height / (float)4.5 && start2y < Screen.height / (float)4.4)
            {
                start3y += -Screen.height / (float)44;
            }
            // Fires once, when the first star reaches h/4.4 or higher on screen. It plays both the
            // star sound and the level-cleared sound.
            if (start1y < Screen.height / (float)4.4 || start1y == Screen.height / (float)4.4)
            {
                if(start1 == 0)
                {
                    sound.GetComponent<audio00>().start.Play();
                    sound.GetComponent<audio00>().guoguan.Play();
                    start1 = 1;
                }
            }
            
        }
        // The card's effect waits while the pause menu or briefing is open, then spawns once and
        // uses up one card.
        if(qps == true && showwindow == false && tawindow == false)
        {
            Instantiate(SpawnEffectA, EffectSpawnLeft.transform.position, EffectSpawnLeft.transform.rotation);
            Instantiate(SpawnEffectB, EffectSpawnRight.transform.position, EffectSpawnRight.transform.rotation);
            EffectCount += -1;
            qps = false;
        }
        // Placement is blocked while any menu or window is open and while Help010.help is 1 or 2. The
        // mouse press that selects a slot therefore cannot be taken as a placement while a help
        // step runs.
        if (showwindow == false && tawindow == false && quit == false && audiowindow == false && Help010.help != 1 && Help010.help !=2)
        {
            

            // Every placement block works the same way. The mouse is turned into a world point at
            // z 0, and a ray 2 units long is cast forward along z. If it hits, the prefab goes to
            // the hit object's x and y, the hit object is moved to a far z, the cost comes off JB,
            // and the flag is cleared. GetMouseButton is true while the button is held, so the
            // first held frame whose ray hits places the item, and clearing the flag stops a
            // second placement.
            if (jz == true)
            {
                if (Input.GetMouseButton(0))
                {
                    // `camera` is the legacy MonoBehaviour property for the Camera on this
                    // GameObject.
                    Vector3 mousePos = camera.ScreenToWorldPoint(Input.mousePosition);
                    mousePos.z = 0;
                    RaycastHit hit;
                    if (Physics.Raycast(mousePos, Vector3.forward, out hit, 2))
                    {
                        var instance = Instantiate(ClipPrefab) as TutorialBearTrap;
                        instance.transform.position = hit.transform.position;
                        // Moves the hit slot object to z 10, away from the z 0 start of the 2-unit
                        // ray.
                        hit.transform.position = new Vector3(instance.transform.position.x, instance.transform.position.y, 10);
                        taskJB.JB += -20;
                        jz = false;
                    }
                }
            }
            if (this.dq == true)
            {
                if (Input.GetMouseButton(0))
                {
                    Vector3 mousePos = camera.ScreenToWorldPoint(Input.mousePosition);
                    mousePos.z = 0;
                    RaycastHit hit;
                    if (Physics.Raycast(mousePos, Vector3.forward, out hit, 2))
                    {
                        var instance = Instantiate(PoisonGasPrefab) as Mine;
                        // The poison gas is placed at z -3, while the slot keeps its x and y.
                        instance.transform.position = new Vector3(hit.transform.position.x, hit.transform.position.y, -3);
                        hit.transform.position = new Vector3(instance.transform.position.x, instance.transform.position.y, 10);
                        this.dq = false;
                        taskJB.JB += -50;
                    }
                }
            }
            if (this.ciwei == true)
            {
                if (Input.GetMouseButton(0))
                {
                    Vector3 mousePos = camera.ScreenToWorldPoint(Input.mousePosition);
                    mousePos.z = 0;
                    RaycastHit hit;
                    if (Physics.Raycast(mousePos, Vector3.forward, out hit, 2))
                    {
                        var instance = Instantiate(ThornPrefab) as Crawler;
                        instance.transform.position = hit.transform.position;
                        // The thorn and the accelerator move their slot to z 15 instead of 10.
                        hit.transform.position = new Vector3(instance.transform.position.x, instance.transform.position.y, 15);
                        this.ciwei = false;
                        taskJB.JB += -55;
                    }
                }
            }
            if (this.PearlPlacing == true)
            {
                if (Input.GetMouseButton(0))
                {
                    Vector3 mousePos = camera.ScreenToWorldPoint(Input.mousePosition);
                    mousePos.z = 0;
                    RaycastHit hit;
                    if (Physics.Raycast(mousePos, Vector3.forward, out hit, 2))
                    {
                        var instance = Instantiate(PearlPrefab) as Firecracker;
                        instance.transform.position = hit.transform.position;
                        hit.transform.position = new Vector3(instance.transform.position.x, instance.transform.position.y, 10);
                        taskJB.JB += -60;
                        this.PearlPlacing = false;
                    }
                }
            }
            if (BlockPlacing == true)
            {
                if (Input.GetMouseButton(0))
                {
                    Vector3 mousePos = camera.ScreenToWorldPoint(Input.mousePosition);
                    mousePos.z = 0;
                    RaycastHit hit;
                    if (Physics.Raycast(mousePos, Vector3.forward, out hit, 2))
                    {
                        var instance = Instantiate(BlockPrefab) as shikuai01;
                        // The block is placed at z -5 and plays the wood sound.
                        instance.transform.position = new Vector3(hit.transform.position.x, hit.transform.position.y, -5);
                        hit.transform.position = new Vector3(instance.transform.position.x, instance.transform.position.y, 10);
                        BlockPlacing = false;
                        taskJB.JB += -30;
                        sound.GetComponent<audio00>().WoodBlockSound.Play();
                    }
                }
            }
            if (GoosePlacing == true)
            {
                if (Input.GetMouseButton(0))
                {
                    Vector3 mousePos = camera.ScreenToWorldPoint(Input.mousePosition);
                    mousePos.z = 0;
                    RaycastHit hit;
                    if (Physics.Raycast(mousePos, Vector3.forward, out hit, 2))
                    {
                        var instance = Instantiate(GoosePrefab) as EyeEnemy;
                        instance.transform.position = new Vector3(hit.transform.position.x, hit.transform.position.y, -3);
                        hit.transform.position = new Vector3(instance.transform.position.x, instance.transform.position.y, 10);
                        GoosePlacing = false;
                        taskJB.JB += -40;
                    }
                }
            }
            if (this.jiansu1 == true)
            {
                if (Input.GetMouseButton(0))
                {
                    Vector3 mousePos = camera.ScreenToWorldPoint(Input.mousePosition);
                    mousePos.z = 0;
                    RaycastHit hit;
                    if (Physics.Raycast(mousePos, Vector3.forward, out hit, 2))
                    {
                        // Here jiansu1 is the type, matching AcceleratorPrefab; elsewhere in this
                        // class the same name refers to the bool field.
                        var instance = Instantiate(AcceleratorPrefab) as jiansu1;
                        instance.transform.position = hit.transform.position;
                        hit.transform.position = new Vector3(instance.transform.position.x, instance.transform.position.y, 15);
                        this.jiansu1 = false;
                        taskJB.JB += -10;
                        sound.GetComponent<audio00>().WaterSound.Play();
                    }

                }
            }
        }
        // Escape only opens the quit window. Closing it is left to the window's buttons.
        if (Input.GetKey(KeyCode.Escape))
        {
            quit = true;
        }
    }

    /// <summary>
    /// Runs on both gaining and losing focus, so any focus change opens the quit window.
    /// </summary>
    void OnApplicationFocus(bool focusStatus)
    {
        quit = true;
    }

    void OnGUI()
    {
        // The styles are recomputed on every call, so font sizes follow screen size changes.
        GUI.skin =customSkin;
        style0.fontSize = Screen.height / 25;
        style0.normal.textColor = new Color(0.8f, 1, 1, 0.9f);
        style0.fontStyle = FontStyle.Bold;
        style.fontSize = Screen.width / 25;
        style.normal.textColor = new Color(1, 0.9f, 0.1f, 0.9f);
        style.fontStyle = FontStyle.Bold;
        style2.fontSize = Screen.height / 34;
        style2.normal.textColor = new Color(1, 0, 0, 1);
        style3.fontSize = Screen.height / 36;
        style3.normal.textColor = new Color(1, 1, 1, 1);

        // Progress bar: the fill starts at w/15 and is w/3.05·killboss/24 wide. At a width of 1280
        // with 12 kills, that is 419.7·12/24 = 209.8 px.
        GUI.DrawTexture(new Rect(0, 0, Screen.width / 2.4f, Screen.width / 10f), ProgressBackground);
        if (taskJB.killboss < 25)
        {
            GUI.DrawTexture(new Rect(Screen.width / 15f, 0, Screen.width / 3.05f * taskJB.killboss / 24f, Screen.width / 10f), ProgressFill);
        }
        // At 25 or more kills the fill is held at its full width.
        if (taskJB.killboss > 24)
        {
            GUI.DrawTexture(new Rect(Screen.width / 15f, 0, Screen.width / 3.05f, Screen.width / 10f), ProgressFill);
        }
        
        // The three star holes are filled with the star mark at more than 11, 17 and 23 kills, the
        // same thresholds DotaskWindow uses.
        GUI.DrawTexture(new Rect(0, 0, Screen.width / 2.6f, Screen.width / 10f), starD);
        GUI.DrawTexture(new Rect(Screen.width / 50f, Screen.height / 100f, Screen.width / 15f, Screen.width / 15f), closeButton);
        GUI.DrawTexture(new Rect(Screen.width / 5.5f, Screen.height / 68f, Screen.width / 20f, Screen.width / 20f), empty);
        GUI.DrawTexture(new Rect(Screen.width / 3.9f, Screen.height / 75f, Screen.width / 18.5f, Screen.width / 18.5f), empty);
        GUI.DrawTexture(new Rect(Screen.width / 3f, Screen.height / 80f, Screen.width / 17f, Screen.width / 17f), empty);

        if(taskJB.killboss > 11)
        {
            GUI.DrawTexture(new Rect(Screen.width / 5.5f, Screen.height / 68f, Screen.width / 20f, Screen.width / 20f), closeButton);
        }
        if (taskJB.killboss > 17)
        {
            GUI.DrawTexture(new Rect(Screen.width / 3.9f, Screen.height / 75f, Screen.width / 18.5f, Screen.width / 18.5f), closeButton);
        }
        if (taskJB.killboss > 23)
        {
            GUI.DrawTexture(new Rect(Screen.width / 3f, Screen.height / 80f, Screen.width / 17f, Screen.width / 17f), closeButton);
        }
        // `Screen.width / 7` is integer division. At a width of 1280 each slot step is 182 px, so
        // slot 0 sits at x 18.2 and slot 3 at x 564.2, each 163.8 wide and 1280/8 = 160 tall at
        // the bottom edge.
        GUI.DrawTexture(new Rect(Screen.width / 7 *0.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f), keng);
        GUI.DrawTexture(new Rect(Screen.width / 7 *1.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f), keng);
        GUI.DrawTexture(new Rect(Screen.width / 7 *2.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f), keng);
        GUI.DrawTexture(new Rect(Screen.width / 7 *3.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f), keng);
        GUI.DrawTexture(new Rect(Screen.width / 7 *4.1f, Screen.height - Screen.width / 8f, Screen.width / 7 *0.9f, Screen.width / 8f), keng);
        GUI.DrawTexture(new Rect(Screen.width / 7 *5.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f), keng);
        GUI.DrawTexture(new Rect(Screen.width / 7 *6.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f), keng);
        GUI.DrawTexture(new Rect(Screen.width / 1.8f, Screen.height / 6.3f, Screen.width / 5.2f, Screen.width / 9f), liveban);
        // Each threshold is the slot's cost minus one, so an icon shows as available exactly when
        // JB is at least the cost.
        if(taskJB.JB >19)
        {
            GUI.DrawTexture(new Rect(Screen.width / 7 * 0.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f), ClipAvailableIcon);
        }
        else
        {
            GUI.DrawTexture(new Rect(Screen.width / 7 * 0.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f), ClipLockedIcon);
        }
        if (taskJB.JB > 29)
        {
            GUI.DrawTexture(new Rect(Screen.width / 7 * 1.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f), shikuaiY);
        }
        else
        {
            GUI.DrawTexture(new Rect(Screen.width / 7 * 1.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f), shikuaiX);
        }
        if (taskJB.JB > 39)
        {
            GUI.DrawTexture(new Rect(Screen.width / 7 * 2.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f), GooseAvailableIcon);
        }
        else
        {
            GUI.DrawTexture(new Rect(Screen.width / 7 * 2.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f), GooseLockedIcon);
        }
        if (taskJB.JB > 9)
        {
            GUI.DrawTexture(new Rect(Screen.width / 7 * 3.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f), AcceleratorAvailableIcon);
        }
        else
        {
            GUI.DrawTexture(new Rect(Screen.width / 7 * 3.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f), AcceleratorLockedIcon);
        }
        if (taskJB.JB > 49)
        {
            GUI.DrawTexture(new Rect(Screen.width / 7 * 4.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f), PoisonGasAvailableIcon);
        }
        else
        {
            GUI.DrawTexture(new Rect(Screen.width / 7 * 4.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f), PoisonGasLockedIcon);
        }
        if (taskJB.JB >59)
        {
            GUI.DrawTexture(new Rect(Screen.width / 7 *5.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f), PearlAvailableIcon);
        }
        else
        {
            GUI.DrawTexture(new Rect(Screen.width / 7 * 5.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f), PearlLockedIcon);
        }
        if (taskJB.JB >54)
        {
            GUI.DrawTexture(new Rect(Screen.width / 7 *6.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f), ThornAvailableIcon);
        }
        else
        {
            GUI.DrawTexture(new Rect(Screen.width / 7 * 6.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f), ThornLockedIcon);
        }
        if (EffectCount > 0)
        {
            GUI.DrawTexture(new Rect(cardposX, cardposY, cardX, cardY), card);
        }
        
        if (tawindow == true)
        {
            GUI.Window(0, new Rect(0, 0, (float)Screen.width, (float)Screen.height), taWindow, "");
            if (Time.time > next)
            {
                next = Time.time + 0.2f;
                TickCounter += 1;
            }
            if (TickCounter % 2f == 0)
            {
                size = Screen.width / 9f;
                posX = Screen.width / 5f;
                posY = Screen.height / 2.36f;
            }
            if (TickCounter % 2f > 0)
            {
                size = Screen.width / 9.5f;
                posX = Screen.width / 4.9f;
                posY = Screen.height / 2.35f;
            }
        }
        // The selected item's icon is drawn enlarged above its slot as a selection marker.
        if (jz)
        {
            GUI.DrawTexture(new Rect(Screen.width / 7f * 0.1f, Screen.height - Screen.width / 5.8f, Screen.width / 5.6f, Screen.width / 5.6f), ClipIcon);
        }
        if (BlockPlacing)
        {
            GUI.DrawTexture(new Rect(Screen.width / 7f * 0.95f, Screen.height - Screen.width / 5.8f, Screen.width / 5.6f, Screen.width / 5.6f), uishikuai);
        }
        if (GoosePlacing)
        {
            GUI.DrawTexture(new Rect(Screen.width / 7 * 1.9f, Screen.height - Screen.width / 5.8f, Screen.width / 5.6f, Screen.width / 5.6f), GooseIcon);
        }
        if (jiansu1 == true)
        {
            GUI.DrawTexture(new Rect(Screen.width / 7 * 2.9f, Screen.height - Screen.width / 5.8f, Screen.width / 5.6f, Screen.width / 5.6f), AcceleratorIcon);
        }
        if (dq)
        {
            GUI.DrawTexture(new Rect(Screen.width / 7f * 3.9f, Screen.height - Screen.width / 5.8f, Screen.width / 5.6f, Screen.width / 5.6f), PoisonGasIcon);
        }
        if (PearlPlacing == true)
        {
            GUI.DrawTexture(new Rect(Screen.width / 7f * 4.9f, Screen.height - Screen.width / 5.8f, Screen.width / 5.6f, Screen.width / 5.6f), PearlIcon);
        }

        if (ciwei == true)
        {
            GUI.DrawTexture(new Rect(Screen.width / 7 * 5.9f, Screen.height - Screen.width / 5.8f, Screen.width / 5.6f, Screen.width / 5.6f), ThornIcon);
        }
        GUI.DrawTexture(new Rect(Screen.width / 7 *0.1f, Screen.height - Screen.height / 45f, Screen.width / 7 * 0.9f, Screen.height / 45f), CostBadge20);
        GUI.DrawTexture(new Rect(Screen.width / 7 *1.1f, Screen.height - Screen.height / 45f, Screen.width / 7 * 0.9f, Screen.height / 45f), CostBadge30);
        GUI.DrawTexture(new Rect(Screen.width / 7 *2.1f, Screen.height - Screen.height / 45f, Screen.width / 7 * 0.9f, Screen.height / 45f), CostBadge40);
        GUI.DrawTexture(new Rect(Screen.width / 7 * 3.1f, Screen.height - Screen.height / 45f, Screen.width / 7 * 0.9f, Screen.height / 45f), CostBadge10);
        GUI.DrawTexture(new Rect(Screen.width / 7*4.1f, Screen.height - Screen.height / 45f, Screen.width / 7* 0.9f, Screen.height / 45f), CostBadge50);
        GUI.DrawTexture(new Rect(Screen.width / 7*5.1f, Screen.height - Screen.height / 45f, Screen.width / 7 * 0.9f, Screen.height / 45f), CostBadge60);
        GUI.DrawTexture(new Rect(Screen.width / 7 * 6.1f, Screen.height - Screen.height / 45f, Screen.width / 7 * 0.9f, Screen.height / 45f), CostBadge55);
        // HUD counters: lives, then JB, then the kill count, each drawn with style3.
        GUI.Label(new Rect(Screen.width / 1.7f, Screen.height / 5.8f, 120, 40), "" + taskJB.lives.ToString(), style3);
        GUI.DrawTexture(new Rect(Screen.width / 2.2f , 5, Screen.width / 10f, Screen.width / 10f), zhong);
        GUI.Label(new Rect(Screen.width / 12f, Screen.height / 8.5f, 70, 70), "" + taskJB.JB.ToString(), style3);
        GUI.Label(new Rect(Screen.width / 12f, Screen.height / 15f, 120, 40), taskJB.killboss.ToString(), style3);    
        // The timer concatenates the digit fields with no padding, for example "179:09".
        GUI.Label(new Rect(Screen.width / 2.35f, Screen.width / 10f, 220, 40), "" + second2.ToString() + second1.ToString() + ":" + HundredthsDigit.ToString() + TenthsDigit.ToString(), style2);
        // Each window has its own id. Later calls in this order draw on top.
        if (killwindow == true)
        {
            GUI.Window(1, new Rect(0, 0, (float)Screen.width, (float)Screen.height), DokillWindow, "");
        }
        if (taskwindow == true)
        {
            GUI.Window(2, new Rect(0, posy2, (float)Screen.width, scaley2), DotaskWindow, "");
        }
        if (quit == true)
        {
            GUI.Window(3, new Rect(-5, Screen.height / (float)3.5, (float)Screen.width + 10, Screen.width / 1.8f), DoQuitWindow, "");
        }
        if (audiowindow == true)
        {
            GUI.Window(4, new Rect(-5, Screen.height / (float)3.5, (float)Screen.width + 10, Screen.width / 1.8f), DoAudioWindow, "");
        }
        // The pause button is a blank button with the pause or play texture drawn over it. It does
        // nothing while the briefing, defeat or result window is open.
        if (GUI.Button(new Rect(Screen.width - Screen.width / 7.2f, 0, Screen.width / 7.2f, Screen.width / 7.2f), ""))
        {
            if (tawindow == false && killwindow ==false && taskwindow == false)
            {
                sound.GetComponent<audio00>().click.Play();
                if (showwindow == false)
                {
                    showwindow = true;
                }
                else
                {
                    showwindow = false;
                    // Setting beibanh back to 0 makes the backdrop unroll again the next time the
                    // menu opens.
                    beibanh = 0;
                    Time.timeScale = 1;
                }
            }
        }
        if (showwindow == false)
        {
            GUI.DrawTexture(new Rect(Screen.width - Screen.width/7.2f, 0, Screen.width/7.2f, Screen.width/7.2f), zanting);
       }
        if (showwindow == true)
        {
            GUI.DrawTexture(new Rect(Screen.width - Screen.width / 7.2f, 0, Screen.width / 7.2f, beibanh), beiban);
            GUI.DrawTexture(new Rect(Screen.width - Screen.width / 7.2f, 0, Screen.width / 7.2f, Screen.width / 7.2f), kaishi);
            // Set on every draw while the menu is open, so time stays frozen even if something
            // else sets it to 1.
            Time.timeScale = 0;
            // The menu buttons appear only once the backdrop has passed 2.5 and 3.75 button
            // heights. On a 720x1280 screen, with 100 px buttons, that is beibanh above 250 and
            // above 375.
            if (beibanh > Screen.width / 7.2f * 2.5f && GUI.Button(new Rect(Screen.width - Screen.width / 7.2f, Screen.width / 7.2f * 1.25f, Screen.width / 7.2f, Screen.width / 7.2f), "", GUI.skin.GetStyle("shezhi")))
            {
                sound.GetComponent<audio00>().click.Play();
                showwindow = false;
                Time.timeScale = 1;
                audiowindow = true;

            }
            if (beibanh > Screen.width / 7.2f * 3.75f && GUI.Button(new Rect(Screen.width - Screen.width / 7.2f, Screen.width / 7.2f * 2.5f, Screen.width / 7.2f, Screen.width / 7.2f), "", GUI.skin.GetStyle("custom")))
            {
                sound.GetComponent<audio00>().click.Play();
                Application.LoadLevel(14);
                showwindow = false;
                Time.timeScale = 1;

            }
        }
        // The card button needs the pause menu closed and a card left, and it uses the card's
        // large pulse rectangle. It clears every placement flag, and when help step 1 is active it
        // moves Help010.help on to step 2.
        if (showwindow == false && EffectCount > 0 && GUI.Button(new Rect(Screen.width / 3.25f, Screen.height / 8.3f, Screen.width / 9.2f, Screen.width / 6.2f), ""))
        {
            qps = true;
            this.GoosePlacing = false;
            this.PearlPlacing = false;
            BlockPlacing = false;
            this.jiansu1 = false;
            this.ciwei = false;
            jz = false;
            this.dq = false;
            sound.GetComponent<audio00>().dianji.Play();
            if(Help010.help == 1)
            {
                Help010.help = 2;
            }
        }
        // GUI.Button is evaluated before the cost check. A click on an unaffordable slot is still
        // used up, but it leaves the flags as they were.
        if (showwindow == false)
        {
            if (GUI.Button(new Rect(Screen.width / 7 *0.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f), "") && taskJB.JB > 19)
            {
                jz = true;
                this.dq = false;
                BlockPlacing = false;
                this.PearlPlacing = false;
                this.GoosePlacing = false;
                this.jiansu1 = false;
                this.ciwei = false;
                qps = false;
                sound.GetComponent<audio00>().dianji.Play();

            }
            if (GUI.Button(new Rect(Screen.width / 7 *1.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f), "") && taskJB.JB > 29)
            {                
                BlockPlacing = true;
                this.GoosePlacing = false;
                this.PearlPlacing = false;
                this.jiansu1 = false;
                this.ciwei = false;
                qps = false;
                jz = false;
                this.dq = false;
                sound.GetComponent<audio00>().dianji.Play();
            }
            if (GUI.Button(new Rect(Screen.width / 7 *2.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f), "") && taskJB.JB > 39)
            {                
                this.GoosePlacing = true;
                this.PearlPlacing = false;
                BlockPlacing = false;
                this.jiansu1 = false;
                this.ciwei = false;
                qps = false;
                jz = false;
                this.dq = false;
                sound.GetComponent<audio00>().dianji.Play();
            }
            if (GUI.Button(new Rect(Screen.width / 7 *3.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f), "") && taskJB.JB > 9)
            {
                this.jiansu1 = true;
                BlockPlacing = false;
                this.PearlPlacing = false;
                this.GoosePlacing = false;
                this.ciwei = false;
                qps = false;
                jz = false;
                this.dq = false;
                sound.GetComponent<audio00>().dianji.Play();
            }
            if (GUI.Button(new Rect(Screen.width / 7 *4.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f), "") && taskJB.JB >49)
            {
                this.dq = true;
                this.PearlPlacing = false;
                this.GoosePlacing = false;
                BlockPlacing = false;
                this.jiansu1 = false;
                this.ciwei = false;
                qps = false;
                jz = false;
                sound.GetComponent<audio00>().dianji.Play();
            }
            if (GUI.Button(new Rect(Screen.width / 7 *5.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f), "") && taskJB.JB > 59)
            {
                this.PearlPlacing = true;
                this.GoosePlacing = false;
                BlockPlacing = false;
                this.jiansu1 = false;
                this.ciwei = false;
                jz = false;
                this.dq = false;
                qps = false;
                sound.GetComponent<audio00>().dianji.Play();
            }
            if (GUI.Button(new Rect(Screen.width / 7 *6.1f, Screen.height - Screen.width / 8f, Screen.width / 7 * 0.9f, Screen.width / 8f), "") && taskJB.JB > 54)
            {
                this.ciwei = true;
                BlockPlacing = false;
                this.PearlPlacing = false;
                this.jiansu1 = false;
                this.GoosePlacing = false;
                jz = false;
                this.dq = false;
                qps = false;
                sound.GetComponent<audio00>().dianji.Play();
            }
        }
    }
    /// <summary>
    /// Full-screen briefing drawn while tawindow is set. Its poison gas icon uses the pulse
    /// rectangle OnGUI computes. OK closes the briefing and sets PauseState.st to 0, which lets the
    /// countdown in Update start.
    /// </summary>
    void taWindow(int windowID)
    {
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height / 1.12f), tsban);
        GUI.Label(new Rect(Screen.width / 3f, Screen.height / 5.5f, 2000, 50), "发现新敌人！", style0);
        GUI.DrawTexture(new Rect(Screen.width / 9f, Screen.height / 4f, Screen.width / 5, Screen.height / 6.2f), ScorpionPortrait);
        GUI.DrawTexture(new Rect(Screen.width / 8f, Screen.height / 3.5f, Screen.width / 6.2f, Screen.height / 10.5f), ScorpionIcon);
        GUI.Label(new Rect(Screen.width / 3.1f, Screen.height / 3f, 2000, 50), "蝎子　能给自己加速　　　，", style);
        GUI.Label(new Rect(Screen.width / 3.1f, Screen.height / 2.68f, 2000, 50), "能破坏夹子       和喷火鹅        。", style);
        GUI.DrawTexture(new Rect(Screen.width/1.9f, Screen.height / 2.75f, Screen.width / 13, Screen.width / 13), ClipBreakIcon);
        GUI.DrawTexture(new Rect(Screen.width / 1.27f, Screen.height / 2.75f, Screen.width / 13, Screen.width / 13), eepo);
        GUI.DrawTexture(new Rect(Screen.width / 1.42f, Screen.height / 3.1f, Screen.width / 13, Screen.width / 13), jiasu);
        GUI.Label(new Rect(Screen.width / 6.7f, Screen.height / 2.2f, 2000, 50), "用　　　 毒气对付它最有效。", style);
        GUI.DrawTexture(new Rect(posX, posY, size, size), PoisonGasIcon);
        GUI.Label(new Rect(Screen.width / 7f, Screen.height / 1.75f, 2000, 50), "目标：", style0);
        GUI.DrawTexture(new Rect(Screen.width / 8, Screen.height / 1.6f, Screen.width / 6, Screen.width / 6), TargetPortrait);
        GUI.DrawTexture(new Rect(Screen.width / 6.4f, Screen.height / 1.55f, Screen.width / 9.5f, Screen.width / 9.5f), ScorpionIcon);
        GUI.Label(new Rect(Screen.width / 3.6f, Screen.height / 1.5f, 2000, 50), "消灭12只蝎子。", style);
        // The OK button is centred: its left edge is w/2 - w/7.6, and its width is w/3.8, which is
        // twice that offset.
        if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 7.6f, Screen.height / 1.285f,Screen.width / 3.8f, Screen.height / 12f), "",GUI.skin.GetStyle("ok")))
        {
            sound.GetComponent<audio00>().click.Play();
            tawindow = false;
            PauseState.st = 0;
        }
    }
    /// <summary>
    /// Freezes time and sets Help014.quit while shown. Every button clears the flag: restart loads
    /// scene 18, resume unfreezes time, and the last button loads scene 14.
    /// </summary>
    void DoQuitWindow(int windowID)
    {
        // Set on every draw, so the game stays frozen for as long as the window is shown.
        Time.timeScale = 0;
        Help014.quit = 1;
        if (GUI.Button(new Rect((Screen.width - Screen.width / 2f) / 2f, Screen.width / 4.7f, Screen.width / 2f, Screen.width / 7f), "", GUI.skin.GetStyle("cxks")))
        {
            sound.GetComponent<audio00>().click.Play();
            Application.LoadLevel(18);
            Help014.quit = 0;
        }
        if (GUI.Button(new Rect((Screen.width - Screen.width / 1.8f) / 2f, Screen.width / 25f, Screen.width / 1.8f, Screen.width / 6.2f), "", GUI.skin.GetStyle("fhyx")))
        {
            sound.GetComponent<audio00>().click.Play();
            Time.timeScale = 1;
            quit = false;
            Help014.quit = 0;
        }
        if (GUI.Button(new Rect((Screen.width - Screen.width / 2.2f) / 2f, Screen.width / 2.7f, Screen.width / 2.2f, Screen.width / 7.4f), "", GUI.skin.GetStyle("quit")))
        {
            sound.GetComponent<audio00>().click.Play();
            Application.LoadLevel(14);
            Help014.quit = 0;
        }


    }
    /// <summary>
    /// Sound settings window, opened from the pause menu. It freezes time and sets Help009.window
    /// to 1 until the close button clears both.
    /// </summary>
    void DoAudioWindow(int windowID)
    {
        Time.timeScale = 0;
        Help009.window = 1;
        GUI.DrawTexture(new Rect((Screen.width - Screen.width / 1.5f) / 2f, Screen.width / 30, Screen.width / 1.5f, Screen.width / (float)2), shezhiban);
        // Only the values 0 and 1 are handled. Any other value draws no icon, and the toggles
        // below leave it unchanged.
        if (audio00.EffectVolume == 1)
        {
            GUI.DrawTexture(new Rect((Screen.width - Screen.width / 5.5f) / 2f, Screen.width / 4.4f, Screen.width / 5f, Screen.width / 10f), audioON);
        }
        if (audio00.EffectVolume == 0)
        {
            GUI.DrawTexture(new Rect((Screen.width - Screen.width / 5.5f) / 2f, Screen.width / 4.4f, Screen.width / 5f, Screen.width / 10f), audioOFF);
        }
        if (audio00.MusicVolume == 1)
        {
            GUI.DrawTexture(new Rect((Screen.width - Screen.width / 5.5f) / 2f, Screen.width / 3f, Screen.width / 5f, Screen.width / 10f), audioON);
        }
        if (audio00.MusicVolume == 0)
        {
            GUI.DrawTexture(new Rect((Screen.width - Screen.width / 5.5f) / 2f, Screen.width / 3f, Screen.width / 5f, Screen.width / 10f), audioOFF);
        }
        // Each toggle button covers its icon's rectangle exactly and flips its setting between 1
        // and 0.
        if (GUI.Button(new Rect((Screen.width - Screen.width / 5.5f) / 2f, Screen.width / 4.4f, Screen.width / 5f, Screen.width / 10f), ""))
        {
            sound.GetComponent<audio00>().click.Play();
            if (audio00.EffectVolume == 1)
            {
                audio00.EffectVolume = 0;
            }
            else if (audio00.EffectVolume == 0)
            {
                audio00.EffectVolume = 1;
            }
        }
        if (GUI.Button(new Rect((Screen.width - Screen.width / 5.5f) / 2f, Screen.width / 3f, Screen.width / 5f, Screen.width / 10f), ""))
        {
            sound.GetComponent<audio00>().click.Play();
            if (audio00.MusicVolume == 1)
            {
                audio00.MusicVolume = 0;
            }
            else if (audio00.MusicVolume == 0)
            {
                audio00.MusicVolume = 1;
            }
        }

        if (GUI.Button(new Rect(Screen.width / 1.45f, Screen.width / 2 - Screen.width / 8, Screen.width / 8, Screen.width / 8), close))
        {
            sound.GetComponent<audio00>().click.Play();
            audiowindow = false;
            Time.timeScale = 1;
            Help009.window = 0;
        }
    }
    /// <summary>
    /// Result window. It raises star from killboss, plays each star's sound when that star lands,
    /// and saves progress to PlayerPrefs. Its buttons replay (scene 18), leave (scene 14) or go on
    /// to the next level (scene 19).
    /// </summary>
    void DotaskWindow(int windowID)
    {
        // star is read here before the checks below update it on this draw, so this save uses the
        // value from the previous draw. It stores the unlock flag under "x15".
        if (star > 0)
        {
            custom.Progress15 = 1;
            PlayerPrefs.SetInt("x15", custom.Progress15);
        }
        float w = Screen.width;
        float h = Screen.height;
        if (star > 0)
        {
            GUI.DrawTexture(new Rect(w / 5f, 0, w / 1.7f, h / 3.5f), task1);
        }
        if (star < 1)
        {
            GUI.DrawTexture(new Rect(w / 5f, 0, w / 1.7f, h / 3.5f), task0);
        }
        GUI.DrawTexture(new Rect(w / 11f * 3.8f, h / 4.6f, w / 12, w / 12), empty);
        GUI.DrawTexture(new Rect(w / 11f * 5f, h / 4.6f, w / 12, w / 12), empty);
        GUI.DrawTexture(new Rect(w / 11f * 6.1f, h / 4.6f, w / 12, w / 12), empty);
        // star takes the highest threshold passed: 1 above 11 kills, 2 above 17 and 3 above 23.
        if (taskJB.killboss > 11)
        {
            GUI.DrawTexture(new Rect(w / 11 *3.8f, start1y, w / 12f, w / 12), closeButton);
            star = 1;
        }
        if (taskJB.killboss > 17)
        {
            star = 2;
            GUI.DrawTexture(new Rect(w / 11 *5f, start2y, w / 12f, w/ 12), closeButton);
            // A star's sound plays once, when that star reaches h/4.5. The first star's sound is
            // played in Update instead.
            if (start2y < Screen.height / (float)4.5 || start2y ==Screen.height / (float)4.5)
            {
                if (start2 == 0)
                {
                    sound.GetComponent<audio00>().start.Play();
                    start2 = 1;
                }
            }
        }
        if (taskJB.killboss > 23)
        {
            star = 3;
            GUI.DrawTexture(new Rect(w / 11 *6.1f, start3y, w / 12, w / 12), closeButton);
            if (start3y < Screen.height / (float)4.5 || start3y == Screen.height / (float)4.5)
            {
                if (start3 == 0)
                {
                    sound.GetComponent<audio00>().start.Play();
                    start3 = 1;
                }
            }
        }
        // The Next button pulses on TickCounter parity, between w/7 and w/6.5 in size.
        if(TickCounter % 2f == 0)
        {
            nextsize = Screen.width / 7f;
            NextButtonX = w / 11f * 7.9f;
            nextposy = h / 3.2f;
        }
        if (TickCounter % 2f > 0)
        {
            nextsize = Screen.width / 6.5f;
            NextButtonX = w / 11f * 7.86f;
            nextposy = h / 3.25f;
        }
        // Buttons appear only once the last earned star has landed below h/4.4, or at once with no
        // stars. Next (scene 19) needs at least one star.
        if ((star < 1) || (star ==1 && start1y < Screen.height/(float)4.4) || (star == 2 && start2y < Screen.height / (float)4.4) || (star == 3 && start3y < Screen.height / (float)4.4))
        {
            if (GUI.Button(new Rect(w / 11f * 1.6f, h / 3.2f, Screen.width / 7f, Screen.width / 7f),"", GUI.skin.GetStyle("replay")))
            {
                sound.GetComponent<audio00>().click.Play();
                taskwindow = false;
                Application.LoadLevel(18);
            }
            if (GUI.Button(new Rect(w / 11f * 4.75f, h / 3.2f, Screen.width / 7f, Screen.width / 7f), "", GUI.skin.GetStyle("custom")))
            {
                sound.GetComponent<audio00>().click.Play();
                taskwindow = false;
                Application.LoadLevel(14);
            }
            if (star > 0 && GUI.Button(new Rect(NextButtonX, nextposy, nextsize, nextsize), "", GUI.skin.GetStyle("next")))
            {
                sound.GetComponent<audio00>().click.Play();
                taskwindow = false;
                Application.LoadLevel(19);
            }
        }
        // The star count goes to "s14" only when it beats custom02.Stars14. This method does not
        // change Stars14, so it writes again on each draw while that remains true.
        if (star > custom02.Stars14)
        {
            PlayerPrefs.SetInt("s14", star);
        }

    }
    
    /// <summary>
    /// Defeat screen, shown with time frozen. Replay loads scene 18; the other button loads scene
    /// 14.
    /// </summary>
    void DokillWindow(int windowID)
    {
        
        // A dark full-screen backdrop, then the defeat banner across the middle third of the
        // screen.
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), heiban);
        GUI.DrawTexture(new Rect(0, Screen.height / (float)3, Screen.width, Screen.height / (float)4), killwin);
        if (GUI.Button(new Rect(Screen.width / 9f, Screen.height / 1.8f, Screen.width / 7f, Screen.width / 7f), "", GUI.skin.GetStyle("replay")))
        {
            sound.GetComponent<audio00>().click.Play();
            killwindow = false;
            Application.LoadLevel(18);
        }
        if (GUI.Button(new Rect(Screen.width / 1.25f, Screen.height / 1.8f, Screen.width / 7f, Screen.width / 7f), "", GUI.skin.GetStyle("custom")))
        {
            sound.GetComponent<audio00>().click.Play();
            killwindow = false;
            Application.LoadLevel(14);
        }
    }

}
