/*
 * Moves a creature along the four grid directions and turns at tagged trigger markers. At each
 * marker it snaps onto the marker and rolls between minP and maxP to pick the next direction.
 * Update chooses the walk animation from curDir, handles pause, burning and hit-point deaths, then
 * translates by Speed. Most death paths spawn siwang or siwang1 plus CorpsePrefab and raise
 * taskJB.killamt. Start raises shuamt.amount and OnDestroy lowers it, and after 15 seconds
 * bianshen replaces the creature with one of two variant prefabs.
 */
using UnityEngine;
using System.Collections;

public class WanderingCreature : MonoBehaviour {
	private float pauseOffset;
	private float Speed = 5f;
	private float currentSpeed;
	public float currentP; 
	/// <summary>
	/// Never assigned in this class, so it stays 0 and every roll falls between 0 and 1 inclusive.
	/// </summary>
	private float minP;
	private float maxP = 1f;
	
	/// <summary>
	/// Starts as the zero vector unless assigned, so the creature neither moves nor animates until
	/// a marker or another object sets it.
	/// </summary>
	public Vector3 curDir;
	public ShuVariantA VariantAPrefab;
	public mushu01 VariantBPrefab;
	/// <summary>
	/// Only read in this class. Any nonzero value tints the creature and starts the burn countdowns
	/// in Update, and a value above 4 kills it at once.
	/// </summary>
	public float BurnTimer = 0;
	public GameObject BloodEffect;
	public GameObject siwang;
	public GameObject siwang1;
	/// <summary>
	/// Death needs this below 0, so from 1 it takes two DQprojectile hits before dqlives restores
	/// it.
	/// </summary>
	public float DQlives =1;
	
	private Vector3 xyz;
	private GameObject sound;
	public GameObject CorpsePrefab;

	void Start () {
		
		sound = GameObject.Find("sound");
		// Raised here and lowered in OnDestroy, so each creature of this class counts once while
		// it exists.
		shuamt.amount++;
		
		// If the creature is destroyed before 15 seconds pass, Unity stops this coroutine and no
		// variant is spawned.
		StartCoroutine(bianshen());
		
	
	}
	
	void Update () {
	// Each cardinal direction passes a different fourth argument (2 up, 0 right, 1 left, 3 down).
	// Any other curDir, such as forward after a lives hit, leaves the animation untouched.
	if(curDir == Vector3.up){
			GetComponent<aniSprite>().PlayAnimation(5, 4, 0, 2, 5, 8, 0);
		}
		if(curDir == Vector3.right){
			GetComponent<aniSprite>().PlayAnimation(5, 4, 0, 0, 5, 8, 0);
		}
		if(curDir == Vector3.left){
			GetComponent<aniSprite>().PlayAnimation(5, 4, 0, 1, 5, 8, 0);
		}
		if(curDir == Vector3.down){
			GetComponent<aniSprite>().PlayAnimation(5, 4, 0, 3, 5, 8, 0);
		}
	// While PauseState.st is 1 the offset cancels Speed, so the creature stands still.
	if(PauseState.st == 1){
		pauseOffset = -Speed;
		}
		if(PauseState.st==0){
			pauseOffset = 0;
		}
		
		// Destroy takes effect at the end of the frame, so the Instantiate calls after it still
		// read this transform.
		if(BurnTimer > 4){
			Destroy(gameObject);
			Instantiate(siwang1, transform.position, transform.rotation);
			Instantiate(CorpsePrefab, transform.position, transform.rotation);
			taskJB.killamt++;
		}
		// This runs every frame while BurnTimer is nonzero, so a new 15-second BDDestory starts
		// each frame. The first one to finish while the game is unpaused kills the creature.
		if( BurnTimer != 0){
			StartCoroutine(BDDestory());
			gameObject.renderer.material.color = new Color(0.3f,0.3f,0.4f, 1);
		}
		if(DQlives < 0){
			Destroy(gameObject);
			Instantiate(siwang, transform.position, transform.rotation);
			Instantiate(CorpsePrefab, transform.position, transform.rotation);
			taskJB.killamt++;
		}
		
		// While paused this is Speed minus Speed, so 0. With Speed 5 at 60 frames per second, the
		// creature moves about 0.083 units a frame.
		currentSpeed = Speed + pauseOffset;
		float speed = currentSpeed * Time.deltaTime;
		transform.Translate(curDir * speed);
		
	}
	
	
	void OnCollisionEnter(Collision collision){
		if(collision.gameObject.tag == "lives"){
			sound.GetComponent<audio00>().laoshu.Play();
			sound.GetComponent<audio00>().CrowSound.Play();
			// Forward points along z, which matches none of the turn or animation checks, so the
			// creature keeps moving along z.
			curDir = Vector3.forward;
			taskJB.lives += -1;
		}

	}
	
