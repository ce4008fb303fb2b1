using UnityEngine;
using System.Collections;

/// <summary>
/// Task level 11 (UIxinshou011): its giant mother rats, one from each end once the intro is closed
/// (as Help014/Help015 send their waves), whose white and black young are the kills the stars
/// count; and its card hint. At the timer a card flies in
/// (it counts itself in UIxinshou011.cardCount when it is gone) and a hint card is shown; closing
/// it sets tshelp to 1, and only then does the HUD's card button answer.
/// quit is 1 while the HUD's quit window is open; the hint card is hidden then.
/// </summary>
public class Help011: MonoBehaviour {
	
	public static int quit;
	public static int tshelp=0;
	
	public qpscard CardPrefab;
	public Transform CardAnchor;
	public GameObject SparkEffect;
	public Texture TScard01;
	public GUISkin customSkin;
	public Bmushu MotherPrefab;
	public Transform RightSpawn01;
	public Transform LeftSpawn02;

	float posy2;
	float scaley2;
	bool cardSent;
	bool motherSent;
	
	void Start () {
		posy2 = Screen.height/2.5f;
		scaley2 = 0;
		// Static, so it outlives scenes; each start of the level shows the hint again.
		quit = 0;
		tshelp=0;
		cardSent=false;
		motherSent=false;
		// The HUD keeps its item bar shut while Help010.help is 1 or 2, a step of level 10's
		// tutorial that nothing in this level moves on. Level 10 left part way keeps it there.
		Help010.help=0;
	}
	
	void Update () {
		if(PauseState.st==0 && !motherSent){
			motherSent=true;
			Bmushu mother = Instantiate (MotherPrefab,RightSpawn01.position,RightSpawn01.rotation) as Bmushu;
			mother.curDir = Vector3.left;
			Bmushu mother2 = Instantiate (MotherPrefab,LeftSpawn02.position,LeftSpawn02.rotation) as Bmushu;
			mother2.curDir = Vector3.right;
		}
		
		if(UIxinshou011.cardCount > 0){
			if(posy2 > Screen.height/4f){
				posy2 += -20;
			}
			if(scaley2 < Screen.height/2.4f){
				scaley2 += 40;
			}
		}
		
		if(UIxinshou011.second2 < 12 && !cardSent){
			cardSent=true;
			Instantiate (SparkEffect,CardAnchor.position,CardAnchor.rotation);
			Instantiate (CardPrefab,transform.position,transform.rotation);
		}
	}
	
	void OnGUI () {
		GUI.skin = customSkin;
		if(tshelp == 0 && UIxinshou011.cardCount > 0 && quit==0){
			GUI.Window(0,new Rect(0,posy2,Screen.width,scaley2),doHelpWindow,string.Empty);
		}
	}
	
	void doHelpWindow (int windowID) {
		// Play stays frozen while the card is drawn; only its button restores timeScale.
		Time.timeScale = 0;
		GUI.DrawTexture(new Rect(0,Screen.height/20f,Screen.width,Screen.height/2.8f), TScard01);
		
		if (GUI.Button(new Rect(Screen.width/2-Screen.width/7.6f,Screen.height/3.28f,Screen.width/3.8f,Screen.height/12f),string.Empty,GUI.skin.GetStyle("ok"))){
			Time.timeScale = 1;
			tshelp=1;
		}
	}
}
