/*
 * Runs a placed trap that a quick double tap upgrades for 20 gold by replacing it with a
 * Jiazilevel prefab. Update hit-tests clicks and touches against a square around the trap. OnGUI
 * draws a blinking upgrade arrow while at least 20 gold is held, and opens a pausing window when a
 * double tap finds too little gold. The public methods close, sleep or remove the trap through
 * timed coroutines. The levelup and sleep states block new upgrade attempts.
 */
using UnityEngine;
using System.Collections;
using System;

public class BearTrap : MonoBehaviour {
	
	public enum State
	{
		open, close, cooldown, levelup, sleep
	};	
	
	/// <summary>
	/// Time of the last counted tap, first set in Start, so a tap within 500 ms of spawning can
	/// finish a double tap.
	/// </summary>
	DateTime t1;
	DateTime t2;
	/// <summary>
	/// Set to 1 by a left click inside the trap square and never reset in this class; touch taps
	/// count only after that.
	/// </summary>
	int i;
	public State state;
	public GameObject chentu;
	public Transform snapPoint;
	public Texture upIcon, close, heiban, upup01, upup02;
	public GameObject destoryfx, upgradeEffect, goldSpendEffect, clickfx, fxwang, fxwang2;
	public Jiazilevel levelPrefab;
	public bool levelUpWindowOpen;
	/// <summary>
	/// Counter raised every 0.2 s; its parity picks which arrow texture OnGUI draws, so the arrow
	/// flickers.
	/// </summary>
	float xx;
	float next=0;
	public GUISkin customSkin;
	public Transform clickAnchor;
	public GameObject click1;
	GameObject sound;
	/// <summary>
	/// Set when a double tap finds under 20 gold; it keeps the window open until one of its buttons
	/// clears it.
	/// </summary>
	bool czts ;
	public Texture notEnoughCoinsBanner;
	GameObject CZ;
	GUIStyle style0 = new GUIStyle();

	void Start () {
		t1=System.DateTime.Now;
		CZ=GameObject.Find("Main Camera");
		sound=GameObject.Find("sound");
		sound.GetComponent<audio00>().ArmorExpandSound.Play();
		gameObject.animation.Play("open");
	}

	void Update(){

		if(Time.time>next){ 
			next=Time.time+0.2f;     
			xx+=1;
		}
		// The hit test is an open box of 12 world units either side of the trap centre, so a press
		// exactly at x+12 misses.
		if (Input.GetMouseButtonDown (0)&&state!=State.levelup&&state!=State.sleep) {
			Vector3 pos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			if(transform.position.x-12<pos.x){
				if (pos.x<transform.position.x+12){ 
					if(transform.position.y-12<pos.y){
						if (pos.y<transform.position.y+12){
							Instantiate (clickfx, snapPoint.transform.position, Quaternion.identity);
							i=1;
						}
					}
				}
			}
		}
		foreach (Touch touch in Input.touches) {
			Vector3 pos=Camera.main.ScreenToWorldPoint(touch.position);			
			if(transform.position.x-12<pos.x){
				if (pos.x<transform.position.x+12){ 
					if(transform.position.y-12<pos.y){
						if (pos.y<transform.position.y+12){

				if(i==1&&touch.phase==TouchPhase.Began){

				t2=System.DateTime.Now;
				// Example: taps at 0 ms and 300 ms give 300 < 500, so the second tap acts; t1 then
				// moves to the latest tap either way.
				if(t2-t1<new TimeSpan(0,0,0,0,500)){

						// Over 19 means at least the 20 that de2 takes; setting levelup right
						// after starting de2 stops a second tap from paying twice.
						if(GameProgress.goldcoin>19&&state!=State.levelup&&state!=State.sleep){
							Instantiate (goldSpendEffect, transform.position, Quaternion.identity);
							Instantiate (clickfx, snapPoint.transform.position, Quaternion.identity);
							StartCoroutine (de2 ());
							state=State.levelup;
						}
						else if(GameProgress.goldcoin<20&&state!=State.levelup&&state!=State.sleep){
							
							czts = true;
							
						}
				}
				t1=t2;}}}}}
			}


	}
	void OnGUI(){
		GUI.skin = customSkin;  
		style0.fontSize=Screen.height/32;
		style0.normal.textColor=new Color(0.9f, 1f, 1f, 1f);
		style0.fontStyle=FontStyle.Bold;

		// Both Help009 flags must be 0 before window 0 is drawn.
		if (czts) {
			if(Help009.quit==0 && Help009.window==0){
				GUI.Window (0, new Rect (0, Screen.height/4f, Screen.width, Screen.height/2.5f), dodzqwindow, ""); 
			}
		}

		if(GameProgress.goldcoin>19&&state!=State.levelup){
			Vector3 lp=Camera.main.WorldToScreenPoint(gameObject.transform.position);															
			// Screen points count y from the bottom and GUI rectangles from the top, hence the
			// flip; the arrow is centred on x and sits one icon height above the trap.
			Vector3 lp1=new Vector3(lp.x,Screen.height-lp.y,0);
			if((xx%2)==0){
				GUI.DrawTexture(new Rect(lp1.x-Screen.width/36f,lp1.y-Screen.width/18f,Screen.width/18f,Screen.width/18f), upup01);
			}
			if((xx%2)>0){
				GUI.DrawTexture(new Rect(lp1.x-Screen.width/36f,lp1.y-Screen.width/18f,Screen.width/18f,Screen.width/18f), upup02);
			}
		}
	}