	void OnTriggerEnter(Collider otherObject){
	
		if(otherObject.tag== "des"){
			Destroy (gameObject);
			
			
		}
		if(otherObject.tag=="ciwei"){
			Crawler cw = (Crawler)otherObject.gameObject.GetComponent("Crawler");

			if(cw.move == 1){
				Destroy (gameObject);
				Instantiate(siwang, transform.position, transform.rotation);
			Instantiate(CorpsePrefab, transform.position, transform.rotation);
			taskJB.killamt++;
			}				
		}
		// At DQlives 1, one hit gives 0 and the creature survives. A second hit within 4 seconds
		// gives -1, and Update then kills it. Each hit starts its own dqlives reset.
		if(otherObject.tag=="DQprojectile"){
			DQlives += -1;
			StartCoroutine(dqlives());
		}
		// Unlike the other deaths, this one adds BloodEffect and does not raise taskJB.killamt.
		if(otherObject.tag=="jxshukill"){
			Destroy (gameObject);
			Instantiate(CorpsePrefab, transform.position, transform.rotation);
			Instantiate(BloodEffect, transform.position, Quaternion.identity);
		}
		
		if(otherObject.tag== "projectile" ||otherObject.tag== "proEEL"||otherObject.tag== "projectileEE"|| otherObject.tag == "szskill" ){
			Destroy (gameObject);
			Instantiate(siwang, transform.position, transform.rotation);
			Instantiate(CorpsePrefab, transform.position, transform.rotation);
		taskJB.killamt++;
		}
		// Reverses the current cardinal direction; -Vector3.left equals Vector3.right.
		if(otherObject.tag== "shikuai"){
				if(curDir == Vector3.left){
					curDir = -Vector3.left;
				}else if(curDir == Vector3.right){
					curDir = Vector3.left;
				}else if(curDir == Vector3.up){
					curDir = Vector3.down;
				}else if (curDir == Vector3.down){
					curDir = Vector3.up;
				}
			}
		// Only an open trap catches the creature: the trap is closed at once and the creature dies
		// 0.3 seconds later through Destory.
		if(otherObject.tag== "jiazi01"){
			TutorialBearTrap jz01 = (TutorialBearTrap)otherObject.gameObject.GetComponent("TutorialBearTrap");
			if(jz01.state == TutorialBearTrap.State.open){
				StartCoroutine(Destory());
				jz01.closeJiazi();
				
			}
		
		}
		if(otherObject.tag== "jiazilevel"){
			Jiazilevel jzl = (Jiazilevel)otherObject.gameObject.GetComponent("Jiazilevel");
			if(jzl.state == Jiazilevel.State.open){
				StartCoroutine(Destory());
				jzl.closeJiazi();
				
			}
		
		}
		// OnTriggerExit adds these 3 back. In this class, jiansu2 and jiansu3 change Speed only on
		// exit.
		if(otherObject.tag == "jiansu1"){
			Speed += -3;
		}		
		// Each marker snaps x and y onto the marker's position and keeps z, then picks a direction
		// by threshold. For FRBL, a roll of 0.6 falls between 0.5 and 0.75 and turns right.
		if(otherObject.tag=="FRBL"){
		{
			transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);

			currentP = Random.Range(minP, maxP);
			if(currentP < 0.25){
				curDir = Vector3.left;
				}else if(currentP < 0.5){
				curDir = Vector3.up;
				}else if(currentP < 0.75){
				curDir = Vector3.right;
				}else if(currentP <= 1){
				curDir = Vector3.down;
				}
		}
		}
		
