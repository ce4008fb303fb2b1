/*
 * Drives one enemy that walks along one of four axis directions, picks new directions at tagged
 * junction triggers, takes damage, stuns or boosts from other tagged colliders, and is removed
 * once its health falls below 1. Start adds it to the shared shuamt counters and OnDestroy takes
 * it off again while adding to the kill counts, so the two must stay paired. OnTriggerEnter
 * changes curDir, live, Speed and state. Update reads those each frame to pick an animation, apply
 * the pause, clamp the speed and move. The speed coroutine and OnTriggerExit undo the temporary
 * slowdowns, and OnGUI draws a health bar from live.
 */
using UnityEngine;
using System.Collections;

public class SpiderEnemy : MonoBehaviour {
	//当前概率
	public float currentP;
	//最小概率
	float minP = 0;
	//最大概率  100/100
	float maxP=1;

	/// <summary>
	/// Movement direction. Update and the shikuai reversal only recognise the unit vectors up,
	/// down, left and right, so any other value (such as forward) gets no animation call and no
	/// reversal.
	/// </summary>
	public Vector3 curDir;
	/// <summary>
	/// Walk speed in units per second. Skills, slow zones and the speed coroutine add to it and
	/// subtract from it, so it can drop below zero.
	/// </summary>
	float Speed=7;
	/// <summary>
	/// Number of speed coroutines still running. state goes back to Walking only when this returns
	/// to 0.
	/// </summary>
	int pauses = 0;
	float currentSpeed;
	/// <summary>
	/// Set to 0 or to minus Speed depending on PauseState.st. Any other st value keeps the previous
	/// offset.
	/// </summary>
	float pauseOffset;

	public enum State{
		Walking,
		Damaged,
	}
	public State state=State.Walking;
	public AudioSource attackAudio;

	public GameObject jb30Effect;

	public GameObject siwang;
	public GameObject fxskill;

	public GameObject bflive;
	public GameObject bfspeed;

	/// <summary>
	/// Health. It starts at 17, which is also the full-bar divisor in OnGUI.
	/// </summary>
	float live=17;


	public GameObject bloodEffect;
	public GameObject hitEffect;
	
	public Texture live01;
	public Texture live02;

