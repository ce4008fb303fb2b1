/*
 * Moves a boss along a grid of trigger markers, tracks its health, and draws a health bar over it.
 * Each frame, Update picks a sprite animation from the state and direction, checks for death and
 * for the one-time enrage, and then moves along curDir. OnTriggerEnter takes damage and buffs,
 * stuns the boss on traps and turrets, and turns it at junction markers. The coroutines lower
 * Speed for a while and share the pauses counter, so state returns to Walking only after the last
 * one ends. Start and OnDestroy adjust the same shuamt counters in opposite directions.
 */
using UnityEngine;
using System.Collections;

public class WanderingBoss : MonoBehaviour {
	public enum State{
		Walking,
		Broken,
	}
	
	/// <summary>
	/// Base speed in units per second. Stuns, the speed buff and jiansu1 zones change it by adding
	/// an amount and later taking the same amount back.
	/// </summary>
	float Speed=10;
	/// <summary>
	/// Number of speed or speed2 coroutines still running. Overlapping stuns each add one, so the
	/// boss stays Broken until all of them have finished.
	/// </summary>
	int pauses = 0;
	float currentSpeed;
	/// <summary>
	/// Set to -22 while PauseState.st is 1. This pulls the summed speed below zero in the usual
	/// cases, so the boss stops.
	/// </summary>
	float pauseOffset;
	/// <summary>
	/// Permanent bonus of 5, set when speed2 ends. It stays 0 until then, which is also what the
	/// speedskill check reads.
	/// </summary>
	float Speed2;
	bool speedBoosted;
	
	public GameObject deathSpawnPrefab;
	public GameObject siwang;
	public GameObject killEffect;
	public GameObject hitEffect;
	public GameObject bflive;
	public GameObject bfspeed;
	public Transform effectAnchor;
	
	public Texture live01;
	public Texture live02;
	
	float skill;
	float minP=0;
	float maxP=1;
	public float currentP;
	
	
	/// <summary>
	/// Health out of a maximum of 18. OnGUI scales the bar against 18, and Update reacts below 10
	/// and below 1.
	/// </summary>
	float live=18;
	public State state;
	public Vector3 curDir;
	
	public AudioSource attackSound;
	
	GameObject sound;
	void Start(){
		sound=GameObject.Find("sound");
		// Matched by the decrements in OnDestroy, so these counters track how many of these
		// objects are alive.
		shuamt.amount+=1;
		shuamt.bossamt+=1;
	}

	void Update () { 
		// Keeps the attack sound in step with the global effect volume every frame.
		attackSound.volume=(float)audio00.EffectVolume;
		// When Broken, each of the four directions selects its own clip. Any other curDir, such as
		// forward after a "lives" hit, matches none of these branches.
		if(state==State.Broken&&curDir==Vector3.right)
			GetComponent<aniSprite>().PlayAnimation(6,8,0,6,5,8,1);
		if(state==State.Broken&&curDir==Vector3.down)
			GetComponent<aniSprite>().PlayAnimation(6,8,0,4,5,8,1);
		if(state==State.Broken&&curDir==Vector3.left)
			GetComponent<aniSprite>().PlayAnimation(6,8,0,7,5,8,1);
		if(state==State.Broken&&curDir==Vector3.up)
			GetComponent<aniSprite>().PlayAnimation(6,8,0,5,5,8,1);
		if(state==State.Walking){
			if(curDir==Vector3.up&&currentSpeed<11)
				GetComponent<aniSprite>().PlayAnimation(6,8,0,2,6,9,0);
			if(curDir==Vector3.right&&currentSpeed<11)
				GetComponent<aniSprite>().PlayAnimation(6,8,0,1,5,8,0);
			if(curDir==Vector3.left&&currentSpeed<11)
				GetComponent<aniSprite>().PlayAnimation(6,8,0,0,5,8,0);
			if(curDir==Vector3.down&&currentSpeed<11)
				GetComponent<aniSprite>().PlayAnimation(6,8,0,3,6,9,0);
			
			// At or below 11 the first set of calls runs, and above 11 this set does. Base speed
			// 10 uses the first set, and 15 after the enrage uses this one. A speed of exactly 11
			// matches neither set.
			if(curDir==Vector3.up&&currentSpeed>11)
				GetComponent<aniSprite>().PlayAnimation(6,8,0,2,6,14,0);
			if(curDir==Vector3.right&&currentSpeed>11)
				GetComponent<aniSprite>().PlayAnimation(6,8,0,1,5,14,0);
			if(curDir==Vector3.left&&currentSpeed>11)
				GetComponent<aniSprite>().PlayAnimation(6,8,0,0,5,14,0);
			if(curDir==Vector3.down&&currentSpeed>11)
				GetComponent<aniSprite>().PlayAnimation(6,8,0,3,6,14,0);
		}
	
		// Destroy is deferred to the end of the frame, so the two Instantiate calls below still
		// read a valid transform.
		if(live<1){
			sound.GetComponent<audio00>().XzDeathSound.Play();
			Destroy(gameObject);
			Instantiate(deathSpawnPrefab,transform.position,transform.rotation );
			Instantiate(siwang,transform.position,transform.rotation );
		}
		
		// skill works as a once-only flag. The first frame with health under 10 starts the enrage
		// stun, and later frames skip this block.
		if(live<10&&skill==0){
			skill=1;
			state=State.Broken;
			StartCoroutine(speed2());
		}
		
		if(PauseState.st==1)
			pauseOffset=-22;
		if(PauseState.st==0)
			pauseOffset=0;
		// Example: 10 + 0 - 22 = -12, which is clamped to 0. After the enrage with a speedskill
		// buff, 20 - 22 = -2 still clamps to 0.
		currentSpeed=Speed+Speed2+pauseOffset;
		if(currentSpeed<0)currentSpeed=0;
		
		float velocity = currentSpeed * Time.deltaTime;  
        // Translate moves in local space, one step of the current speed along curDir per second of
        // frame time.
        transform.Translate(curDir *velocity);
	}

