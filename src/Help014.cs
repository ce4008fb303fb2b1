/*
 * Runs a timed tutorial stage by watching the countdown UIxinshou014.second2 and, at fixed
 * thresholds, spawning waves of WanderingBoss blocks and hint effects at a card anchor. Two static
 * counters only ever move forward: help steps 0 to 4 through four spawn waves, and cardhelp steps
 * 0 to 3 through two card hints with a pop-up card window between them. Update advances both
 * counters and animates the window, OnGUI draws the window while cardhelp is 1, and the window's
 * close button moves cardhelp to 2 so the second hint can fire.
 */
using UnityEngine;

public class Help014: MonoBehaviour {
	
	/// <summary>
	/// Public and static so other scripts can set it; while it is nonzero OnGUI draws no window.
	/// </summary>
	public static int quit;
	/// <summary>
	/// Wave stage: 0 waits for PauseState.st to be 0, then 1, 2 and 3 wait for the countdown to
	/// drop below 12, 7 and 3, and 4 means every wave has spawned.
	/// </summary>
	public static int help=0;
	/// <summary>
	/// Card stage: 0 before the first hint, 1 while the card window may show, 2 once it is closed,
	/// 3 after the second hint.
	/// </summary>
	public static int cardhelp=0;
	
	public GameObject HintParticles;
	public Transform CardAnchor;
	public GameObject SparkEffect;
	
	public Transform RightSpawn01;
	public Transform LeftSpawn02;
	public Transform RightSpawn03;
	public Transform LeftSpawn04;
	public Transform RightSpawn05;
	public Transform LeftSpawn06;
	public Transform RightSpawn07;
	public Transform LeftSpawn08;
	public Transform RightSpawn09;
	public Transform LeftSpawn10;
	public WanderingBoss BlockPrefab;
	
	public Texture TScard01;
	public Texture close;

	/// <summary>
	/// Top edge and height of the card window, animated by Update while UIxinshou014.EffectCount is
	/// positive.
	/// </summary>
	float posy2;
	float scaley2;

	
	void Start(){
		// Static fields keep their values across scene loads, so Start zeroes them to restart both
		// stages.
		posy2 = Screen.height/2.5f;
		scaley2 = 0;
		quit = 0;
		help=0;
		cardhelp=0;
	}
	
	public GUISkin customSkin ;
	// Update is called once per frame
	