		if(otherObject.tag=="LLD"){
			transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);

			currentP = Random.Range(minP, maxP);
			if(currentP < 0.75){
				curDir = Vector3.left;
			}else if(currentP <= 1){
				curDir = Vector3.down;
				}
		}
		// Up takes 80 percent of rolls and the rest split evenly, so a roll of 0.85 turns left.
		if(otherObject.tag=="UURL"){
			transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);			
		
			currentP = Random.Range(minP, maxP);
			if(currentP < 0.8){
				curDir = Vector3.up;
				}else if(currentP < 0.9){
				curDir = Vector3.left;
				}else if(currentP <= 1){
				curDir = Vector3.right;
				}
		}
		if(otherObject.tag=="UULD"){
			transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);

			currentP = Random.Range(minP, maxP);
			if(currentP < 0.8){
				curDir = Vector3.up;
				}else if(currentP < 0.9){
				curDir = Vector3.down;
				}else if(currentP <= 1){
				curDir = Vector3.left;
				}
		}
		if(otherObject.tag=="UURD"){
			transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);

			currentP = Random.Range(minP, maxP);
			if(currentP < 0.8){
				curDir = Vector3.up;
				}else if(currentP < 0.9){
				curDir = Vector3.down;
				}else if(currentP <= 1){
				curDir = Vector3.right;
				}
		}
		// Three-way markers split at 0.33 and 0.66, so the last branch gets 0.34 of the range.
		if(otherObject.tag=="FRL"){
			transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);

			currentP = Random.Range(minP, maxP);
			if(currentP < 0.33){
				curDir = Vector3.left;
				}else if(currentP < 0.66){
				curDir = Vector3.up;
				}else if(currentP <= 1){
				curDir = Vector3.right;
				}
		}
		if(otherObject.tag=="FRB"){
			transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);

			currentP = Random.Range(minP, maxP);
			if(currentP < 0.33){
				curDir = Vector3.up;
				}else if(currentP < 0.66){
				curDir = Vector3.right;
				}else if(currentP <= 1){
				curDir = Vector3.down;
				}
			}
		if(otherObject.tag=="RBL"){
			transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);

			currentP = Random.Range(minP, maxP);
			if(currentP < 0.33){
				curDir = Vector3.right;
				}else if(currentP < 0.66){
				curDir = Vector3.down;
				}else if(currentP <= 1){
				curDir = Vector3.left;
				}
		}		
		if(otherObject.tag=="FBL"){
			transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);
			
			currentP = Random.Range(minP, maxP);
			if(currentP < 0.33){
				curDir = Vector3.up;
				}else if(currentP < 0.66){
				curDir = Vector3.down;
				}else if(currentP <= 1){
				curDir = Vector3.left;
				}
		}
		if(otherObject.tag=="FB"){
			transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);
		
			currentP = Random.Range(minP, maxP);
			if(currentP < 0.5){
				curDir = Vector3.up;
				}else if(currentP <= 1){
				curDir = Vector3.down;
				}
		}
		if(otherObject.tag=="FR"){
			transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);
			
			currentP = Random.Range(minP, maxP);
			if(currentP < 0.5){
				curDir = Vector3.up;
				}else if(currentP <= 1){
				curDir = Vector3.right;
				}
			}
		if(otherObject.tag=="RB"){
			transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);
			
		
			currentP = Random.Range(minP, maxP);
			if(currentP < 0.5){
				curDir = Vector3.right;
				}else if(currentP <= 1){
				curDir = Vector3.down;
				}
		}
		if(otherObject.tag=="BL"){
			transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);

			currentP = Random.Range(minP, maxP);
			if(currentP < 0.5){
				curDir = Vector3.down;
				}else if(currentP <= 1){
				curDir = Vector3.left;
				}
		}
		if(otherObject.tag=="FL"){
			transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);
		
			currentP = Random.Range(minP, maxP);
			if(currentP < 0.5){
				curDir = Vector3.up;
				}else if(currentP <= 1){
				curDir = Vector3.left;
				}
		}
		// Single-direction markers snap and set curDir without a roll.
		if(otherObject.tag=="F"){
			transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);
			curDir = Vector3.up;
		}
		if(otherObject.tag=="UU"){
			transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);
			curDir = Vector3.up;
		}
		if(otherObject.tag=="R"){
			transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);
			curDir = Vector3.right;
		}
		if(otherObject.tag=="B"){
			transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);
			curDir = Vector3.down;
		}
		if(otherObject.tag=="L"){
			transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);
			curDir = Vector3.left;
		}
		
	}
	
	/// <summary>
	/// pauseOffset is recomputed from Speed every frame, so pausing still stops the creature after
	/// these changes.
	/// </summary>
	void OnTriggerExit(Collider otherObject){
		if(otherObject.tag == "jiansu1"){
			Speed += 3;
		}
				
		if(otherObject.tag == "jiansu2"){
			Speed += 4;
		}
				
		if(otherObject.tag == "jiansu3"){
			Speed += 5;
		}
			
	}
	/// <summary>
	/// A roll below 0.85 spawns VariantAPrefab, and a roll from 0.85 up to but not including 1
	/// spawns VariantBPrefab. A roll of exactly 1 spawns neither, yet the creature is still
	/// destroyed. The spawn's z is lowered by the roll, and it inherits curDir, the burn timer and
	/// DQlives.
	/// </summary>
	public IEnumerator bianshen(){
		yield return new WaitForSeconds(15);
		currentP = Random.Range(minP, maxP);
		xyz = new Vector3(transform.position.x, transform.position.y, transform.position.z -currentP);
		if(currentP < 0.85){
			ShuVariantA ssb = Instantiate(VariantAPrefab, xyz, transform.rotation) as ShuVariantA;
			ssb.curDir = curDir;
			ssb.DamageTimer = BurnTimer;
			ssb.DQlives = DQlives;
		}else if(currentP < 1){
			mushu01 mms = Instantiate(VariantBPrefab, xyz, transform.rotation) as mushu01;
			mms.curDir = curDir;
			mms.BurnTimer = BurnTimer;
			mms.DQlives = DQlives;
		}
		
		Destroy (gameObject);
	}
	/// <summary>
	/// Kills the creature and counts the kill 0.3 seconds after a trap closes on it.
	/// </summary>
	private IEnumerator Destory(){
		
		yield return new WaitForSeconds(0.3f);
		Destroy (gameObject);
		Instantiate(siwang, transform.position, transform.rotation);
		Instantiate(CorpsePrefab, transform.position, transform.rotation);
		taskJB.killamt++;
	}

	/// <summary>
	/// If the game is paused when the wait ends, this run does nothing. The copies that Update
	/// keeps starting cover later frames.
	/// </summary>
	private IEnumerator BDDestory(){
		yield return new WaitForSeconds(15);
		if(PauseState.st == 0){
			Destroy (gameObject);
			Instantiate(siwang1, transform.position, transform.rotation);
			Instantiate(CorpsePrefab, transform.position, transform.rotation);
			taskJB.killamt++;
		}

	}
	
	private IEnumerator dqlives(){
		yield return new WaitForSeconds(4);
		DQlives = 1;
	}
	/// <summary>
	/// Also runs after the transformation and des removals, which keeps shuamt.amount balanced with
	/// Start.
	/// </summary>
	void OnDestroy () {
		
		shuamt.amount += -1;

	}

}