	void OnTriggerEnter(Collider otherObject){
		if(otherObject.tag=="lives"){
			GameHud.lives=0;
			taskJB.lives=0;
			// Sends the boss along the z axis. That takes it out of every direction check used for
			// animation and junction turns.
			curDir=Vector3.forward;
		}
		if(otherObject.tag=="ciwei"){
			Crawler cwci=(Crawler)otherObject.gameObject.GetComponent("Crawler");
			// A hit from a Crawler hurts only while its move field is 1.
			if(cwci.move==1){
				live+=-3;
				Instantiate(hitEffect,transform.position,  Quaternion.identity);
			}
		}
		// Both of these tags kill outright. Update then handles the death on the next frame.
		if(otherObject.tag=="jxshukill"||otherObject.tag=="szskill"){
			live=0;
			Instantiate(killEffect,transform.position,  Quaternion.identity);
		}    
		if(otherObject.tag=="DQprojectile"){
			live+=-0.7f;
			Instantiate(hitEffect,transform.position,  Quaternion.identity);
		} 
		if(otherObject.tag=="projectile"){
			live+=-2f;
			Instantiate(hitEffect,transform.position,  Quaternion.identity);
		}      
		
		if(otherObject.tag=="proEEL"){
			live+=-0.6f;
			Instantiate(hitEffect,transform.position,  Quaternion.identity);
		} 
		if(otherObject.tag=="projectileEE"){
			live+=-0.4f;
			Instantiate(hitEffect,transform.position,  Quaternion.identity);
		}   
		if(otherObject.tag=="speedskill"){
			// A speed boost applies only once and not after the enrage, so a boss already boosted or
			// enraged does not stack further boosts.
			if(!speedBoosted&&Speed2==0){
				speedBoosted=true;
				Speed+=5;
				Instantiate(bfspeed, effectAnchor.transform.position,  Quaternion.identity);
			}
		}
		if(otherObject.tag=="liveskill"){
			// Adds health with no cap, so live can rise above 18 and the bar in OnGUI then draws
			// wider than its background.
			live+=8;
			Instantiate(bflive, effectAnchor.transform.position,  Quaternion.identity);
		}
		if(otherObject.tag=="jiazi"){
			// Each trap or turret hit plays the sound, stuns the boss through speed(), and calls
			// the object's own destroy method. This repeats for every tag through eeelevel and for
			// "bd".
			attackSound.Play();
			state=State.Broken;
			StartCoroutine(speed());
			BearTrap ajz=(BearTrap)otherObject.gameObject.GetComponent("BearTrap");
			ajz.destroyJiazi();
		}
		if(otherObject.tag=="jiazilevel"){
			attackSound.Play();
			state=State.Broken;
			StartCoroutine(speed());
			Jiazilevel ajz=(Jiazilevel)otherObject.gameObject.GetComponent("Jiazilevel");
			ajz.destroyJiazi();
		}
		if(otherObject.tag=="eee"){
			attackSound.Play();
			state=State.Broken;
			StartCoroutine(speed());
			DirectionalTurret aeee=(DirectionalTurret)otherObject.gameObject.GetComponent("DirectionalTurret");
			aeee.destroyeee();
		}
		if(otherObject.tag=="eee03"){
			attackSound.Play();
			state=State.Broken;
			StartCoroutine(speed());
			EyeEnemy aeee=(EyeEnemy)otherObject.gameObject.GetComponent("EyeEnemy");
			aeee.destroyeee();
		}
		if(otherObject.tag=="eeelevel"){
			attackSound.Play();
			state=State.Broken;
			StartCoroutine(speed());
			eeelevel aeee=(eeelevel)otherObject.gameObject.GetComponent("eeelevel");
			aeee.destroyeee();
		}
		
		
		if(otherObject.tag=="jiansu1"){
			// Undone by the matching OnTriggerExit, so leaving the zone restores the same 6.
			Speed+=-6;
			
		}
		
		if(otherObject.tag=="shikuai"){
			if(curDir==Vector3.left){
				// -Vector3.left is Vector3.right, so this branch reverses the direction like the
				// others.
				curDir=-Vector3.left;
			}else if(curDir==Vector3.right){
				curDir=Vector3.left;
			}else if(curDir==Vector3.up){
				curDir=Vector3.down;
			}else if(curDir==Vector3.down){
				curDir=Vector3.up;
			}
		}
		if(otherObject.tag=="bd"){
			attackSound.Play();
			state=State.Broken;
			StartCoroutine(speed());
			Barricade huogun=(Barricade)otherObject.gameObject.GetComponent("Barricade");
			// The barricade's state is set to close before Destroyzs runs.
			huogun.state=Barricade.State.close;
			huogun.Destroyzs();
		}
		
		if(otherObject.tag=="FRBL"){
			// Snaps x and y to the marker while keeping z, so the boss turns exactly on the grid
			// point. Every junction tag below does the same.
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			// Random.Range with floats includes both ends, so a final check of <=1 catches every
			// draw. For FRBL, 0.3 falls in [0.25, 0.5) and sends the boss right.
			currentP=Random.Range(minP,maxP);
			if(currentP<0.25f){
				curDir=Vector3.left;
			}else if(currentP<0.5f){
				curDir=Vector3.right;
			}else if(currentP<=1f){
				curDir=Vector3.up;
			}
		}
		if(otherObject.tag=="LLD"){
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP=Random.Range(minP,maxP);
			if(currentP<0.75f){
				curDir=Vector3.left;
			}else if(currentP<=1f){
				curDir=Vector3.down;
			}
		}
		if(otherObject.tag=="UURL"){
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP=Random.Range(minP,maxP);
			if(currentP<0.9f){
				curDir=Vector3.up;
			}else if(currentP<0.95f){
				curDir=Vector3.left;
			}else if(currentP<=1f){
				curDir=Vector3.right;
			}
		}
		if(otherObject.tag=="UURD"){
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP=Random.Range(minP,maxP);
			if(currentP<0.9f){
				curDir=Vector3.up;
			}else if(currentP<=1f){
				curDir=Vector3.right;
			}
		}
		if(otherObject.tag=="UULD"){
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP=Random.Range(minP,maxP);
			if(currentP<0.8f){
				curDir=Vector3.up;
			}else if(currentP<0.9f){
				curDir=Vector3.down;
			}else if(currentP<=1f){
				curDir=Vector3.left;
			}
		}
		if(otherObject.tag=="FRL"){
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP=Random.Range(minP,maxP);
			if(currentP<0.33f){
				curDir=Vector3.left;
			}else if(currentP<0.66f){
				curDir=Vector3.up;
			}else if(currentP<=1f){
				curDir=Vector3.right;
			}
		}
		if(otherObject.tag=="FRB"){
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP=Random.Range(minP,maxP);
			if(currentP<0.2f){
				curDir=Vector3.right;
			}else if(currentP<0.4f){
				curDir=Vector3.down;
			}else if(currentP<=1f){
				curDir=Vector3.up;
			}
		}
		if(otherObject.tag=="RBL"){
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP=Random.Range(minP,maxP);
			if(currentP<0.33f){
				curDir=Vector3.right;
			}else if(currentP<0.6f){
				curDir=Vector3.down;
			}else if(currentP<=1f){
				curDir=Vector3.left;
			}
		}
		if(otherObject.tag=="FBL"){
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP=Random.Range(minP,maxP);
			if(currentP<0.55f){
				curDir=Vector3.up;
			}else if(currentP<0.7f){
				curDir=Vector3.down;
			}else if(currentP<=1f){
				curDir=Vector3.left;
			}
		}
		if(otherObject.tag=="FB"){
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			// The value is drawn and stored in the public currentP, but the direction here is
			// fixed at up. RB and BL work the same way.
			currentP=Random.Range(minP,maxP);
			curDir=Vector3.up;
		}
		
		if(otherObject.tag=="FR"){
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP=Random.Range(minP,maxP);
			if(currentP<0.8f){
				curDir=Vector3.up;
			}else if(currentP<=1f){
				curDir=Vector3.right;
			}
		}
		if(otherObject.tag=="RB"){
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP=Random.Range(minP,maxP);
			curDir=Vector3.right;
		}
		if(otherObject.tag=="BL"){
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP=Random.Range(minP,maxP);
			curDir=Vector3.left;
		}
		if(otherObject.tag=="FL"){
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP=Random.Range(minP,maxP);
			if(currentP<0.8f){
				curDir=Vector3.up;
			}else if(currentP<=1f){
				curDir=Vector3.left;
			}
		}
		
		// Single-letter markers turn the boss without a random draw.
		if(otherObject.tag=="F"){
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			curDir=Vector3.up;
		}
		if(otherObject.tag=="R"){
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			curDir=Vector3.right;
		}
		if(otherObject.tag=="B"){
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			curDir=Vector3.down;
		}
		if(otherObject.tag=="L"){
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			curDir=Vector3.left;
		}
		
		
	}
	