	void Update(){
		if(UIxinshou014.EffectCount > 0){
			// Fixed steps per frame with no time scaling, so the slide still runs while
			// Time.timeScale is 0; with an 800-pixel screen posy2 goes 320, 300 and on to 200 in 6
			// frames, and scaley2 goes 0, 40 and on to 360 in 9 frames, stopping once past 333.3.
			if(posy2 > Screen.height/4f){
				posy2 += -20;
			}
			if(scaley2 < Screen.height/2.4f){
				scaley2 += 40;
			}
		}
		
		if(UIxinshou014.second2 < 10 && cardhelp==0){
			Instantiate (SparkEffect,CardAnchor.transform.position,transform.rotation); 
			Instantiate (HintParticles,CardAnchor.transform.position,transform.rotation); 
			cardhelp=1;
		}
		
		// Needs cardhelp 2, which only the window's close button sets, so the second hint waits
		// until the card is closed.
		if(UIxinshou014.second2 < 5 && cardhelp==2){
			Instantiate (SparkEffect,CardAnchor.transform.position,transform.rotation); 
			Instantiate (HintParticles,CardAnchor.transform.position,transform.rotation); 
			cardhelp=3;
		}

		
		// The checks run in order in one frame, so if the countdown is already low when this first
		// wave fires, later waves can fire in the same frame.
		if(PauseState.st ==0  && help==0){
			// Blocks from right-hand points head left and blocks from left-hand points head right.
			WanderingBoss bchanchu =  Instantiate (BlockPrefab, RightSpawn01.position,RightSpawn01.rotation) as WanderingBoss;
			bchanchu.curDir = Vector3.left ;
			WanderingBoss bchanchu2 =  Instantiate (BlockPrefab, LeftSpawn02.position,LeftSpawn02.rotation) as WanderingBoss;
			bchanchu2.curDir = Vector3.right;
			WanderingBoss bchanchu3 =  Instantiate (BlockPrefab, RightSpawn05.position,RightSpawn05.rotation) as WanderingBoss;
			bchanchu3.curDir = Vector3.left ;
			WanderingBoss bchanchu4 =  Instantiate (BlockPrefab, LeftSpawn06.position,LeftSpawn06.rotation) as WanderingBoss;
			bchanchu4.curDir = Vector3.right;
			help=1;
		}
		// Second wave of eight blocks, skipping points 03 and 04.
		if(UIxinshou014.second2 < 12 && help==1){
			WanderingBoss bchanchu =  Instantiate (BlockPrefab, RightSpawn01.position,RightSpawn01.rotation) as WanderingBoss;
			bchanchu.curDir = Vector3.left ;
			WanderingBoss bchanchu2 =  Instantiate (BlockPrefab, LeftSpawn02.position,LeftSpawn02.rotation) as WanderingBoss;
			bchanchu2.curDir = Vector3.right;
			WanderingBoss bchanchu3 =  Instantiate (BlockPrefab, RightSpawn05.position,RightSpawn05.rotation) as WanderingBoss;
			bchanchu3.curDir = Vector3.left ;
			WanderingBoss bchanchu4 =  Instantiate (BlockPrefab, LeftSpawn06.position,LeftSpawn06.rotation) as WanderingBoss;
			bchanchu4.curDir = Vector3.right;
			
			WanderingBoss bchanchu5 =  Instantiate (BlockPrefab, RightSpawn07.position,RightSpawn07.rotation) as WanderingBoss;
			bchanchu5.curDir = Vector3.left ;
			WanderingBoss bchanchu6 =  Instantiate (BlockPrefab, LeftSpawn08.position,LeftSpawn08.rotation) as WanderingBoss;
			bchanchu6.curDir = Vector3.right;
			
			WanderingBoss bchanchu7 =  Instantiate (BlockPrefab, RightSpawn09.position,RightSpawn09.rotation) as WanderingBoss;
			bchanchu7.curDir = Vector3.left ;
			WanderingBoss bchanchu8 =  Instantiate (BlockPrefab, LeftSpawn10.position,LeftSpawn10.rotation) as WanderingBoss;
			bchanchu8.curDir = Vector3.right;
			
			help=2;
		}
		// Third wave uses all ten points.
		if(UIxinshou014.second2 < 7 && help==2){
			WanderingBoss bchanchu =  Instantiate (BlockPrefab, RightSpawn01.position,RightSpawn01.rotation) as WanderingBoss;
			bchanchu.curDir = Vector3.left ;
			WanderingBoss bchanchu2 =  Instantiate (BlockPrefab, LeftSpawn02.position,LeftSpawn02.rotation) as WanderingBoss;
			bchanchu2.curDir = Vector3.right;
			
			WanderingBoss bchanchu3 =  Instantiate (BlockPrefab, RightSpawn03.position,RightSpawn03.rotation) as WanderingBoss;
			bchanchu3.curDir = Vector3.left ;
			WanderingBoss bchanchu4 =  Instantiate (BlockPrefab, LeftSpawn04.position,LeftSpawn04.rotation) as WanderingBoss;
			bchanchu4.curDir = Vector3.right;
			
			
			WanderingBoss bchanchu5 =  Instantiate (BlockPrefab, RightSpawn05.position,RightSpawn05.rotation) as WanderingBoss;
			bchanchu5.curDir = Vector3.left ;
			WanderingBoss bchanchu6 =  Instantiate (BlockPrefab, LeftSpawn06.position,LeftSpawn06.rotation) as WanderingBoss;
			bchanchu6.curDir = Vector3.right;
			
			WanderingBoss bchanchu7 =  Instantiate (BlockPrefab, RightSpawn07.position,RightSpawn07.rotation) as WanderingBoss;
			bchanchu7.curDir = Vector3.left ;
			WanderingBoss bchanchu8 =  Instantiate (BlockPrefab, LeftSpawn08.position,LeftSpawn08.rotation) as WanderingBoss;
			bchanchu8.curDir = Vector3.right;
			
			WanderingBoss bchanchu9 =  Instantiate (BlockPrefab, RightSpawn09.position,RightSpawn09.rotation) as WanderingBoss;
			bchanchu9.curDir = Vector3.left ;
			WanderingBoss bchanchu10 =  Instantiate (BlockPrefab, LeftSpawn10.position,LeftSpawn10.rotation) as WanderingBoss;
			bchanchu10.curDir = Vector3.right;
			
			help=3;
		}
		// Final wave reuses the four points of the first.
		if(UIxinshou014.second2 < 3 && help==3){
			WanderingBoss bchanchu =  Instantiate (BlockPrefab, RightSpawn01.position,RightSpawn01.rotation) as WanderingBoss;
			bchanchu.curDir = Vector3.left ;
			WanderingBoss bchanchu2 =  Instantiate (BlockPrefab, LeftSpawn02.position,LeftSpawn02.rotation) as WanderingBoss;
			bchanchu2.curDir = Vector3.right;
			WanderingBoss bchanchu3 =  Instantiate (BlockPrefab, RightSpawn05.position,RightSpawn05.rotation) as WanderingBoss;
			bchanchu3.curDir = Vector3.left ;
			WanderingBoss bchanchu4 =  Instantiate (BlockPrefab, LeftSpawn06.position,LeftSpawn06.rotation) as WanderingBoss;
			bchanchu4.curDir = Vector3.right;
			help=4;
		}
		
	}
	
	void OnGUI () {
		GUI.skin = customSkin;
		if(cardhelp == 1 && UIxinshou014.EffectCount >0  && quit==0){
			GUI.Window(0,new Rect(0,posy2,Screen.width,scaley2),dojxswindow,string.Empty);
		}
	}
	
	void dojxswindow( int windowID){
		// Game time is paused on every frame the window is drawn; only the close button sets it
		// back to 1.
		Time.timeScale = 0;
		// The rect is relative to the window, so the card sits a twentieth of the screen height
		// below the window's top.
		GUI.DrawTexture(new Rect(0,Screen.height/20f,Screen.width,Screen.height/2.8f), TScard01) ;
		
		// Square button at 80% of the width; its side uses integer division, so a width of 1280
		// gives 182.
		if (GUI.Button(new Rect(Screen.width - Screen.width/5f,Screen.height/3.28f,Screen.width/7,Screen.width/7),close)){
			Time.timeScale = 1;
			cardhelp=2;
		}
	}
}
