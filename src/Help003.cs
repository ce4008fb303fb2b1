using UnityEngine;

/// <summary>
/// Tutorial step of task level 3 (UIxinshou03), the turret upgrade. 0 -> 1 a rat walks into the
/// "Help03" zone (ShuVariantA) or the first opened turret shows its hint (WallTurret); 1 -> 2 the
/// turret is upgraded (WallTurret) or the hint card shown here is closed, which TutorialHint and
/// HelpWatcher wait for. While it is 1 the HUD and the tutorial items keep their own placing and
/// upgrading shut, so a rat that comes before any turret stands leaves only the card to go on.
/// </summary>
public class Help003: MonoBehaviour {
	
	public static int help=0;
	
	public Texture TScard01;
	public GUISkin customSkin;

	float posy2;
	float scaley2;
	
	void Start () {
		posy2 = Screen.height/2.5f;
		scaley2 = 0;
		// Static, so it outlives scenes; each start of the level begins the tutorial again.
		help=0;
		// Level 2's block step outlives its scene too; left at 1 it would hold play at the first block.
		Help002.skhelp=0;
	}
	
	void Update () {
		// Rats and the clock are held (PauseState.Flag) until step 2, when HelpWatcher lets them go.
		if(help==1){
			PauseState.Flag=1;
			if(posy2 > Screen.height/4f){
				posy2 += -20;
			}
			if(scaley2 < Screen.height/2.4f){
				scaley2 += 40;
			}
		}
	}
	
	void OnGUI () {
		GUI.skin = customSkin;
		if(help == 1){
			GUI.Window(0,new Rect(0,posy2,Screen.width,scaley2),doHelpWindow,string.Empty);
		}
	}
	
	void doHelpWindow (int windowID) {
		// Time is not stopped here: the turret may be upgraded while the card is up, which ends it too.
		GUI.DrawTexture(new Rect(0,Screen.height/20f,Screen.width,Screen.height/2.8f), TScard01);
		
		if (GUI.Button(new Rect(Screen.width/2-Screen.width/7.6f,Screen.height/3.28f,Screen.width/3.8f,Screen.height/12f),string.Empty,GUI.skin.GetStyle("ok"))){
			help=2;
		}
	}
	
	void OnDestroy () {
		// The level left while the card is up: left at 1 the step would shut the block and trap
		// upgrades of every later level (TutorialBearTrap, shikuai01).
		help=0;
	}
}
