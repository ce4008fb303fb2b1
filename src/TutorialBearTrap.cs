/*
 * Runs a tutorial version of the trap that spends taskJB.JB instead of GameProgress gold and
 * advances the Help001 steps. At step 8 with at least 20 coins, Update spawns click1 and moves to
 * step 9 with PauseState.st set to 1. An upgrade by middle click or double tap then moves to step
 * 10 and clears PauseState.st. The cost of 20 is taken at once, and de2 swaps in a Jiazilevel
 * prefab. Help003.help equal to 1 blocks both upgrade paths.
 */
using UnityEngine;
using System.Collections;
using System;

public class TutorialBearTrap : MonoBehaviour {
	
	public enum State
	{
		open, close, cooldown, levelup
	};	
	
	DateTime t1;
	DateTime t2;
	int i;
	public State state;
	public GameObject chentu;
	public Transform snapPoint;
	public Texture upIcon, close, heiban, upup01, upup02;
	public GameObject destoryfx, upgradeEffect, goldSpendEffect, clickfx;
	public Jiazilevel levelPrefab;
	public bool levelUpWindowOpen;
	float xx;
	float next=0;
	public GUISkin customSkin;
	public Transform clickAnchor;
	public GameObject click1;
	GameObject sound;

	
	void Start () {
		t1=System.DateTime.Now;
		sound=GameObject.Find("sound");
		sound.GetComponent<audio00>().ArmorExpandSound.Play();
		gameObject.animation.Play("open");
	}

	void Update(){

		// Fires once, because the step moves on to 9 immediately.
		if(Help001.help==8&&taskJB.JB>19){
				Instantiate (click1,clickAnchor.transform.position, clickAnchor.transform.rotation);
				Help001.help=9;
				PauseState.st=1;
			}

		if(Time.time>next){ 
			next=Time.time+0.2f;     
			xx+=1;
		}

		if (Input.GetMouseButtonDown (0)&&taskJB.JB>19&&state!=State.levelup) {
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




		// A middle-button press inside the same square upgrades in one step, with no double-tap
		// timing.
		if(Input.GetMouseButtonDown(2)&&taskJB.JB>19&&state!=State.levelup&&Help003.help!=1){
			Vector3 pos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			if(transform.position.x-12<pos.x){
				if (pos.x<transform.position.x+12){ 
					if(transform.position.y-12<pos.y){
						if (pos.y<transform.position.y+12){
							Instantiate (goldSpendEffect, transform.position, Quaternion.identity);
							Instantiate (clickfx, snapPoint.transform.position, Quaternion.identity);
							StartCoroutine (de2 ());
							state=State.levelup;


							// Coins are taken here rather than in de2, so the count drops before
							// the replacement appears.
							taskJB.JB+=-20;
							if(Help001.help==9){
								Help001.help=10;
								PauseState.st=0;
							}			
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

				if(Help003.help!=1&&i==1&&touch.phase==TouchPhase.Began){

				t2=System.DateTime.Now;
				// Same 500 ms window as BearTrap, but with too few coins nothing happens and no
				// window opens.
				if(t2-t1<new TimeSpan(0,0,0,0,500)){
						
						if(taskJB.JB>19&&state!=State.levelup){
							Instantiate (goldSpendEffect, transform.position, Quaternion.identity);
							StartCoroutine (de2 ());
							state=State.levelup;


							if(Help001.help==9){
								Help001.help=10;
								PauseState.st=0;
							}	
							taskJB.JB+=-20;
						}

				}
				t1=t2;}}}}}
			}


	}
	void OnGUI(){
		// The arrow stays hidden while Help001.help is 9, the step during which click1 is spawned.
		if (taskJB.JB>19 && state!=State.levelup&&Help001.help!=9) {
			Vector3 lp=Camera.main.WorldToScreenPoint(gameObject.transform.position);															
			Vector3 lp1=new Vector3(lp.x,Screen.height-lp.y,0);
			if((xx%2)==0){
				GUI.DrawTexture(new Rect(lp1.x-Screen.width/36f,lp1.y-Screen.width/18f,Screen.width/18f,Screen.width/18f), upup01);
			}
			if((xx%2)>0){
				GUI.DrawTexture(new Rect(lp1.x-Screen.width/36f,lp1.y-Screen.width/18f,Screen.width/18f,Screen.width/18f), upup02);
			}
		}
	}
	
	public void destroyJiazi(){
		state=State.cooldown;		
		StartCoroutine (de());
	}
	public void sleepJZ(){
		// This enum has no sleep state, so sleep uses cooldown; the trap reopens after 15 s with
		// no close animation or effect.
		state=State.cooldown;
		StartCoroutine (sleep());
	}
	IEnumerator sleep()
	{			
		yield return new WaitForSeconds(15);
		
		state=State.open;
		gameObject.animation.Play("open");
	}	


	IEnumerator de()
	{
		
		yield return new WaitForSeconds(0.4f);
		gameObject.animation.Play("destory");
		sound.GetComponent<audio00>().RetreatSound.Play();
		Instantiate (chentu, snapPoint.transform.position, snapPoint.transform.rotation);
		
		yield return new WaitForSeconds(0.7f);
		Destroy (gameObject);
		
		// Runs after Destroy is queued; whatever is hit within 15 units along +z moves to z=1.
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
		// Cooldown is 1.4 s here, against 1.2 s in BearTrap.
		yield return new WaitForSeconds(1.4f);
		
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
		Destroy (gameObject);
	}	
}
