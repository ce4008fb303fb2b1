/*
 * Runs a tutorial card step: when UIxinshou09.second2 drops below 12 it spawns an alert and a
 * spark effect, sets PauseState.st to 1 and shows a card window that pauses game time until its
 * close button is pressed. The static help counter drives the steps: 1 shows the window, 2 follows
 * closing, 3 spawns a tool once and moves to 4, and 5 waits for the countdown to drop below 4
 * before a second alert.
 */
using UnityEngine;

public class Help09: MonoBehaviour {
	
	public static int quit;
	public static int help=0;
	
	public GameObject AlertPrefab;
	public Transform CardAnchor;
	public GameObject SparkEffect;
	public Transform ToolSpawnPoint;
	public GameObject ToolPrefab;
	public Texture TScard01;
	public Texture close;

	float posy2;
	float scaley2;

	
	void Start(){
		posy2 = Screen.height/2.5f;
		scaley2 = 0;
		quit = 0;
		help=0;
		// Start also zeroes counters of other helper classes.
		Help003.help =0;
		Help001.help =0;
		Help002.skhelp =0;
	}
	
	public GUISkin customSkin ;
	// Update is called once per frame
	
	void Update(){
		
		if(UIxinshou09.PendingCardCount > 0){
			if(posy2 > Screen.height/4f){
				posy2 += -20;
			}
			if(scaley2 < Screen.height/2.4f){
				scaley2 += 40;
			}
		}
		
	if(UIxinshou09.second2 < 12 && help==0){
			help=1;
			Instantiate (SparkEffect,CardAnchor.transform.position,transform.rotation); 
			Instantiate (AlertPrefab,transform.position,transform.rotation); 
		PauseState.st =1;
		}
		
		if(UIxinshou09.second2 < 4 && help==5){
			help=6;
			Instantiate (SparkEffect,CardAnchor.transform.position,transform.rotation); 
			Instantiate (AlertPrefab,transform.position,transform.rotation); 
		}
		// Needs no countdown check; moving to 4 straight away keeps the tool to a single spawn.
		if(help==3){
			Instantiate (ToolPrefab,ToolSpawnPoint.transform.position,ToolSpawnPoint.transform.rotation);
			help=4;	
		}
		
	}
	
	void OnGUI () {
		GUI.skin = customSkin;
		if(help == 1 && UIxinshou09.PendingCardCount >0 && quit==0){
			GUI.Window(0,new Rect(0,posy2,Screen.width,scaley2),dojxswindow,string.Empty);
		}
	}
	
	void dojxswindow( int windowID){
		Time.timeScale = 0;
		GUI.DrawTexture(new Rect(0,Screen.height/20f,Screen.width,Screen.height/2.8f), TScard01) ;
		
		if (GUI.Button(new Rect(Screen.width - Screen.width/5f,Screen.height/3.28f,Screen.width/7,Screen.width/7),close)){
			Time.timeScale = 1;
			help=2;
		}
	}
}
