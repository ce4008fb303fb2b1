/*
 * Runs the in-game quit menu and the game-over screen with Unity's immediate-mode GUI. Update
 * raises exit while Escape is held and raises killwindow once GameHud.lives drops below 1, unless
 * close is set. OnGUI then draws the matching window on every GUI event, so each window method,
 * with its PlayerPrefs saves and flag writes, repeats every time it is drawn. The quit window
 * pauses through Time.timeScale, and the game-over window shows scores and a title and can hand
 * over to GameHud's PHBwindow. Progress is also saved on every focus change.
 */
using UnityEngine;

public class quit : MonoBehaviour {

    /// <summary>
    /// Set by Escape or by a focus change while GameHud.inpt is 0; only the resume button clears
    /// it.
    /// </summary>
    private bool exit;

    GameObject sound;
    GameObject PHB;

    public GUISkin customSkin;

    private bool killwindow;

    public Texture kill;

    private GUIStyle style = new GUIStyle();
    private GUIStyle style1 = new GUIStyle();

    /// <summary>
    /// Statics outlive scene loads, so Start zeroes close and ExitFlag. Once the game-over dismiss
    /// button sets close to 1, Update no longer reopens that window.
    /// </summary>
    public static int close = 0;
    /// <summary>
    /// Public, so other code can set it to 1 to open the quit window just as exit does; resume and
    /// the level 12 button reset it.
    /// </summary>
    public static int ExitFlag = 0;

    /// <summary>
    /// Stays 0 until the game-over sound has played, so that sound plays once per window.
    /// </summary>
    float over;
    /// <summary>
    /// Counts 0.2 second ticks in DokillWindow; its parity picks one of two sizes for the pulsing
    /// button.
    /// </summary>
    float xx;

    float next;
    float nextsize, nextposx, nextposy;
	

    
    void Start()
    {
        sound = GameObject.Find("sound");
        PHB = GameObject.Find("Main Camera");

        close = 0;
        over = 0;
        ExitFlag = 0;
    }

    void Update()
    {
        if (Input.GetKey(KeyCode.Escape))
        {
            exit = true;
        }

        if (GameHud.lives < 1 && close == 0)
        {
            killwindow = true;

        }
    }


    void OnGUI()
    {

        GUI.skin = customSkin;

        // Integer division scales the font with the screen: a 1080-pixel-high screen gives size
        // 43.
        style.fontSize = Screen.height / 25;
        style.normal.textColor = new Color(1f, 1f, 1f, 1f);

        style1.fontSize = Screen.height / 25;
        style1.normal.textColor = new Color(1f, 1f, 1f, 1f);

        if (exit || ExitFlag == 1)
        {
            // The game-over window uses id 1. If both flags are set at once, it is drawn
            // on top.
            GUI.Window(0, new Rect(0, Screen.height / 3.5F, Screen.width, Screen.width / 1.8f), DoQuitWindow, string.Empty);
        }

        if (killwindow)
        {
            GUI.Window(1, new Rect(0, 0, Screen.width, Screen.height), DokillWindow, string.Empty);
        }
    }

    
    /// <summary>
    /// As the window callback, this runs on every GUI event while the quit window is open, so
    /// timeScale stays 0 and the four values are saved repeatedly until a button changes the flags.
    /// </summary>
    void DoQuitWindow(int windowID)
    {  
        Help009.quit = 1;
        Time.timeScale = 0;
        Help009.window = 1;

        PlayerPrefs.SetInt("goldcoin", GameProgress.goldcoin);
        PlayerPrefs.SetInt("zs", GameProgress.Gems);
        PlayerPrefs.SetInt("chenghao", GameProgress.TitleLevel);
        PlayerPrefs.SetInt("level", GameProgress.LEVEL);

        // The best kill count is written only when beaten; GameProgress.heightKA itself is not
        // updated here.
        if (GameProgress.killamount > GameProgress.heightKA)
        {
            PlayerPrefs.SetInt("heightKA", GameProgress.killamount);
        }

        // Centred by taking half the leftover width: on a 1080-wide screen the button is 600 wide
        // at x 240. Resume clears both open flags and restores normal time.
        if (GUI.Button(new Rect((Screen.width - Screen.width / 1.8f) / 2, Screen.width / 25f, Screen.width / 1.8f, Screen.width / 6.2f), string.Empty, GUI.skin.GetStyle("fhyx")))
        {
            Help009.window = 0;
            Help009.quit = 0;
            Time.timeScale = 1;
            exit = false; ExitFlag = 0;


            sound.GetComponent<audio00>().click.Play();
        }
        
        if (GUI.Button(new Rect((Screen.width - Screen.width / 2f) / 2, Screen.width / 4.7f, Screen.width / 2f, Screen.width / 7f), string.Empty, GUI.skin.GetStyle("cxks")))
        {
            Help009.quit = 0;
            ExitFlag = 0;
            Application.LoadLevel(12);

            sound.GetComponent<audio00>().click.Play();
        }

     
        if (GUI.Button(new Rect((Screen.width - Screen.width / 2.2f) / 2, Screen.width / 2.7f, Screen.width / 2.2f, Screen.width / 7.4f), string.Empty, GUI.skin.GetStyle("quit")))
        {
            Application.LoadLevel(15);
            Help009.quit = 0;
            sound.GetComponent<audio00>().click.Play();

        }

        
    }