	void dodzqwindow(int windowID) {
		
		// A zero time scale also freezes WaitForSeconds coroutines and the blink counter until a
		// button restores it to 1.
		Time.timeScale = 0;
		GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/3.2f,Screen.height/40f,Screen.width/1.6f,Screen.height/3f) , notEnoughCoinsBanner);
		GUI.Label(new Rect(Screen.width/2.5f,Screen.height/6.2f,2000,50), "金币不够！" , style0);		
		GUI.Label(new Rect(Screen.width/2.5f,Screen.height/4.8f,2000,50), "去商城看看？" , style0);		
		if(GUI.Button(new Rect(Screen.width/1.95f, Screen.height/3.8f, Screen.width/4, Screen.height/14f), "",GUI.skin.GetStyle("true"))){
			Time.timeScale = 1;
			Help009.window=0;
			czts=false;
			// The confirm button raises chizhiwindow on the camera's GameHud.
			CZ.GetComponent<GameHud>().chizhiwindow=true;
		}
		if(GUI.Button(new Rect(Screen.width/4.2f, Screen.height/3.8f, Screen.width/4, Screen.height/14f), "" , GUI.skin.GetStyle("false"))){
			Time.timeScale = 1;
			Help009.window=0;
			czts=false;
		}
		
	}

	
	public void destroyJiazi(){
			state=State.cooldown;
			StartCoroutine (de());
	}
	public void sleepJZ(){
			state=State.sleep;
			StartCoroutine (sleep());
			StartCoroutine (wang());
	}
	public void sleepJZBS(){
			state=State.sleep;
			StartCoroutine (sleep02());
			StartCoroutine (wang2());
	}
	IEnumerator sleep()
	{			

			yield return new WaitForSeconds(20.5f);
			state=State.open;
			gameObject.animation.Play("open");
	}	

	IEnumerator sleep02()
	{			
			yield return new WaitForSeconds(30.5f);
			state=State.open;
			gameObject.animation.Play("open");
	}	
	IEnumerator wang()
	{	
			yield return new WaitForSeconds(0.5f);
			gameObject.animation.Play("close");
			Instantiate (fxwang, snapPoint.transform.position, Quaternion.identity);
	}
	IEnumerator wang2()
	{	
			yield return new WaitForSeconds(0.5f);
			gameObject.animation.Play("close");
			Instantiate (fxwang2, snapPoint.transform.position, Quaternion.identity);
	}

	IEnumerator de()
	{			

			yield return new WaitForSeconds(0.4f);
			gameObject.animation.Play("destory");
			sound.GetComponent<audio00>().RetreatSound.Play();
			Instantiate (chentu, snapPoint.transform.position, snapPoint.transform.rotation);
			
			// Destroy takes effect at the end of the frame, so the raycast below still reads this
			// transform; anything within 15 units along +z is moved to z=1 at the trap's x and y.
			yield return new WaitForSeconds(0.7f);
			Destroy (gameObject);
			
			RaycastHit hit;
			if(Physics.Raycast(transform.position, Vector3.forward , out hit,15)){
				hit.transform.position=new Vector3(transform.position.x,transform.position.y,1);
			}
	}
	public void closeJiazi(){
			sound.GetComponent<audio00>().ArmorDropSound.Play();
			state=State.cooldown;		
			gameObject.animation.Play("cooldown");		
			StartCoroutine (cooldown());
	}
	IEnumerator cooldown()
	{			
			yield return new WaitForSeconds(1.2f);
			state=State.open;		
			gameObject.animation.Play("open");
			
	}	
	
	IEnumerator de2()
	{			
			yield return new WaitForSeconds(0.2f);
			Instantiate (upgradeEffect, transform.position, transform.rotation);
			
			Jiazilevel jl= (Instantiate (levelPrefab)as Jiazilevel);
			jl.transform.position=transform.position;
			jl.transform.rotation=transform.rotation;
			// The gold is taken only here, 0.2 s after the tap, once the replacement exists.
			GameProgress.goldcoin -=20;
			Destroy (gameObject);
	}	
}
