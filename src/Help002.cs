using UnityEngine;
using System.Collections;

/// <summary>
/// Tutorial of task level 2 (UIxinshou02), the fire goose.
/// help: 0 -> 1 a rat walks into the "Help02" zone (ShuVariantA); 1 -> 2 the hint card shown here
/// is closed; 2 -> 3 the goose slot is pressed (HUD); 3 -> 4 the goose hint is shown here; 4 -> 5
/// the goose is placed (HUD); 5 -> 6 and 6 -> 7 the goose starts and gets its direction (eee01);
/// 7 -> 8 here, at once; 8 -> 9 the goose fires at the first rat in range (eee01).
/// skhelp is the block (shikuai) step: closing the HUD's intro sets 1, and the tutorial block
/// (shikuai01) takes it to 2 and, when it is upgraded, to 3.
/// </summary>
public class Help002: MonoBehaviour {
	
	public static int help=0;
	public static int skhelp=0;
	
	public GameObject GooseHintPrefab;
	public Transform GooseHintPoint;
	public Texture TScard01;
	public GUISkin customSkin;

	float posy2;
	float scaley2;
	
	void Start () {
		posy2 = Screen.height/2.5f;
		scaley2 = 0;
		// Static, so it outlives scenes; each start of the level begins both tutorials again.
		help=0;
		skhelp=0;
		// Level 1's step outlives its scene too; past 9 it would remove destory6 at once.
		Help001.help=0;
	}
	
	void Update () {
		if(help==1){
			if(posy2 > Screen.height/4f){
				posy2 += -20;
			}
			if(scaley2 < Screen.height/2.4f){
				scaley2 += 40;
			}
		}
		
		// The goose slot has been pressed: point at the spot for the goose and move on, so the
		// placement that follows finds step 4.
		if(help==3){
			Instantiate (GooseHintPrefab,GooseHintPoint.position,GooseHintPoint.rotation);
			help=4;
		}
		
		// The goose has its direction. From step 8 on it pauses play when a rat comes in range
		// and shows its own tap hint, so nothing waits here.
		if(help==7){
			help=8;
		}
	}
	
	void OnGUI () {
		GUI.skin = customSkin;
		if(help == 1){
			GUI.Window(0,new Rect(0,posy2,Screen.width,scaley2),doHelpWindow,string.Empty);
		}
	}
	
	void doHelpWindow (int windowID) {
		// Play stays frozen while the card is drawn; only its button restores timeScale.
		Time.timeScale = 0;
		GUI.DrawTexture(new Rect(0,Screen.height/20f,Screen.width,Screen.height/2.8f), TScard01);
		
		if (GUI.Button(new Rect(Screen.width/2-Screen.width/7.6f,Screen.height/3.28f,Screen.width/3.8f,Screen.height/12f),string.Empty,GUI.skin.GetStyle("ok"))){
			Time.timeScale = 1;
			help=2;
		}
	}
}
