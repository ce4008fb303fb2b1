using UnityEngine;
using System.Collections;

/// <summary>
/// Card tutorial of task level 10 (UIxinshou010), run the way Help09 runs level 9's.
/// help: 0 -> 1 at the timer a card flies in and play is held (here); 1 -> 2 the hint card is
/// closed (here); 2 -> 3 the card button is pressed (HUD); 3 -> 4 the placing hint is shown
/// (here); 4 -> 5 the card is placed (HUD); 5 -> 6 the card is tapped and bursts, which clears the
/// hold (PlacedCard). The HUD keeps the item bar shut from 1 to 5.
/// quit is 1 while the HUD's quit window is open; the hint card is hidden then.
/// The HUDs of levels 11 to 15 also read help.
/// </summary>
public class Help010: MonoBehaviour {
	
	public static int quit;
	public static int help=0;
	
	public CardProjectile CardPrefab;
	public Transform CardAnchor;
	public GameObject SparkEffect;
	public GameObject PlaceHintPrefab;
	public Transform PlaceHintPoint;
	public Texture TScard01;
	public GUISkin customSkin;

	float posy2;
	float scaley2;
	
	void Start () {
		posy2 = Screen.height/2.5f;
		scaley2 = 0;
		// Static, so it outlives scenes; each start of the level begins the tutorial again.
		quit = 0;
		help=0;
	}
	
	void Update () {
		if(UIxinshou010.cardsRemaining > 0){
			if(posy2 > Screen.height/4f){
				posy2 += -20;
			}
			if(scaley2 < Screen.height/2.4f){
				scaley2 += 40;
			}
		}
		
		// The card flies from here to the card button and counts itself there when it is gone.
		// Setting help first makes this happen once.
		if(UIxinshou010.second2 < 12 && help==0){
			help=1;
			Instantiate (SparkEffect,CardAnchor.position,CardAnchor.rotation);
			Instantiate (CardPrefab,transform.position,transform.rotation);
			PauseState.Flag=1;
		}
		
		// The card button has been pressed: point at the spot for the card and move on, so the
		// placement that follows finds step 4.
		if(help==3){
			Instantiate (PlaceHintPrefab,PlaceHintPoint.position,PlaceHintPoint.rotation);
			help=4;
		}
	}
	
	void OnGUI () {
		GUI.skin = customSkin;
		if(help == 1 && UIxinshou010.cardsRemaining > 0 && quit==0){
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
