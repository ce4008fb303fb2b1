/*
 * Shows two IMGUI windows for a level scene: a pause window and a game-over window. The pause
 * window opens on Escape, on any app focus change, or when the static quitWindowRequest is 1; the
 * game-over window opens once GameHud.lives drops below 1. Update and OnApplicationFocus only set
 * flags, and OnGUI draws whichever windows those flags select on each pass. The window callbacks
 * set Time.timeScale to 0, write progress to PlayerPrefs and handle the buttons. Resuming clears
 * the flags and sets timeScale back to 1, while the other buttons load scene 13 or 15.
 */
using UnityEngine;
public class quit02 : MonoBehaviour {
	private bool exit; 
	private  GameObject sound; 
	private  GameObject PHB; 
	public GUISkin customSkin;  
	/// <summary>
	/// The game-over window's "bang" button sets this to 1 so that Update stops reopening that
	/// window. Start resets it because a static field keeps its value across scene loads.
	/// </summary>
	public static int close=0;
	private bool killwindow;
	public Texture kill;
	/// <summary>
	/// Any script can set this to 1 to open the pause window. It is cleared by the resume and
	/// scene-13 buttons and in Start.
	/// </summary>
	public static int quitWindowRequest;
	/// <summary>
	/// Works as a play-once flag for the game-over sound: it is 0 until the first DokillWindow call
	/// and 1 after that, until Start runs again.
	/// </summary>
	private float over;
	private GUIStyle style = new GUIStyle();
	private GUIStyle style1 = new GUIStyle();
	void Start () {
		sound = GameObject.Find("sound");
		PHB= GameObject.Find("Main Camera");	
		close=0;
		quitWindowRequest=0;
		over=0;
	}
	void Update () {
		// GetKey is true on every frame the key is held, so this line only ever sets exit. Only
		// the resume button clears it.
		if (Input.GetKey (KeyCode.Escape)) {
			exit = true;}
	
		// While lives are below 1, killwindow stays true until the bang button sets close to 1.
		if (GameHud.lives < 1&& close==0) {
			killwindow =true;}

	}
	void OnGUI(){
		GUI.skin=customSkin;
		// The font size scales with screen height; for example, a 1000-pixel-high screen gives a
		// size of 40.
		style.fontSize = Screen.height / 25;
		style.normal.textColor = new Color(1f, 1f, 1f, 1f);
		style1.fontSize = Screen.height / 25;
		style1.normal.textColor = new Color(1f, 1f, 1f, 1f);
		if(exit || quitWindowRequest== 1){
	GUI.Window (0, new Rect(0,Screen.height/3.5f , Screen.width,Screen.width/1.8f), DoQuitWindow, "");} 


	 if(killwindow){
	// This uses window ID 1, distinct from the pause window's ID 0, so both calls can be made
	// in the same frame.
	GUI.Window (1, new Rect(0,0 , Screen.width,Screen.height), DokillWindow, "");} 
	}



	/// <summary>
	/// This runs on every OnGUI pass while the window is open, so the pause state and the
	/// PlayerPrefs writes repeat each frame rather than happening once.
	/// </summary>
	void DoQuitWindow(int windowID){	
     Help009.quit=1;
		Time.timeScale = 0f;
		Help009.window = 1;
		PlayerPrefs.SetInt("goldcoin",GameProgress.goldcoin);
		PlayerPrefs.SetInt("zs",GameProgress.Gems);
		PlayerPrefs.SetInt("chenghao",GameProgress.TitleLevel);
		PlayerPrefs.SetInt("level",GameProgress.LEVEL);
		// The best kill count is written only when the current count beats it.
		// GameProgress.heightKA itself is not changed here.
		if(GameProgress.killamount>GameProgress.heightKA){
			PlayerPrefs.SetInt("heightKA",GameProgress.killamount);
		}

		// Each button is centred horizontally at x = (width − buttonWidth)/2; a 1080-wide screen
		// gives a 600-wide button at x 240.
		if (GUI.Button(new Rect((Screen.width - Screen.width/1.8f)/2,Screen.width/25f, Screen.width/1.8f, Screen.width/6.2f), "",GUI.skin.GetStyle("fhyx"))) {
			Help009.window = 0;
			Help009.quit=0;
			Time.timeScale = 1f;
			exit = false;
			quitWindowRequest=0;
		sound.GetComponent<audio00>().click.Play();
		 
		}
		
		if (GUI.Button(new Rect((Screen.width - Screen.width/2f)/2,Screen.width/4.7f, Screen.width/2f, Screen.width/7f), "",GUI.skin.GetStyle("cxks"))) {
			Help009.quit=0;
			quitWindowRequest=0;
			Application.LoadLevel(13);
			sound.GetComponent<audio00>().click.Play();}
			
		if (GUI.Button(new Rect((Screen.width - Screen.width/2.2f)/2,Screen.width/2.7f, Screen.width/2.2f, Screen.width/7.4f), "",GUI.skin.GetStyle("quit"))) {
			Application.LoadLevel(15);
			Help009.quit=0;
			sound.GetComponent<audio00>().click.Play();}
	}
		
