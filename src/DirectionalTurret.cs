/*
 * Runs a placeable turret that the player first aims, then fires, upgrades, puts to sleep or
 * destroys. In Start a forward raycast reads the name of the tile underneath into URDL, and OnGUI
 * turns that code into direction buttons while the state is initial. Choosing a direction stores
 * fangxiang and opens the turret. Update then drives a fire → close → open cycle from clicks and
 * timers, and detects a middle click or touch double tap that spends 40 coins and swaps this
 * object for levelPrefab. The coroutines delay each state change, effect and destruction.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class DirectionalTurret  : MonoBehaviour {
	/// <summary>
	/// initial waits for a direction button; open accepts a click to fire; fire shoots every 0.25
	/// s; close is a short cooldown before reopening; levelUp and sleep block all click and touch
	/// handling.
	/// </summary>
	public enum State{
		initial,
		open,
		fire,
		close,
		closetoopen,
		levelUp,
		sleep,
		
		
	}
	/// <summary>
	/// Time of the last touch tap, or of Start before any tap; compared with t2 to detect a double
	/// tap within 400 ms.
	/// </summary>
	DateTime t1;
	DateTime t2;
	/// <summary>
	/// Becomes 1 after the first left click inside the turret's box; touch taps are ignored until
	/// then.
	/// </summary>
	int i;
	
	public projectileEE projectilePrefab;                			
	/// <summary>
	/// Earliest Time.time at which the next shot may be spawned while in the fire state.
	/// </summary>
	private float nextFire;            				
public Texture heiban;				
public Texture upArrowTexture;				
public Texture down;				
public Texture left;				
public Texture right;				
public Texture upup01;				
public Texture upup02;				

	/// <summary>
	/// Shared by the fire timer and the close timer, so whichever block runs first in a frame
	/// advances it.
	/// </summary>
	float nexttime;				
    /// <summary>
    /// Code 1–15 taken from the tile name under the turret; stays 0 if the raycast misses or the
    /// name matches none, and then no direction button is drawn.
    /// </summary>
    float URDL;				
	/// <summary>
	/// 1 up, 2 right, 3 down, 4 left, set by the chosen button and copied to the upgraded turret.
	/// </summary>
	public float fangxiang;				
	Vector3 bpos;				
	Vector3 epos;				
	
	public Transform fire;				
	public Transform efire;
	
	public GameObject destoryfx;		
	public GameObject clickfx;		
	public GameObject fxwang;			
	public GameObject fxwang2;		
	/// <summary>
	/// Incremented every 0.2 s; its parity alternates the two upgrade icons in OnGUI.
	/// </summary>
	float xx;				
	float next;				
	public GameObject levelUpEffect;		
    public Transform effectAnchor;	
	
	public eeelevel levelPrefab;		
	public Transform checkTransform;		
	
	private GUIStyle style0 = new GUIStyle();//自定义样式
	public GUISkin customSkin;
	
	
	public Texture close;		
	/// <summary>
	/// When true, OnGUI shows the not-enough-coins window; set by a failed upgrade and cleared by
	/// either window button.
	/// </summary>
	bool czts;				
	public Texture insufficientCoinsBanner;	
	GameObject CZ;			
	/// <summary>
	/// Fire-phase timer, advanced in 0.1 s steps while star is 1 and reset to 0 once it passes 0.3.
	/// </summary>
	public float time1; 				
	public float time2; 			
	/// <summary>
	/// Set to 1 by each shot; keeps the fire-phase timer running until it expires and resets this
	/// to 0.
	/// </summary>
	float star;				
	
	GameObject sound;			
	
	public State state;					
	
	/// <summary>
	/// Plays the placement sound and pushes the object in front of the turret to z = 10; de2 later
	/// moves it back to z = 1.
	/// </summary>
	void Start(){	
		t1=System.DateTime.Now ;
		
		CZ=GameObject.Find("Main Camera");
		sound=GameObject.Find("sound");
		sound.GetComponent<audio00>().eefangzhi.Play();
		
		RaycastHit hit;
		if( Physics.Raycast(transform.position,Vector3.forward,out hit,20) ){
			hit.transform.position=new Vector3(transform.position.x,transform.position.y,10);
		}
		
		// Only an unaimed turret reads the tile name, so the URDL code decides which direction
		// buttons OnGUI offers.
		if(state==State.initial){
			gameObject.animation.Play("close");
			
			RaycastHit hitDir;
			if( Physics.Raycast(transform.position,Vector3.forward,out hitDir,15) ){
			
			// Each suffix lists the allowed directions in U, R, D, L order, e.g. "TDUDL" allows
			// up, down and left and maps to 14.
			if(hitDir.collider.name=="TDU"){
			URDL=1;
			}
			if(hitDir.collider.name=="TDR"){
			URDL=2;
			}
			if(hitDir.collider.name=="TDD"){
			URDL=3;
			}
			if(hitDir.collider.name=="TDL"){
			URDL=4;
			}
			if(hitDir.collider.name=="TDUR"){
			URDL=5;
			}	
			if(hitDir.collider.name=="TDRD"){
			URDL=6;
			}	
			if(hitDir.collider.name=="TDDL"){
			URDL=7;
			}	
			if(hitDir.collider.name=="TDUL"){
			URDL=8;
			}
			if(hitDir.collider.name=="TDUD"){
			URDL=9;
			}
			if(hitDir.collider.name=="TDRL"){
			URDL=10;
			}
			if(hitDir.collider.name=="TDURL"){
			URDL=11;
			}
			if(hitDir.collider.name=="TDURD"){
			URDL=12;
			}
			if(hitDir.collider.name=="TDRDL"){
			URDL=13;
			}
			if(hitDir.collider.name=="TDUDL"){
			URDL=14;
			}
			if(hitDir.collider.name=="TDURDL"){
			URDL=15;
			}
			
			}
		}
		
	}
	
	void Update () {
		
		// Increments xx at most five times per second, whatever the frame rate.
		if (Time.time > next){
			next = Time.time +0.2f;
			xx += 1;
		}
		
		// After a shot, time1 advances 0.1 per elapsed 0.1 s; once it passes 0.3 the fire state
		// ends and the close animation plays.
		if(star==1){
		if(Time.time>nexttime){
			nexttime = Time.time +0.1f;
			time1+=0.1f;
		}
		if(time1>0.3f){
			if(state==State.fire){
				state=State.close;
				gameObject.animation.Play("close");//播放一段动画
			}
			time1=0f;
			star=0f;
			}
		}
		// In close, time2 advances the same way; past 0.4 the turret reopens by playing
		// closetoopen with open queued after it.
		if(state==State.close){
		if(Time.time>nexttime){
			nexttime = Time.time +0.1f;
			time2+=0.1f;
		}
		if(time2>0.4f){
			state=State.open;
			gameObject.animation.Play ("closetoopen");//play a animation
			gameObject.animation.PlayQueued ("open");
			time2=0f;
			}
		}
		
		// A left click starts firing only from open. The hit box is ±12 world units around the
		// turret, exclusive; a turret at (5,3) accepts x in (-7,17) and y in (-9,15).
		if(Input.GetMouseButtonDown(0)&&state==State.open){
			Vector3 mousePosWorld = Camera.main.ScreenToWorldPoint(Input.mousePosition);  
			if (transform.position.x-12<mousePosWorld.x){
			if (mousePosWorld.x<transform.position.x+12){
			if (transform.position.y-12<mousePosWorld.y){
			if (mousePosWorld.y<transform.position.y+12){
			state=State.fire;
			sound.GetComponent<audio00>().eepen.Play();
			sound.GetComponent<audio00>().EnemyFireSpraySound.Play();
			}}}}		
		}
		 // Spawns a muzzle effect and a projectile at the fire point every 0.25 s. Each shot sets
		 // star, which starts the timer that ends this state.
		 if (state==State.fire && Time.time > nextFire){ 
			 nextFire = Time.time + 0.25f;
			 star=1;
			 gameObject.animation.Play("fire");
			 Instantiate(efire,fire.transform.position,fire.transform.rotation);//生成一个物体
			 projectileEE projectile3=Instantiate(projectilePrefab,fire.transform.position,fire.transform.rotation)as projectileEE;
			 // Every projectile gets the same direction vector; aiming comes from the rotation
			 // given to the turret when its direction was chosen.
			 projectile3.curDir=new Vector3 (0,0,1);
        }
		
		
			// Plays the click effect for any left click in the box outside initial, levelUp and
			// sleep, and arms touch upgrades by setting i.
			if ( Input.GetMouseButtonDown (0) && state != State.initial && state!=State.levelUp&& state!=State.sleep){
			Vector3 mousePosWorld = Camera.main.ScreenToWorldPoint(Input.mousePosition);  
			if (transform.position.x-12<mousePosWorld.x){
			if (mousePosWorld.x<transform.position.x+12){
			if (transform.position.y-12<mousePosWorld.y){
			if (mousePosWorld.y<transform.position.y+12){
				Instantiate(clickfx,effectAnchor.transform.position,Quaternion.identity);
				i=1;
				
				
			}}}}
			}
			
			// A middle click in the same ±12 box triggers the upgrade. More than 39 coins (at
			// least 40) starts levelUp and de(); otherwise the coin window is requested.
			if ( Input.GetMouseButtonDown (2) && state != State.initial  && state!=State.levelUp&& state!=State.sleep)
			{
				Vector3 mousePosWorld = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				if (transform.position.x-12<mousePosWorld.x && mousePosWorld.x<transform.position.x+12 && transform.position.y-12<mousePosWorld.y && mousePosWorld.y<transform.position.y+12){
				Instantiate(clickfx,effectAnchor.transform.position,Quaternion.identity);
				gameObject.animation.Play("close");
				if(GameProgress.goldcoin>39){
				Instantiate(levelUpEffect,effectAnchor.transform.position,Quaternion.identity);
				state=State.levelUp;
				StartCoroutine(de());
				
				}else{
				czts=true;
				}
				}
			}
		
		// Touches use the same box test. A tap counts only when it begins, outside initial,
		// levelUp and sleep, after the first left click has set i.
		foreach(Touch curTouch in Input.touches) {
			Vector3 touchPosWorld = Camera.main.ScreenToWorldPoint(curTouch.position);
			if (transform.position.x-12<touchPosWorld.x){
			if (touchPosWorld.x<transform.position.x+12){
			if (transform.position.y-12<touchPosWorld.y){
			if (touchPosWorld.y<transform.position.y+12){
				if(state != State.initial && state!=State.levelUp&& state!=State.sleep&&i==1 && curTouch.phase == TouchPhase.Began){
				t2=System.DateTime.Now ;
				
			// A second tap less than 400 ms after the previous one upgrades: taps 300 ms apart
			// qualify, taps 500 ms apart do not.
			if(t2-t1 < new TimeSpan(0,0,0,0,400)){
			    
			if(GameProgress.goldcoin>39){
				Instantiate(levelUpEffect,effectAnchor.transform.position,Quaternion.identity);
				state=State.levelUp;
				StartCoroutine(de());
				}else{
				czts=true;
				}
				}
			// t1 moves to every accepted tap, whether or not it upgraded, so each tap starts a new
			// 400 ms window.
			t1=t2;
			}
			}}}}
			}
		
	}
	
	
	/// <summary>
	/// Style values are set again on every GUI event, and the font size follows the screen height:
	/// 720 px gives 22.
	/// </summary>
	void OnGUI () {
		GUI.skin = customSkin;
		style0.fontSize=Screen.height/32;//动态设置字体大小
		style0.normal.textColor = new Color(0.9f,1,1,1);
		style0.fontStyle=FontStyle.BoldAndItalic;
	
	// The window appears only while both Help009 flags are 0, so a window or quit flag set
	// elsewhere suppresses it.
	if (czts){
	if (Help009.quit==0){
	if(Help009.window==0){
		GUI.Window (0, new Rect (0,Screen.height/4f, Screen.width,Screen.height/2.5f), docztswindow,string.Empty);
			}}}
	
	// Blinks an upgrade-available icon above the turret whenever at least 40 coins are held.
	// Aiming and upgrading turrets show no icon, but sleeping turrets do.
	if(GameProgress.goldcoin>39 && state != State.initial && state!=State.levelUp){
		Vector3 objScreenPos1 = Camera.main.WorldToScreenPoint(gameObject.transform.position);
  		// Screen-space y runs upward but GUI y runs downward, so the y value is flipped against
  		// Screen.height.
  		Vector3 targetPos1 = new Vector3(objScreenPos1.x , Screen.height - objScreenPos1.y, 0);
  		
		// The square icon is Screen.width/18 wide, centred horizontally and drawn just above the
		// turret's screen point; at 720 px wide it is 40 px and starts 20 px left and 40 px up.
		if (xx%2==0){GUI.DrawTexture(new Rect(targetPos1.x-Screen.width/36f,targetPos1.y-Screen.width/18f,Screen.width/18f,Screen.width/18f),upup01);}
		if (xx%2>0){GUI.DrawTexture(new Rect(targetPos1.x-Screen.width/36f,targetPos1.y-Screen.width/18f,Screen.width/18f,Screen.width/18f),upup02);}
		}
		
		// Direction buttons exist only while unaimed. Each press rotates the model (left needs no
		// rotation), records fangxiang, opens the turret and plays the direction sound.
		if (state == State.initial){
	
		Vector3 objScreenPos11 = Camera.main.WorldToScreenPoint(gameObject.transform.position);
  		Vector3 targetPos11 = new Vector3(objScreenPos11.x , Screen.height - objScreenPos11.y, 0);
		
		// Code 15 gets all four buttons, with smaller 80×60 or 60×80 rectangles placed nearer to
		// the turret than the 80×80 buttons used for codes 1–14.
		if(URDL==15){
			if(GUI.Button(new Rect(targetPos11.x-40,targetPos11.y-100,80,60),upArrowTexture)){//上
			// Up, right and down use the fixed local rotations (0,90,-90), (0,180,0) and
			// (0,270,90) respectively.
			gameObject.transform.Rotate(0,90,-90,Space.Self);
			fangxiang=1;
			state=State.open;
			gameObject.animation.Play ("closetoopen");//播放一段动画
			gameObject.animation.PlayQueued ("open");
			sound.GetComponent<audio00>().eefangxiang.Play();
			}
			if(GUI.Button(new Rect(targetPos11.x-100,targetPos11.y-40,60,80),left)){//左
			state=State.open;
			fangxiang=4;
			gameObject.animation.Play("closetoopen");//播放一段动画
			gameObject.animation.PlayQueued ("open");
			sound.GetComponent<audio00>().eefangxiang.Play();
			}
			if(GUI.Button(new Rect(targetPos11.x-40,targetPos11.y+40,80,60),down)){//下
			gameObject.transform.Rotate(0,270,90,Space.Self);
			fangxiang=3;
			state=State.open;
			gameObject.animation.Play ("closetoopen");//播放一段动画
			gameObject.animation.PlayQueued ("open");
			sound.GetComponent<audio00>().eefangxiang.Play();
			}
			if(GUI.Button(new Rect(targetPos11.x+40,targetPos11.y-40,60,80),right)){//右
			gameObject.transform.Rotate(0,180,0,Space.Self);
			fangxiang=2;
			state=State.open;
			gameObject.animation.Play ("closetoopen");//播放一段动画
			gameObject.animation.PlayQueued ("open");
			sound.GetComponent<audio00>().eefangxiang.Play();
			}
		}

			// Codes 1–14 each draw only the buttons for the directions named by their tile; for
			// example, code 5 draws up and right.
			if( URDL ==1 ){
			if(GUI.Button(new Rect(targetPos11.x-40,targetPos11.y-120,80,80),upArrowTexture)){//上
			gameObject.transform.Rotate(0,90,-90,Space.Self);
			fangxiang=1;
			state=State.open;
			gameObject.animation.Play ("closetoopen");//播放一段动画
			gameObject.animation.PlayQueued ("open");
			sound.GetComponent<audio00>().eefangxiang.Play();
			}}
			if(URDL ==2 )
			if(GUI.Button(new Rect(targetPos11.x+40,targetPos11.y-40,80,80),right)){//右
			gameObject.transform.Rotate(0,180,0,Space.Self);
			fangxiang=2;
			state=State.open;
			gameObject.animation.Play ("closetoopen");//播放一段动画
			gameObject.animation.PlayQueued ("open");
			sound.GetComponent<audio00>().eefangxiang.Play();
			}
			
			if(URDL ==3) 
			if(GUI.Button(new Rect(targetPos11.x-40,targetPos11.y+40,80,80),down)){//下
			gameObject.transform.Rotate(0,270,90,Space.Self);
			fangxiang=3;
			state=State.open;
			gameObject.animation.Play ("closetoopen");//播放一段动画
			gameObject.animation.PlayQueued ("open");
			sound.GetComponent<audio00>().eefangxiang.Play();
			}

			if(URDL ==4 )
			if(GUI.Button(new Rect(targetPos11.x-120,targetPos11.y-40,80,80),left)){//左
			state=State.open;
			fangxiang= 4;
			gameObject.animation.Play("closetoopen");//播放一段动画
			gameObject.animation.PlayQueued ("open");
			sound.GetComponent<audio00>().eefangxiang.Play();
			}
			
			//上右
			if(URDL ==5)
			if(GUI.Button(new Rect(targetPos11.x-40,targetPos11.y-120,80,80),upArrowTexture)){//上
			gameObject.transform.Rotate(0,90,-90,Space.Self);
			fangxiang=1;
			state=State.open;
			gameObject.animation.Play ("closetoopen");//播放一段动画
			gameObject.animation.PlayQueued ("open");
			sound.GetComponent<audio00>().eefangxiang.Play();
			}
			if(URDL == 5 )
			if(GUI.Button(new Rect(targetPos11.x+40,targetPos11.y-40,80,80),right)){//右
			gameObject.transform.Rotate(0,180,0,Space.Self);
			fangxiang=2;
			state=State.open;
			gameObject.animation.Play ("closetoopen");//播放一段动画
			gameObject.animation.PlayQueued ("open");
			sound.GetComponent<audio00>().eefangxiang.Play();
			}
			
			//右下
			if(URDL==6)
			if(GUI.Button(new Rect(targetPos11.x-40,targetPos11.y+40,80,80),down)){//下
			gameObject.transform.Rotate(0,270,90,Space.Self);
			fangxiang=3;
			state=State.open;
			gameObject.animation.Play ("closetoopen");//播放一段动画
			gameObject.animation.PlayQueued ("open");
			sound.GetComponent<audio00>().eefangxiang.Play();
			}
			
			if(URDL == 6)
			if(GUI.Button(new Rect(targetPos11.x+40,targetPos11.y-40,80,80),right)){//右
			gameObject.transform.Rotate(0,180,0,Space.Self);
			fangxiang=2;
			state=State.open;
			gameObject.animation.Play ("closetoopen");//播放一段动画
			gameObject.animation.PlayQueued ("open");
			sound.GetComponent<audio00>().eefangxiang.Play();
			}
			
			//下左
			if(URDL ==7)
			if(GUI.Button(new Rect(targetPos11.x-120,targetPos11.y-40,80,80),left)){//左
			state=State.open;
			fangxiang=4;
			gameObject.animation.Play("closetoopen");//播放一段动画
			gameObject.animation.PlayQueued ("open");
			sound.GetComponent<audio00>().eefangxiang.Play();
			}	
			
			
			if(URDL==7) 
			if(GUI.Button(new Rect(targetPos11.x-40,targetPos11.y+40,80,80),down)){//下
			gameObject.transform.Rotate(0,270,90,Space.Self);
			fangxiang=3;
			state=State.open;
			gameObject.animation.Play ("closetoopen");//播放一段动画
			gameObject.animation.PlayQueued ("open");
			sound.GetComponent<audio00>().eefangxiang.Play();
			}
			
			//左上
			if(URDL==8)
			if(GUI.Button(new Rect(targetPos11.x-40,targetPos11.y-120,80,80),upArrowTexture)){//上
			gameObject.transform.Rotate(0,90,-90,Space.Self);
			fangxiang=1;
			state=State.open;
			gameObject.animation.Play ("closetoopen");//播放一段动画
			gameObject.animation.PlayQueued ("open");
			sound.GetComponent<audio00>().eefangxiang.Play();
			}
			if(URDL==8 )
			if(GUI.Button(new Rect(targetPos11.x-120,targetPos11.y-40,80,80),left)){//左
			state=State.open;
			fangxiang=4;
			gameObject.animation.Play("closetoopen");//播放一段动画
			gameObject.animation.PlayQueued ("open");
			sound.GetComponent<audio00>().eefangxiang.Play();
			}
			
			//上下
			if(URDL==9)
			if(GUI.Button(new Rect(targetPos11.x-40,targetPos11.y-120,80,80),upArrowTexture)){//上
			gameObject.transform.Rotate(0,90,-90,Space.Self);
			fangxiang=1;
			state=State.open;
			gameObject.animation.Play ("closetoopen");//播放一段动画
			gameObject.animation.PlayQueued ("open");
			sound.GetComponent<audio00>().eefangxiang.Play();
			}
			
			if(URDL==9) 
			if(GUI.Button(new Rect(targetPos11.x-40,targetPos11.y+40,80,80),down)){//下
			gameObject.transform.Rotate(0,270,90,Space.Self);
			fangxiang=3;
			state=State.open;
			gameObject.animation.Play ("closetoopen");//播放一段动画
			gameObject.animation.PlayQueued ("open");
			sound.GetComponent<audio00>().eefangxiang.Play();
			}
			
			//左右
			if(URDL==10 )
			if(GUI.Button(new Rect(targetPos11.x-120,targetPos11.y-40,80,80),left)){//左
			state=State.open;
			fangxiang=4;
			gameObject.animation.Play("closetoopen");//播放一段动画
			gameObject.animation.PlayQueued ("open");
			sound.GetComponent<audio00>().eefangxiang.Play();
			}
			
			if(URDL==10)
			if(GUI.Button(new Rect(targetPos11.x+40,targetPos11.y-40,80,80),right)){//右
			gameObject.transform.Rotate(0,180,0,Space.Self);
			fangxiang=2;
			state=State.open;
			gameObject.animation.Play ("closetoopen");//播放一段动画
			gameObject.animation.PlayQueued ("open");
			sound.GetComponent<audio00>().eefangxiang.Play();
			}
			
			//上左右
			if(URDL==11)
			if(GUI.Button(new Rect(targetPos11.x-40,targetPos11.y-120,80,80),upArrowTexture)){//上
			gameObject.transform.Rotate(0,90,-90,Space.Self);
			fangxiang=1;
			state=State.open;
			gameObject.animation.Play ("closetoopen");//播放一段动画
			gameObject.animation.PlayQueued ("open");
			sound.GetComponent<audio00>().eefangxiang.Play();
			}
			if(URDL==11 )
			if(GUI.Button(new Rect(targetPos11.x-120,targetPos11.y-40,80,80),left)){//左
			state=State.open;
			fangxiang=4;
			gameObject.animation.Play("closetoopen");//播放一段动画
			gameObject.animation.PlayQueued ("open");
			sound.GetComponent<audio00>().eefangxiang.Play();
			}
			
			if(URDL==11)
			if(GUI.Button(new Rect(targetPos11.x+40,targetPos11.y-40,80,80),right)){//右
			gameObject.transform.Rotate(0,180,0,Space.Self);
			fangxiang=2;
			state=State.open;
			gameObject.animation.Play ("closetoopen");//播放一段动画
			gameObject.animation.PlayQueued ("open");
			sound.GetComponent<audio00>().eefangxiang.Play();
			}
			
			//上右下
			if(URDL==12)
			if(GUI.Button(new Rect(targetPos11.x-40,targetPos11.y-120,80,80),upArrowTexture)){//上
			gameObject.transform.Rotate(0,90,-90,Space.Self);
			fangxiang=1;
			state=State.open;
			gameObject.animation.Play ("closetoopen");//播放一段动画
			gameObject.animation.PlayQueued ("open");
			sound.GetComponent<audio00>().eefangxiang.Play();
			}
			
			if(URDL==12) 
			if(GUI.Button(new Rect(targetPos11.x-40,targetPos11.y+40,80,80),down)){//下
			gameObject.transform.Rotate(0,270,90,Space.Self);
			fangxiang=3;
			state=State.open;
			gameObject.animation.Play ("closetoopen");//播放一段动画
			gameObject.animation.PlayQueued ("open");
			sound.GetComponent<audio00>().eefangxiang.Play();
			}
			
			if(URDL==12)
			if(GUI.Button(new Rect(targetPos11.x+40,targetPos11.y-40,80,80),right)){//右
			gameObject.transform.Rotate(0,180,0,Space.Self);
			fangxiang=2;
			state=State.open;
			gameObject.animation.Play ("closetoopen");//播放一段动画
			gameObject.animation.PlayQueued ("open");
			sound.GetComponent<audio00>().eefangxiang.Play();
			}
			
			//右下左
			if(URDL ==13)
			if(GUI.Button(new Rect(targetPos11.x-120,targetPos11.y-40,80,80),left)){//左
			state=State.open;
			fangxiang=4;
			gameObject.animation.Play("closetoopen");//播放一段动画
			gameObject.animation.PlayQueued ("open");
			sound.GetComponent<audio00>().eefangxiang.Play();
			}
			
			if(URDL==13) 
			if(GUI.Button(new Rect(targetPos11.x-40,targetPos11.y+40,80,80),down)){//下
			gameObject.transform.Rotate(0,270,90,Space.Self);
			fangxiang=3;
			state=State.open;
			gameObject.animation.Play ("closetoopen");//播放一段动画
			gameObject.animation.PlayQueued ("open");
			sound.GetComponent<audio00>().eefangxiang.Play();
			}
			
			if(URDL==13)
			if(GUI.Button(new Rect(targetPos11.x+40,targetPos11.y-40,80,80),right)){//右
			gameObject.transform.Rotate(0,180,0,Space.Self);
			fangxiang=2;
			state=State.open;
			gameObject.animation.Play ("closetoopen");//播放一段动画
			gameObject.animation.PlayQueued ("open");
			sound.GetComponent<audio00>().eefangxiang.Play();
			}
			
			//上下左
			if(URDL==14)
			if(GUI.Button(new Rect(targetPos11.x-40,targetPos11.y-120,80,80),upArrowTexture)){//上
			gameObject.transform.Rotate(0,90,-90,Space.Self);
			fangxiang=1;
			state=State.open;
			gameObject.animation.Play ("closetoopen");//播放一段动画
			gameObject.animation.PlayQueued ("open");
			sound.GetComponent<audio00>().eefangxiang.Play();
			}
			if(URDL==14 )
			if(GUI.Button(new Rect(targetPos11.x-120,targetPos11.y-40,80,80),left)){//左
			state=State.open;
			fangxiang= 4;
			gameObject.animation.Play("closetoopen");//播放一段动画
			gameObject.animation.PlayQueued ("open");
			sound.GetComponent<audio00>().eefangxiang.Play();
			}
			
			if(URDL==14) 
			if(GUI.Button(new Rect(targetPos11.x-40,targetPos11.y+40,80,80),down)){//下
			gameObject.transform.Rotate(0,270,90,Space.Self);
			fangxiang=3;
			state=State.open;
			gameObject.animation.Play ("closetoopen");//播放一段动画
			gameObject.animation.PlayQueued ("open");
			sound.GetComponent<audio00>().eefangxiang.Play();
			}
		}	
			
	
}
	/// <summary>
	/// Draws the coin-shortage banner and its two buttons inside the GUI.Window started in OnGUI.
	/// </summary>
	void docztswindow (int windowID){
		// Sets timeScale to 0 on every redraw, which pauses gameplay until one of the buttons
		// restores it to 1.
		Time.timeScale=0;
	GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/3.2f,Screen.height/40f,Screen.width/1.6f,Screen.height/3f),insufficientCoinsBanner);
		GUI.Label(new Rect(Screen.width/2.5f,Screen.height/6.2f,2000, 50),"金币不够！",style0);
		GUI.Label(new Rect(Screen.width/2.5f,Screen.height/4.8f,2000, 50),"去商城看看？",style0);

		// Confirm button: unpauses the game, clears the window flags and sets chizhiwindow on the
		// GameHud attached to the object stored in CZ.
		if (GUI.Button (new Rect (Screen.width/1.95f, Screen.height/3.8f, Screen.width/4,Screen.height/14f),string.Empty,GUI.skin.GetStyle("true"))) {
			 Time.timeScale=1;
			Help009.window=0;
			czts=false;
			CZ.GetComponent<GameHud>().chizhiwindow=true;
		}
		
		// Cancel button: unpauses the game and closes the window without touching the HUD.
		if (GUI.Button (new Rect (Screen.width/4.2f, Screen.height/3.8f, Screen.width/4,Screen.height/14f),string.Empty,GUI.skin.GetStyle("false"))) {
			 Time.timeScale=1;
			Help009.window=0;
			czts=false;
			
		}
	}
		
	/// <summary>
	/// Public entry for removal; de2 plays the death sound and spawns the debris after 0.4 s.
	/// </summary>
	public void destroyeee(){
		StartCoroutine(de2());
	}
		
		/// <summary>
		/// Same as sleepE but sleeps 35 s and uses fxwang2. Unaimed turrets return to initial
		/// afterward; all others return to open.
		/// </summary>
		public void sleepEBoss(){
		if(state == State.initial){
		state = State.sleep;
		StartCoroutine(sleep4());}
		else{
		state = State.sleep;
		StartCoroutine(sleep3());}
		StartCoroutine(wang2());
		}
		/// <summary>
		/// Sleeps for 25 s. An unaimed turret returns to initial so it can still be aimed; any
		/// other state resumes at open, so an interrupted shot or cooldown does not continue.
		/// </summary>
		public void sleepE(){
		if(state == State.initial){
		state = State.sleep;
		StartCoroutine(sleep2());}
		else{
		state = State.sleep;
		StartCoroutine(sleep());}
		StartCoroutine(wang());
		
		}
		
		/// <summary>
		/// After 0.5 s, closes the turret and spawns the sleep effect at its position.
		/// </summary>
		IEnumerator wang()
	{
		yield return new WaitForSeconds(0.5f);
		gameObject.animation.Play("close");//播放一段动画
		Instantiate(fxwang,transform.position,Quaternion.identity);
	}
		IEnumerator wang2()
	{
		yield return new WaitForSeconds(0.5f);
		gameObject.animation.Play("close");//播放一段动画
		Instantiate(fxwang2,transform.position,Quaternion.identity);
	}
		
	/// <summary>
	/// Wakes after 25 s by reopening; sleep2 is the same but restores initial.
	/// </summary>
	IEnumerator sleep()
	{
		yield return new WaitForSeconds(25f);
		state = State.open;
		gameObject.animation.Play ("closetoopen");//播放一段动画
		gameObject.animation.PlayQueued ("open");
	}
	IEnumerator sleep2()
	{
		yield return new WaitForSeconds(25f);
		state = State.initial;
		gameObject.animation.Play ("closetoopen");//播放一段动画
		gameObject.animation.PlayQueued ("open");
	}
	IEnumerator sleep3()
	{
		yield return new WaitForSeconds(35f);
		state = State.open;
		gameObject.animation.Play ("closetoopen");//播放一段动画
		gameObject.animation.PlayQueued ("open");
	}
	IEnumerator sleep4()
	{
		yield return new WaitForSeconds(35f);
		state = State.initial;
		gameObject.animation.Play ("closetoopen");//播放一段动画
		gameObject.animation.PlayQueued ("open");
	}
	
	/// <summary>
	/// Destroy takes effect at the end of the frame, so the transform reads below still return this
	/// turret's position.
	/// </summary>
	IEnumerator de2()
	{
		yield return new WaitForSeconds(0.4f);
		sound.GetComponent<audio00>().eesiwang.Play();
		Destroy(gameObject);
		Instantiate(destoryfx,effectAnchor.transform.position,effectAnchor.transform.rotation);//生成一个物体
		
		RaycastHit hit;
		// Puts the object in front of the turret back to z = 1.
		if( Physics.Raycast(transform.position,Vector3.forward,out hit,20) ){
		hit.transform.position=new Vector3(transform.position.x,transform.position.y,1);
		}
		
	}
	
	/// <summary>
	/// Completes the upgrade 0.2 s after it starts, replacing this object with levelPrefab.
	/// </summary>
	IEnumerator de()
	{	
		yield return new WaitForSeconds(0.2f);
		Destroy(gameObject);
		Instantiate(destoryfx,effectAnchor.transform.position,effectAnchor.transform.rotation);//生成一个物体
		// The new turret keeps this one's x, y and rotation at z = -1, and inherits fangxiang so
		// it stays aimed.
		eeelevel leE=Instantiate(levelPrefab)as eeelevel;
		leE.transform.position= new Vector3(transform.position.x,transform.position.y,-1);
		leE.transform.rotation=transform.rotation;
		leE.fangxiang=fangxiang;//把机枪的方向传递过去
		// The 40 coins are charged only here, after the delay, even though the check happened when
		// the upgrade began.
		GameProgress.goldcoin+=-40;
	}
	
	
	
	}