    /// <summary>
    /// Also runs on every GUI event while killwindow is set, so the stop and pause flags and the
    /// saves are reapplied each time.
    /// </summary>
    void DokillWindow(int windowID)
    {
        // Every 0.2 seconds of game time xx steps by one; since it only grows by 1, xx % 2 is
        // always 0 or 1.
        if (Time.time > next)
        {

            next = Time.time + 0.2f;
            xx++;

        }

        // Even ticks give the smaller button and odd ticks the larger. On a 1080-wide screen its
        // side alternates between 240 and about 257 pixels, so it pulses.
        if (xx % 2 == 0)
        {
            nextsize = Screen.width / 4.5f;

            nextposx = Screen.width / 2.5f;
            nextposy = Screen.height - Screen.width / 4.5f;
        };

        if (xx % 2 > 0)
        {
            nextsize = Screen.width / 4.2f;

            nextposx = Screen.width / 2.55f;
            nextposy = Screen.height - Screen.width / 4.3f;
        };

        if (over == 0)
        {
            sound.GetComponent<audio00>().LevelClearAltSound.Play();
            over = 1;

        }
        Help009.window = 1;
        stop1.st = 1;
        PauseState.st = 1;

        PlayerPrefs.SetInt("goldcoin", GameProgress.goldcoin);
        PlayerPrefs.SetInt("zs", GameProgress.Gems);
        PlayerPrefs.SetInt("chenghao", GameProgress.TitleLevel);
        PlayerPrefs.SetInt("level", GameProgress.LEVEL);


        
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), kill);
        GUI.Label(new Rect(Screen.width / 2f, Screen.height / 27f, 2000, 50), string.Empty + GameProgress.heightKA.ToString(), style1);
        GUI.Label(new Rect(Screen.width / 2f, Screen.height / 1.75f, 1200, 50), string.Empty + GameProgress.killamount.ToString(), style1);
        GUI.Label(new Rect(Screen.width / 2f, Screen.height / 1.28f, 120, 40), string.Empty + GameProgress.LEVEL.ToString(), style);


        // The title label is picked from TitleLevel bands with upper bounds 2, 31, 41 and so on up
        // to 102, plus exactly 102. TitleLevel 45 falls under 51 and shows the fourth label, and
        // values above 102 show none.
        if (GameProgress.TitleLevel < 2)
        {
            GUI.Label(new Rect(Screen.width / 2.45f, Screen.height / 1.46f, 120, 40), "喵 喵 喵", style);
        }
        else
            if (GameProgress.TitleLevel < 31)
            {
                GUI.Label(new Rect(Screen.width / 2.45f, Screen.height / 1.46f, 120, 40), "见习小喵", style);
            }
            else
                if (GameProgress.TitleLevel < 41)
                {
                    GUI.Label(new Rect(Screen.width / 2.45f, Screen.height / 1.46f, 120, 40), "实习新喵", style);
                }
                else
                    if (GameProgress.TitleLevel < 51)
                    {
                        GUI.Label(new Rect(Screen.width / 2.45f, Screen.height / 1.46f, 120, 40), "捕鼠能喵", style);
                    }
                    else
                        if (GameProgress.TitleLevel < 61)
                        {
                            GUI.Label(new Rect(Screen.width / 2.45f, Screen.height / 1.46f, 120, 40), "灭鼠达喵", style);
                        }
                        else
                            if (GameProgress.TitleLevel < 71)
                            {
                                GUI.Label(new Rect(Screen.width / 2.45f, Screen.height / 1.46f, 120, 40), "杀鼠超喵", style);
                            }
                            else
                                if (GameProgress.TitleLevel < 81)
                                {
                                    GUI.Label(new Rect(Screen.width / 2.45f, Screen.height / 1.46f, 120, 40), "鼹鼠怕怕", style);
                                }
                                else
                                    if (GameProgress.TitleLevel < 91)
                                    {
                                        GUI.Label(new Rect(Screen.width / 2.45f, Screen.height / 1.46f, 120, 40), "蜘蛛克星", style);
                                    }
                                    else
                                        if (GameProgress.TitleLevel < 101)
                                        {
                                            GUI.Label(new Rect(Screen.width / 2.45f, Screen.height / 1.46f, 120, 40), "蝎子杀手", style);
                                        }
                                        else
                                            if (GameProgress.TitleLevel < 102)
                                            {
                                                GUI.Label(new Rect(Screen.width / 2.45f, Screen.height / 1.46f, 120, 40), "蛙见愁", style);
                                            }
                                            else
                                                if (GameProgress.TitleLevel == 102)
                                                {
                                                    GUI.Label(new Rect(Screen.width / 2.45f, Screen.height / 1.46f, 120, 40), "喵  王", style);
                                                };
        if (GameProgress.killamount > GameProgress.heightKA)
        {
            PlayerPrefs.SetInt("heightKA", GameProgress.killamount);
        }


        // Replay clears stop1.st, sets PauseState.st and reloads build index 12; the right-hand
        // button does the same with index 15.
        if (GUI.Button(new Rect(Screen.width / 20f, Screen.height - Screen.width / 5f, Screen.width / 5f, Screen.width / 5f), string.Empty, GUI.skin.GetStyle("replay")))
        {
            stop1.st = 0;
            PauseState.st = 1;
            Application.LoadLevel(12);
            sound.GetComponent<audio00>().click.Play();
        }
        
       
        if (GUI.Button(new Rect(Screen.width / 1.35f, Screen.height - Screen.width / 5f, Screen.width / 5f, Screen.width / 5f), string.Empty, GUI.skin.GetStyle("custom")))
        {
            stop1.st = 0;
            PauseState.st = 1;
            Application.LoadLevel(15);
            sound.GetComponent<audio00>().click.Play();
        }
        
       
        // Dismisses the game-over screen for good: close = 1 keeps Update from raising killwindow
        // again while lives stay below 1, and the main camera's GameHud gets PHBwindow set.
        if (GUI.Button(new Rect(nextposx, nextposy, nextsize, nextsize), string.Empty, GUI.skin.GetStyle("bang")))
        {
            close = 1;
            killwindow = false;
            Help009.window = 0;
            PHB.GetComponent<GameHud>().PHBwindow = true;
            sound.GetComponent<audio00>().click.Play();
        }
 

        

    }

    /// <summary>
    /// Unity calls this both on gaining and on losing focus. Each call saves progress and, when
    /// GameHud.inpt is 0, opens the quit window.
    /// </summary>
    void OnApplicationFocus(bool focusStatus)
    {
        PlayerPrefs.SetInt("goldcoin", GameProgress.goldcoin);
        PlayerPrefs.SetInt("zs", GameProgress.Gems);
        PlayerPrefs.SetInt("chenghao", GameProgress.TitleLevel);
        PlayerPrefs.SetInt("level", GameProgress.LEVEL);
        if (GameProgress.killamount > GameProgress.heightKA)
        {
            PlayerPrefs.SetInt("heightKA", GameProgress.killamount);
        }

        if (GameHud.inpt == 0)
        {
            exit = true;

        }

    }

}