	void DokillWindow(int windowID){
		// over is reset only in Start, so the game-over sound plays once per scene load.
		if(over==0){
			sound.GetComponent<audio00>().LevelClearAltSound.Play();
	     over=1f;}
		Help009.window = 1;
		Time.timeScale = 0f;
		PlayerPrefs.SetInt("goldcoin",GameProgress.goldcoin);
		PlayerPrefs.SetInt("zs",GameProgress.Gems);
		PlayerPrefs.SetInt("chenghao",GameProgress.TitleLevel);
		PlayerPrefs.SetInt("level",GameProgress.LEVEL);
		GUI.DrawTexture( new Rect(0f,0f,Screen.width,Screen.height), kill );
		GUI.Label(new Rect(Screen.width/2f,Screen.height/27f ,2000,50), ""+GameProgress.heightKA.ToString(),style1);
		GUI.Label(new Rect(Screen.width/2f,Screen.height/1.75f ,1200,50), ""+GameProgress.killamount.ToString(),style1);
		GUI.Label(new Rect(Screen.width/2f,Screen.height/1.28f ,120,40), ""+GameProgress.LEVEL.ToString(),style);

		// Picks one title label from TitleLevel bands: below 2, then 2 to 30, then bands of ten up
		// to 100. A value of 101 gets its own label and exactly 102 gets the last one; above 102,
		// no title is drawn.
		if(GameProgress.TitleLevel<2){GUI.Label(new Rect(Screen.width/2.45f,Screen.height/1.46f ,120,40), "喵 喵 喵",style);}
		else if(GameProgress.TitleLevel<31){GUI.Label(new Rect(Screen.width/2.45f,Screen.height/1.46f ,120,40), "见习小喵",style);}
		else if(GameProgress.TitleLevel<41){GUI.Label(new Rect(Screen.width/2.45f,Screen.height/1.46f ,120,40), "实习新喵",style);}
		else if(GameProgress.TitleLevel<51){GUI.Label(new Rect(Screen.width/2.45f,Screen.height/1.46f ,120,40), "捕鼠能喵",style);}
		else if(GameProgress.TitleLevel<61){GUI.Label(new Rect(Screen.width/2.45f,Screen.height/1.46f ,120,40), "灭鼠达喵",style);}
		else if(GameProgress.TitleLevel<71){GUI.Label(new Rect(Screen.width/2.45f,Screen.height/1.46f ,120,40), "杀鼠超喵",style);}
		else if(GameProgress.TitleLevel<81){GUI.Label(new Rect(Screen.width/2.45f,Screen.height/1.46f ,120,40), "鼹鼠怕怕",style);}
		else if(GameProgress.TitleLevel<91){GUI.Label(new Rect(Screen.width/2.45f,Screen.height/1.46f ,120,40), "蜘蛛克星",style);}
		else if(GameProgress.TitleLevel<101){GUI.Label(new Rect(Screen.width/2.45f,Screen.height/1.46f ,120,40), "蝎子杀手",style);}
		else if(GameProgress.TitleLevel<102){GUI.Label(new Rect(Screen.width/2.45f,Screen.height/1.46f ,120,40), "蛙见愁",style);}
		else if(GameProgress.TitleLevel==102){GUI.Label(new Rect(Screen.width/2.45f,Screen.height/1.46f ,120,40), "喵  王",style);}

		if(GameProgress.killamount>GameProgress.heightKA){
			PlayerPrefs.SetInt("heightKA",GameProgress.killamount);
		}
		
		if (GUI.Button(new Rect(Screen.width/20f,Screen.height-Screen.width/5f, Screen.width/5f, Screen.width/5f), "",GUI.skin.GetStyle("replay"))) {
			Time.timeScale = 1f;
			Application.LoadLevel(13);
			sound.GetComponent<audio00>().click.Play();}
		
		if (GUI.Button(new Rect(Screen.width/1.35f,Screen.height-Screen.width/5f, Screen.width/5f, Screen.width/5f), "",GUI.skin.GetStyle("custom"))) {
			Time.timeScale = 1f;
			Application.LoadLevel(15);
			sound.GetComponent<audio00>().click.Play();}

		// Hides the game-over window without loading a scene and sets GameHud.PHBwindow to true.
		// timeScale is left at 0.
		if (GUI.Button(new Rect(Screen.width/2.5f,Screen.height-Screen.width/4.5f, Screen.width/4.5f, Screen.width/4.5f), "",GUI.skin.GetStyle("bang"))) {
			close=1;
			killwindow =false;
			Help009.window = 0;
			PHB.GetComponent<GameHud>().PHBwindow = true;
			sound.GetComponent<audio00>().click.Play();}
	}
	/// <summary>
	/// Unity calls this both when the app gains focus and when it loses it. Either way, progress is
	/// saved and exit is set, so the pause window shows afterwards.
	/// </summary>
	void OnApplicationFocus(bool focusStatus) 
	{ 
		PlayerPrefs.SetInt("goldcoin",GameProgress.goldcoin);
		PlayerPrefs.SetInt("zs",GameProgress.Gems);
		PlayerPrefs.SetInt("chenghao",GameProgress.TitleLevel);
		PlayerPrefs.SetInt("level",GameProgress.LEVEL);
		if(GameProgress.killamount>GameProgress.heightKA){
			PlayerPrefs.SetInt("heightKA",GameProgress.killamount);
		}



		    exit=true ;
	}
}