	GameObject sound;
	// Use this for initialization
	void Start () {
		// Looked up once by name. Update later takes the death sound from this object's audio00
		// component.
		sound=GameObject.Find("sound");
		// Paired with the decrements in OnDestroy, so the shared counts track enemies that
		// currently exist.
		shuamt.amount++;
		shuamt.bossamt++;

}
	void Update(){
		// Each direction selects a different animation call. A direction outside the four axes
		// plays nothing this frame.
		if(state==State.Damaged){
			if(curDir == Vector3.right){
				GetComponent<aniSprite>().PlayAnimation(7, 8, 0, 5, 6, 8, 1);
			}
		if(curDir == Vector3.down){
				GetComponent<aniSprite>().PlayAnimation(7, 8, 0, 7, 6, 8, 1);
			}
			
			if(curDir == Vector3.left){
				GetComponent<aniSprite>().PlayAnimation(7, 8, 0, 4, 6, 8, 1);
			}

			if(curDir == Vector3.up){
				GetComponent<aniSprite>().PlayAnimation(7, 8, 0, 6, 6, 8, 1);
			}
	}
	
	
	if(state==State.Walking){
		
		if(curDir == Vector3.up){
		GetComponent<aniSprite>().PlayAnimation(7,8,0,2,6,7,0);
		}
		if(curDir == Vector3.right){
		GetComponent<aniSprite>().PlayAnimation(7,8,0,1,7,7,0);
		}
		
		if(curDir == Vector3.left){
		GetComponent<aniSprite>().PlayAnimation(7,8,0,0,7,7,0);
		}
			
		if(curDir == Vector3.down){
		GetComponent<aniSprite>().PlayAnimation(7,8,0,3,6,7,0);
		}
	}

// Reapplied every frame, so a change to the shared effect volume takes effect at once.
attackAudio.volume = (float)audio00.EffectVolume;
		
	// Destroy is deferred to the end of the frame, so the two effects below still spawn at this
	// position. Example: six projectile hits take live from 17 to -1.
	if(live < 1){
		sound.GetComponent<audio00>().ZzDeathSound.Play();
			Destroy(gameObject);
			Instantiate(jb30Effect, transform.position, transform.rotation);

			Instantiate(siwang,transform.position,transform.rotation);
		}


if(PauseState.st==1){
pauseOffset=-Speed;
}
if(PauseState.st==0){
pauseOffset=0;
}
		// Pausing subtracts the current Speed, so the total is 0 and the enemy stands still
		// however many speedskill buffs it has received.
		currentSpeed=Speed+pauseOffset;
		// Example: one trap stun (-7) while inside a slow zone (-4) gives Speed -4. Without this
		// clamp the enemy would move backwards along curDir.
		if(currentSpeed <0){
		currentSpeed=0;
		}

		// Scaled by frame time: at Speed 7 and a 0.02 s frame this moves 0.14 units. Translate
		// uses the object's local axes.
		float amountToMove=currentSpeed*Time.deltaTime;
		transform.Translate(curDir * amountToMove);
	}
	void OnTriggerEnter(Collider otherObject){
	// Zeroes both lives counters and turns curDir to forward. From then on no walking animation
	// matches, and the enemy moves along z.
	if (otherObject.tag=="lives"){
		GameHud.lives=0;
		taskJB.lives=0;
		curDir=Vector3.forward;
	}
				if(otherObject.tag=="ciwei"){
					Crawler cw=(Crawler)otherObject.gameObject.GetComponent("Crawler");
					// Damage applies only while the Crawler's move value is 1.
					if(cw.move==1){
                live+=-2.5f;
				Instantiate(hitEffect, transform.position, Quaternion.identity);


						}
                        }
	if (otherObject.tag=="jxshukill"){
					
				live=0;
				Instantiate(bloodEffect,transform.position,Quaternion.identity);
			}
			if (otherObject.tag=="szskill"){
					
				live=0;
				Instantiate(bloodEffect,transform.position,Quaternion.identity);
			}
			if (otherObject.tag=="DQprojectile"){
					
				live+=-0.3f;
				Instantiate(hitEffect,transform.position,Quaternion.identity);
			}
			if (otherObject.tag=="projectile"){
					
				live+=-3;
				Instantiate(hitEffect,transform.position,Quaternion.identity);
			}
			if (otherObject.tag=="proEEL"){
					
				live+=-1.3f;
				Instantiate(hitEffect,transform.position,Quaternion.identity);
			}
			if (otherObject.tag=="projectileEE"){
					
				live+=-0.8f;
				Instantiate(hitEffect,transform.position,Quaternion.identity);
			}
			// A permanent +5 with no matching removal. It also raises the amount that pausing
			// subtracts.
			if (otherObject.tag=="speedskill"){
					
				Speed+=5;
				Instantiate(bfspeed,transform.position,Quaternion.identity);
			}

			// Healing has no cap, so live can exceed 17 and the OnGUI bar then grows past its
			// 40-pixel background.
			if (otherObject.tag=="liveskill"){
					
				live+=8;
				Instantiate(bflive,transform.position,Quaternion.identity);
			}
/*************假兽***************/
			if (otherObject.tag=="jiazi"){
					BearTrap jzz=(BearTrap)otherObject.gameObject.GetComponent("BearTrap");
					// A trap already in its sleep state is ignored. Otherwise the enemy is stunned
					// and slowed, then sleepJZ is called on the trap. The same pattern repeats for
					// the other trap tags below.
					if(jzz.state!=BearTrap.State.sleep){
					state=State.Damaged;
					attackAudio.Play();
			      StartCoroutine(speed());
					jzz.sleepJZ();
				
						}
			}
			if (otherObject.tag=="jiazilevel"){
					Jiazilevel jzz=(Jiazilevel)otherObject.gameObject.GetComponent("Jiazilevel");
					if(jzz.state!=Jiazilevel.State.sleep){
					state=State.Damaged;
					attackAudio.Play();
			      StartCoroutine(speed());
					jzz.sleepJZ();
				
						}
			}
			if (otherObject.tag=="eee"){
					DirectionalTurret ee=(DirectionalTurret)otherObject.gameObject.GetComponent("DirectionalTurret");
					if(ee.state!=DirectionalTurret.State.sleep){
					state=State.Damaged;
					attackAudio.Play();
			      StartCoroutine(speed());
					ee.sleepE();
				
						}
			}
			if (otherObject.tag=="eee03"){
					EyeEnemy eee=(EyeEnemy)otherObject.gameObject.GetComponent("EyeEnemy");
					if(eee.state!=EyeEnemy.State.sleep){
					state=State.Damaged;
					attackAudio.Play();
			      StartCoroutine(speed());
					eee.sleepE();
				
						}
			}
			if (otherObject.tag=="eeelevel"){
				eeelevel eeee=(eeelevel)otherObject.gameObject.GetComponent("eeelevel");
					if(eeee.state!=eeelevel.State.sleep){
					state=State.Damaged;
					attackAudio.Play();
			      StartCoroutine(speed());
					eeee.sleepE();
						}
			}
/***********结界干扰*************/
			if (otherObject.tag=="jiansu1"){
				// Undone by the matching +4 in OnTriggerExit when the enemy leaves the zone.
				Speed +=-4;
			}
/*************碰到石块掉头***********/
			if (otherObject.tag == "shikuai") {
				// Reverses each of the four axis directions. -Vector3.left is the same as right.
				if (curDir == Vector3.left) {
					curDir = -Vector3.left;
					}
			else if (curDir == Vector3.right) {
			curDir = Vector3.left;
					}
			else if (curDir == Vector3.up) {
				curDir = Vector3.down;
					}

			else if (curDir == Vector3.down) {
				curDir = Vector3.up;
					}
				}
/*************碰到兽笼消失***********/
			
			if (otherObject.tag == "bd") {
				state=State.Damaged;
					attackAudio.Play();
			      StartCoroutine(speed());
			Barricade b=(Barricade)otherObject.gameObject.GetComponent("Barricade");
			b.state=Barricade.State.close;
			b.Destroyzs();
				}
			
/************随机路口**************/
			//下十字
if (otherObject.tag == "FRBL") {
				// Snaps x and y to the junction's centre while keeping z, so the turn happens
				// exactly on the path line.
				transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
          // Random.Range with float bounds can return both ends, so each chain ends with <= 1f to
          // catch a roll of exactly 1. Example: a roll of 0.3 falls in the second band and goes
          // right. Left and right get a quarter each, and up gets the remaining half.
          currentP = Random.Range(minP,maxP);
					
						if(currentP < 0.25f){
              curDir=Vector3.left;
						}else if(currentP < 0.5f){
							curDir=Vector3.right;
						}else if(currentP <= 1f){
							curDir=Vector3.up;
						}
				}
			if (otherObject.tag == "LLD") {
				transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
          currentP = Random.Range(minP,maxP);
					
						// Goes left with a 75% chance and down otherwise.
						if(currentP < 0.75f){
              curDir=Vector3.left;
						}else if(currentP <= 1f){
							curDir=Vector3.down;
						}				
				}
			if (otherObject.tag == "UURL") {
				transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
          currentP = Random.Range(minP,maxP);
					
						// Goes up 90% of the time, left 5% and right 5%.
						if(currentP < 0.9f){
              curDir=Vector3.up;
						}else if(currentP < 0.95f){
							curDir=Vector3.left;
						}else if(currentP <= 1f){
							curDir=Vector3.right;
						}
				}
			if (otherObject.tag == "UURD") {
				transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
          currentP = Random.Range(minP,maxP);
					
						if(currentP < 0.9f){
              curDir=Vector3.up;
						}else if(currentP <= 1f){
							curDir=Vector3.right;
						}
				}
			if (otherObject.tag == "UULD") {
				transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
          currentP = Random.Range(minP,maxP);
					
						if(currentP < 0.8f){
              curDir=Vector3.up;
						}else if(currentP < 0.9f){
							curDir=Vector3.down;
						}else if(currentP <= 1f){
							curDir=Vector3.left;
						}
				}
				//三岔路进背水源方向
if (otherObject.tag == "FRL") {
				transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
          currentP = Random.Range(minP,maxP);
					
						if(currentP < 0.33f){
              curDir=Vector3.left;
						}else if(currentP < 0.66f){
							curDir=Vector3.up;
						}else if(currentP <= 1f){
							curDir=Vector3.right;
						}
				}
if (otherObject.tag == "FRB") {
				transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
          currentP = Random.Range(minP,maxP);
					
						if(currentP < 0.5f){
              curDir=Vector3.right;
						}else if(currentP < 0.75f){
							curDir=Vector3.down;
						}else if(currentP <= 1f){
							curDir=Vector3.up;
						}
				}
if (otherObject.tag == "RBL") {
				transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
          currentP = Random.Range(minP,maxP);
					
						// The uneven bands give right 33%, down 27% and left 40%.
						if(currentP < 0.33f){
              curDir=Vector3.right;
						}else if(currentP < 0.6f){
							curDir=Vector3.down;
						}else if(currentP <= 1f){
							curDir=Vector3.left;
						}				
				}
if (otherObject.tag == "FBL") {
				transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
          currentP = Random.Range(minP,maxP);
					
						if(currentP < 0.25f){
              curDir=Vector3.up;
						}else if(currentP < 0.5f){
							curDir=Vector3.down;
						}else if(currentP <= 1f){
							curDir=Vector3.left;
						}
				}
if (otherObject.tag == "FB") {
				transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
          // The roll is stored in currentP but not used, because the direction is fixed. The RB
          // and BL tags below behave the same way.
          currentP = Random.Range(minP,maxP);					
              curDir=Vector3.up;						
				}
if (otherObject.tag == "FR") {
				transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
          currentP = Random.Range(minP,maxP);
					
						if(currentP <0.8f){
              curDir=Vector3.up;
						}else if(currentP <= 1f){
							curDir=Vector3.right;
						}
				}
if (otherObject.tag == "RB") {
				transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
          currentP = Random.Range(minP,maxP);
			
              curDir=Vector3.right;
				}
if (otherObject.tag == "BL") {
				transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
          currentP = Random.Range(minP,maxP);
					
              curDir=Vector3.left;
				}
if (otherObject.tag == "FL") {	
				transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
          currentP = Random.Range(minP,maxP);
			
						if(currentP <0.8f){
              curDir=Vector3.up;
						}else if(currentP <= 1f){
							curDir=Vector3.left;
						}
				}
				// Plain direction tiles snap the position and set a fixed direction without
				// rolling.
				if (otherObject.tag == "F") {
				transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
				
              curDir=Vector3.up;
						
			}
			if (otherObject.tag == "R") {
				transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);

              curDir=Vector3.right;
			}
			if (otherObject.tag == "B") {
				transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
	
              curDir=Vector3.down;
						
			}
			if (otherObject.tag == "L") {
				transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
		
              curDir=Vector3.left;
			}

	}
	/***********解除减速************/
	void OnTriggerExit(Collider otherObject){
	
			// Restores the 4 taken in OnTriggerEnter, so Speed is back in balance once the zone is
			// left.
			if (otherObject.tag=="jiansu1"){
				Speed +=4;
			}
 }
	void OnGUI(){
		Vector3 screenpos = Camera.main.WorldToScreenPoint (gameObject.transform.position);
		// Screen coordinates start at the bottom-left, while GUI coordinates start at the
		// top-left, hence the y flip.
		Vector2 screenpos2 = new Vector3 (screenpos.x, Screen.height - screenpos.y, 0);
		GUI.DrawTexture(new Rect(screenpos2.x-20, screenpos2.y-40, 40, 3), live01);
		// Width scales with live out of 17: at live 8.5 the bar is 20 of its 40 pixels.
		GUI.DrawTexture(new Rect(screenpos2.x-20, screenpos2.y-40, 40*live/17 , 3), live02);
	}

	/// <summary>
	/// Slows the enemy by 7 for one second. Overlapping hits stack: two hits 0.5 s apart take Speed
	/// from 7 to 0 to -7 (clamped to 0 in Update). At 1 s it is back to 0 with pauses at 1, so the
	/// enemy is still Damaged. At 1.5 s it returns to 7, pauses reaches 0 and walking resumes.
	/// </summary>
	IEnumerator speed(){
		pauses++;
		Speed +=-7;
		 yield return new WaitForSeconds(1);
		 Speed +=7;
		 pauses--;
		 if (pauses==0) state=State.Walking;
 }
	void OnDestroy(){
		// Runs on any destruction of the object, not only a death caused by live, so these counts
		// change whenever the enemy is removed.
		GameProgress.killamount++;
		shuamt.bossamt +=-1;
		taskJB.killboss++;
		shuamt.amount +=-1;

}

}