	void OnTriggerExit(Collider otherObject){  
		
		if(otherObject.tag=="jiansu1"){
			Speed+=6;
			
		}
	}
	

	void OnGUI(){
		// Converts to GUI space, where y runs downward, so the bar sits above the sprite on
		// screen.
		Vector3 pos = Camera.main.WorldToScreenPoint(gameObject.transform.position);
        Vector3 pos2 = new Vector3(pos.x,Screen.height-pos.y,0);
		GUI.DrawTexture(new Rect(pos2.x-20,pos2.y-35,30,3), live01);
		// Bar width is 30 times the share of the 18 health points. At a health of 9 the red part
		// is 15 pixels wide.
		GUI.DrawTexture(new Rect(pos2.x-20,pos2.y-35,30*live/18f,3), live02);
	}

	/// <summary>
	/// A one-second stun. Taking 10 from the base speed of 10 stops the boss, and the same 10 is
	/// added back afterwards.
	/// </summary>
	IEnumerator speed(){
		pauses++;
		Speed+=-10;
		yield return new WaitForSeconds(1f);
		Speed+=10;
		pauses--;
		// Only the last coroutine to finish returns the boss to Walking. An earlier one leaves it
		// Broken while another stun is still running.
		if (pauses==0) state=State.Walking;
		
	}
	
	/// <summary>
	/// The enrage stun: one second in total, with the bfspeed effect spawned halfway through. The
	/// permanent Speed2 bonus is set only after the stun ends.
	/// </summary>
	IEnumerator speed2(){
		pauses++;
		Speed+=-10;
		yield return new WaitForSeconds(0.5f);
		Instantiate(bfspeed, effectAnchor.transform.position,  Quaternion.identity);
		yield return new WaitForSeconds(0.5f);
		Speed+=10;
		pauses--;
		if (pauses==0) state=State.Walking;
		Speed2=5;
	}
	
	void  OnDestroy (){ 
		// Runs whenever the object is destroyed, not only after a death in Update, so these counts
		// also change if the scene unloads.
		GameProgress.killamount+=1; 
		taskJB.killboss+=1; 
		shuamt.bossamt+=-1;
		shuamt.amount+=-1;
	}
}
