using UnityEngine;
using System.Collections;

/// <summary>
/// Tutorial of task level 1 (UIxinshou01). Help001.help is its step counter, shared with the HUD,
/// the rats, the tutorial trap and the hint objects:
/// 0 -> 1 a rat walks into the "Help" zone (ShuVariantA); 1 -> 2 the hint card shown here is
/// closed; 2 -> 3 the block slot is pressed (HUD); 3 -> 4 the block hint is shown here; 4 -> 5 the
/// block is placed (HUD); 5 -> 6 the trap slot is pressed (HUD); 6 -> 7 the trap hint is shown
/// here; 7 -> 8 the trap is placed and play goes on (HUD); 8 -> 9 and 9 -> 10 the trap's upgrade
/// (TutorialBearTrap); 10 -> 11 either slot is pressed again (HUD).
/// </summary>
public class Help001: MonoBehaviour {
	
	public static int help=0;
	
	public GameObject BlockHintPrefab;
	public Transform BlockHintPoint;
	public GameObject TrapHintPrefab;
	public Transform TrapHintPoint;
	public Texture TScard01;
	public GUISkin customSkin;

	float posy2;
	float scaley2;
	bool trapHintShown;
	
	void Start () {
		posy2 = Screen.height/2.5f;
		scaley2 = 0;
		// Static, so it outlives scenes; each start of the level begins the tutorial again.
		help=0;
		trapHintShown=false;
		// Level 2's block step outlives its scene too; left at 1 it would hold play at the first block.
		Help002.skhelp=0;
	}
	
	void Update () {
		// Step 1: the first rat has reached the zone. Rats and the clock are held (PauseState.Flag)
		// until the trap is placed at step 7, which clears the flag again.
		if(help==1){
			PauseState.Flag=1;
			if(posy2 > Screen.height/4f){
				posy2 += -20;
			}
			if(scaley2 < Screen.height/2.4f){
				scaley2 += 40;
			}
		}
		
		// The block slot has been pressed: point at the spot for the block and move on, so the
		// placement that follows finds step 4.
		if(help==3){
			Instantiate (BlockHintPrefab,BlockHintPoint.position,BlockHintPoint.rotation);
			help=4;
		}
		
		// The trap slot has been pressed. Step 6 is kept for one whole frame, since
		// ZOrderOnHelpSix only acts while help is exactly 6; the hint is shown in that frame and
		// the step moves to 7 in the next, before the trap is placed.
		if(help==6){
			if(trapHintShown){
				help=7;
			}
			else{
				Instantiate (TrapHintPrefab,TrapHintPoint.position,TrapHintPoint.rotation);
				trapHintShown=true;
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
		// Play stays frozen while the card is drawn; only its button restores timeScale.
		Time.timeScale = 0;
		GUI.DrawTexture(new Rect(0,Screen.height/20f,Screen.width,Screen.height/2.8f), TScard01);
		
		if (GUI.Button(new Rect(Screen.width/2-Screen.width/7.6f,Screen.height/3.28f,Screen.width/3.8f,Screen.height/12f),string.Empty,GUI.skin.GetStyle("ok"))){
			Time.timeScale = 1;
			help=2;
		}
	}
}
