/*
 * Drives one enemy that walks along a tile path in curDir, plays a sprite animation chosen by
 * state and direction, and dies once live falls below 1. Trigger contacts do most of the work:
 * path tiles snap it to the tile centre and pick a new heading, often by a weighted random roll,
 * while projectiles and skills change live or Speed. Traps, turrets and barricades start the
 * speed() coroutine, which halts it for a second, and a shikuai block holds it still and firing
 * for as long as it touches. Start and OnDestroy keep the shared shuamt counters in balance.
 */
using UnityEngine;
using System.Collections;

public class Blougu02 : MonoBehaviour {

	/// <summary>
	/// Walking selects the walk animation; Breaking selects the attack animation and is set by
	/// trap, barricade and shikuai contact.
	/// </summary>
	public enum State{
		Walking, Breaking
	}

	/// <summary>
	/// Lower bound for direction rolls, left at 0, so each roll spans 0 to maxP (1); Random.Range
	/// on floats can return the upper bound, which is why every branch chain ends with &lt;= 1f.
	/// </summary>
	float minP;
	public float currentP;
	/// <summary>
	/// Units per second along curDir. Changes are adds that a later add undoes: jiansu1 -5 on enter
	/// and +5 on exit, speed() -10 then +10, speedskill +5 for good. Overlapping effects can push
	/// it to 0 or below, which Update treats as standing still.
	/// </summary>
	private float Speed = 10f;
	/// <summary>
	/// Number of speed() coroutines still running; only the last one to end sets state back to
	/// Walking.
	/// </summary>
	private int pauses = 0;
	// Speed held back while a block pins Speed at 0, given back when the block is left.
	float heldSpeed;
	float maxP = 1f;

	public Vector3 curDir;


	public GameObject ExplosionEffect;
	public GameObject siwang;
	public GameObject HitEffectLarge;
	public GameObject HitEffectSmall;
	public GameObject bflive;
	public GameObject bfspeed;
	public GameObject baodai;

	public bool fire;
	public Texture live01;
	public Texture live02;
	/// <summary>
	/// Time at which the next bullet may spawn.
	/// </summary>
	private float nextFire;
	/// <summary>
	/// Health; it starts at 18 and the enemy dies below 1. Example: projectile hits of 3 take it to
	/// 15, 12, 9, 6, 3 and 0, so the sixth hit kills.
	/// </summary>
	float live = 18f;
	public BLGfire BulletPrefab;
	public State state;

	
	public AudioSource AttackSound;
	GameObject sound;
	
	void Start () {
		// Looked up once by name; the death branch in Update reads its audio00 component, so a
		// scene object named "sound" must exist.
		sound = GameObject.Find("sound");
		// Registers this enemy in both shuamt counters; OnDestroy subtracts the same amounts.
		shuamt.amount+=1;
		shuamt.bossamt+=1;
	
	}

	void Update () {
		// Follows the global effect volume every frame, so a change applies at once.
		AttackSound.volume = audio00.EffectVolume;

		// Only the fourth argument changes with direction: 0 to 3 while walking and 4 to 7 while
		// breaking, which also pass 6 and 18 where walking passes 8 and 10. A curDir that matches
		// none of the four, such as forward after a lives contact, makes no PlayAnimation call.
		if(state == State.Walking){
			if(curDir == Vector3.up){
				GetComponent<aniSprite>().PlayAnimation(8,8,0,2,8,10,0);
			}
			if(curDir == Vector3.right){
				GetComponent<aniSprite>().PlayAnimation(8,8,0,1,8,10,0);
			}
			if(curDir == Vector3.left){
				GetComponent<aniSprite>().PlayAnimation(8,8,0,0,8,10,0);
			}
			if(curDir == Vector3.down){
				GetComponent<aniSprite>().PlayAnimation(8,8,0,3,8,10,0);
			}
		}
		
		if(state == State.Breaking && curDir == Vector3.right){
			GetComponent<aniSprite>().PlayAnimation(8,8,0,7,6,18,0);
		}
		if(state == State.Breaking && curDir == Vector3.down){
			GetComponent<aniSprite>().PlayAnimation(8,8,0,5,6,18,0);
		}
		if(state == State.Breaking && curDir == Vector3.left){
			GetComponent<aniSprite>().PlayAnimation(8,8,0,6,6,18,0);
		}
		if(state == State.Breaking && curDir == Vector3.up){
			GetComponent<aniSprite>().PlayAnimation(8,8,0,4,6,18,0);
		}
		
		
		// With the 0.2 s gap this spawns at most five bullets per second while fire is true;
		// OnTriggerStay sets fire during shikuai contact and OnTriggerExit clears it.
		if(fire && Time.time>nextFire){
			nextFire = Time.time + 0.2f;
			
			BLGfire bullet = Instantiate(BulletPrefab,transform.position,transform.rotation) as BLGfire;
			bullet.curDir = curDir;
		}
		
		
		// Destroy takes effect at the end of the frame, so the Instantiate calls below still read
		// this object's position.
		if(live<1){
			sound.GetComponent<audio00>().YsDeathSound.Play();
			
			Destroy(gameObject);
			
			Instantiate(baodai,transform.position,Quaternion.identity);
			Instantiate(ExplosionEffect,transform.position,transform.rotation);
			Instantiate(siwang,transform.position,transform.rotation);
		}
		
				
		// The clamp keeps a zero or negative Speed from moving it backward. Example: two
		// overlapping speed() halts take Speed from 10 to 0 to -10, and the enemy stays put until
		// both have ended.
		float distanceThisFrame = Speed * Time.deltaTime;
		if(distanceThisFrame<0) distanceThisFrame=0;
		transform.Translate(curDir*distanceThisFrame);
			}

		
	void OnTriggerStay(Collider otherObject){
		if(otherObject.tag == "shikuai"){
			// Runs every physics step while touching the block, so Speed stays pinned at 0 even if
			// a coroutine or skill adds to it meanwhile; such changes are kept in heldSpeed.
			heldSpeed += Speed;
			// Example: the first step holds 10 and pins 0. If speed() then subtracts 10, the next
			// step adds -10, bringing heldSpeed to 0, and pins 0 again; after its +10 the next
			// step brings heldSpeed back to 10, so leaving restores exactly 10.
			Speed =0f;
			// fire and Breaking are re-set on every step and are cleared only by OnTriggerExit for
			// the same tag.
			fire =true;
			state = State.Breaking;
		}
	}
	
	/// <summary>
	/// Each tag is checked by its own if, so a collider runs only the branch for its tag; damage,
	/// boosts, trap reactions and path turns all come through here.
	/// </summary>
	void OnTriggerEnter(Collider otherObject){
		///特殊对象的检测
		if(otherObject.tag == "lives"){
			GameHud.lives =0;
			// Vector3.forward matches none of the four animation checks, and Translate then moves
			// it along its forward axis.
			curDir = Vector3.forward;
		}
		if(otherObject.tag == "ciwei"){
			Crawler cc = (Crawler)otherObject.gameObject.GetComponent("Crawler");
			// Contact hurts only when the Crawler's move field is 1.
			if(cc.move ==1){
				live -=3f;
				Instantiate(HitEffectSmall,transform.position,Quaternion.identity);
			}
		}
		if(otherObject.tag == "jxshukill" || otherObject.tag == "szskill"){
			// Instant kill: the live < 1 check in Update ends it on its next run.
			live =0f;
			Instantiate(HitEffectLarge,transform.position,Quaternion.identity);
		}
		
		
		if(otherObject.tag == "DQprojectile"){
			live -=0.4f;
			Instantiate(HitEffectSmall,transform.position,Quaternion.identity);
		}
		if(otherObject.tag == "projectile"){
			live -=3f;
			Instantiate(HitEffectSmall,transform.position,Quaternion.identity);
		}
		if(otherObject.tag == "proEEL"){
			live -=0.5f;
			Instantiate(HitEffectSmall,transform.position,Quaternion.identity);
		}
		if(otherObject.tag == "projectileEE"){
			live -=0.3f;
			Instantiate(HitEffectSmall,transform.position,Quaternion.identity);
		}

		
		if(otherObject.tag == "speedskill"){
			// Permanent, because no exit handler or coroutine takes these 5 back.
			Speed +=5;
			Instantiate(bfspeed,transform.position,Quaternion.identity);
		}
		if(otherObject.tag == "liveskill"){
			live +=8;
			Instantiate(bflive,transform.position,Quaternion.identity);
		}
		
		
		
		///创建领域产生的特殊作用
		if(otherObject.tag == "jiazi"){
				// Traps start a one-second halt through speed() and then have their own component
				// remove them.
				state = State.Breaking;
				AttackSound.Play();
				StartCoroutine (speed());
			BearTrap trap = (BearTrap)otherObject.gameObject.GetComponent("BearTrap");
				trap.destroyJiazi();
		}
		
		if(otherObject.tag == "jiazilevel"){
				state = State.Breaking;
				AttackSound.Play();
				StartCoroutine (speed());
			Jiazilevel dd = (Jiazilevel)otherObject.gameObject.GetComponent("Jiazilevel");
				dd.destroyJiazi();
		}
		// Unlike the trap tags, these leave state alone, yet speed() still sets Walking when it
		// ends with no other halt running.
		if(otherObject.tag == "eee"){
				AttackSound.Play();
				StartCoroutine (speed());
			DirectionalTurret ff = (DirectionalTurret)otherObject.gameObject.GetComponent("DirectionalTurret");
				ff.destroyeee();
		}
		
		if(otherObject.tag == "eeelevel"){
				AttackSound.Play();
				StartCoroutine (speed());
			eeelevel gg = (eeelevel)otherObject.gameObject.GetComponent("eeelevel");
				gg.destroyeee();
		}
		
		if(otherObject.tag == "jiansu1"){
				// Undone by the matching +5 in OnTriggerExit, so inside the area Speed is 5 unless
				// other changes stack on it.
				Speed +=-5;
			}
			
		if(otherObject.tag == "shikuai"){
				// Only starts the sound here; OnTriggerExit stops it.
				AttackSound.Play();
			}
			
		if(otherObject.tag == "bd"){
				StartCoroutine (speed());
				Barricade barricade = (Barricade)otherObject.gameObject.GetComponent("Barricade");
			// Closes the barricade before calling Destroyzs on it.
			barricade.state = Barricade.State.close;
				barricade.Destroyzs();
		}
		
		if(otherObject.tag == "FRBL"){
			// Snaps x and y to the tile, keeping z, so the turn happens at the tile centre. A roll
			// in [0,1] then picks the heading: under 0.25 left, under 0.5 right and the rest up,
			// which gives 25%, 25% and 50%.
			transform.position = new Vector3(otherObject.gameObject.transform.position.x,
			                                 otherObject.gameObject.transform.position.y,
			                                 transform.position.z);
			currentP = Random.Range(minP,maxP);
			
			if(currentP < 0.25f)
			{curDir = Vector3.left;}
			else if(currentP < 0.5f)
			{curDir = Vector3.right;}
			else if(currentP <= 1f)
			{curDir = Vector3.up;}
		}
		if(otherObject.tag == "LLD"){
			transform.position = new Vector3(otherObject.gameObject.transform.position.x,
			                                 otherObject.gameObject.transform.position.y,
			                                 transform.position.z);
			currentP = Random.Range(minP,maxP);
			
			if(currentP <0.75f)
			{curDir = Vector3.left;}
			else if(currentP <=1f)
			{curDir = Vector3.down;}
		}
		
		if(otherObject.tag == "UURL"){
			transform.position = new Vector3(otherObject.gameObject.transform.position.x,
			                                 otherObject.gameObject.transform.position.y,
			                                 transform.position.z);
			currentP = Random.Range(minP,maxP);
			
			// 90% up, 5% left and 5% right. Example: a roll of 0.93 fails < 0.9, passes < 0.95,
			// and turns left.
			if(currentP <0.9f)
			{curDir = Vector3.up;}
			else if(currentP <0.95f)
			{curDir = Vector3.left;}
			else if(currentP <=1f)
			{curDir = Vector3.right;}
		}
		
		if(otherObject.tag == "UURD"){
			transform.position = new Vector3(otherObject.gameObject.transform.position.x,
			                                 otherObject.gameObject.transform.position.y,
			                                 transform.position.z);
			currentP = Random.Range(minP,maxP);
			
			if(currentP <0.9f)
			{curDir = Vector3.up;}
			else if(currentP <=1f)
			{curDir = Vector3.right;}
		}
		
		if(otherObject.tag == "UULD"){
			transform.position = new Vector3(otherObject.gameObject.transform.position.x,
			                                 otherObject.gameObject.transform.position.y,
			                                 transform.position.z);
			currentP = Random.Range(minP,maxP);
			
			if(currentP <0.8f)
			{curDir = Vector3.up;}
			else if(currentP <0.9f)
			{curDir = Vector3.down;}
			else if(currentP <=1f)
			{curDir = Vector3.left;}
		}
		
		if(otherObject.tag == "FRL"){
			transform.position = new Vector3(otherObject.gameObject.transform.position.x,
			                                 otherObject.gameObject.transform.position.y,
			                                 transform.position.z);
			currentP = Random.Range(minP,maxP);
			
			if(currentP < 0.25f)
			{curDir = Vector3.left;}
			else if(currentP < 0.75f)
			{curDir = Vector3.up;}
			else if(currentP <= 1f)
			{curDir = Vector3.right;}				
		}
		
		if(otherObject.tag == "FRB"){
			transform.position = new Vector3(otherObject.gameObject.transform.position.x,
			                                 otherObject.gameObject.transform.position.y,
			                                 transform.position.z);
			currentP = Random.Range(minP,maxP);
			
			// 20% right, 15% down and 65% up.
			if(currentP < 0.2f)
			{curDir = Vector3.right;}
			else if(currentP < 0.35f)
			{curDir = Vector3.down;}
			else if(currentP <= 1f)
			{curDir = Vector3.up;}				
		}
		
		if(otherObject.tag == "RBL"){
			transform.position = new Vector3(otherObject.gameObject.transform.position.x,
			                                 otherObject.gameObject.transform.position.y,
			                                 transform.position.z);
			currentP = Random.Range(minP,maxP);
			
			// 33% right, 27% down and 40% left.
			if(currentP < 0.33f)
			{curDir = Vector3.right;}
			else if(currentP < 0.6f)
			{curDir = Vector3.down;}
			else if(currentP <= 1f)
			{curDir = Vector3.left;}				
		}
		
		if(otherObject.tag == "FBL"){
			transform.position = new Vector3(otherObject.gameObject.transform.position.x,
			                                 otherObject.gameObject.transform.position.y,
			                                 transform.position.z);
			currentP = Random.Range(minP,maxP);
			
			if(currentP < 0.25f)
			{curDir = Vector3.up;}
			else if(currentP < 0.5f)
			{curDir = Vector3.down;}
			else if(currentP <= 1f)
			{curDir = Vector3.left;}				
		}
		
		if(otherObject.tag == "FB"){
			transform.position = new Vector3(otherObject.gameObject.transform.position.x,
			                                 otherObject.gameObject.transform.position.y,
			                                 transform.position.z);
			currentP = Random.Range(minP,maxP);
					curDir = Vector3.up;
							
		}
		
		if(otherObject.tag == "FR"){
			transform.position = new Vector3(otherObject.gameObject.transform.position.x,
			                                 otherObject.gameObject.transform.position.y,
			                                 transform.position.z);
			currentP = Random.Range(minP,maxP);
			
			if(currentP < 0.8f)
			{curDir = Vector3.up;}
			else if(currentP <= 1f)
			{curDir = Vector3.right;}				
		}
		
		if(otherObject.tag == "RB"){
			transform.position = new Vector3(otherObject.gameObject.transform.position.x,
			                                 otherObject.gameObject.transform.position.y,
			                                 transform.position.z);
			currentP = Random.Range(minP,maxP);
			
					curDir = Vector3.right;
							
		}
		
		if(otherObject.tag == "BL"){
			transform.position = new Vector3(otherObject.gameObject.transform.position.x,
			                                 otherObject.gameObject.transform.position.y,
			                                 transform.position.z);
			currentP = Random.Range(minP,maxP);
			
					curDir = Vector3.left;
							
		}
		
		if(otherObject.tag == "FL"){
			transform.position = new Vector3(otherObject.gameObject.transform.position.x,
			                                 otherObject.gameObject.transform.position.y,
			                                 transform.position.z);
			currentP = Random.Range(minP,maxP);
			if(currentP < 0.8f)
			{curDir = Vector3.up;}
			else if(currentP <= 1f)
			{curDir = Vector3.left;}				
		}
		
		// The single-letter tags turn without a roll: F up, R right, B down and L left.
		if(otherObject.tag == "F"){
			transform.position = new Vector3(otherObject.gameObject.transform.position.x,
			                                 otherObject.gameObject.transform.position.y,
			                                 transform.position.z);
			
			curDir = Vector3.up;					
		}
		
		if(otherObject.tag == "R"){
			transform.position = new Vector3(otherObject.gameObject.transform.position.x,
			                                 otherObject.gameObject.transform.position.y,
			                                 transform.position.z);
			
			curDir = Vector3.right;					
		}
		
		if(otherObject.tag == "B"){
			transform.position = new Vector3(otherObject.gameObject.transform.position.x,
			                                 otherObject.gameObject.transform.position.y,
			                                 transform.position.z);
			
			curDir = Vector3.down;					
		}
		
		if(otherObject.tag == "L"){
			transform.position = new Vector3(otherObject.gameObject.transform.position.x,
			                                 otherObject.gameObject.transform.position.y,
			                                 transform.position.z);
			
			curDir = Vector3.left;					
		}
		
		
	}
	
	/// <summary>
	/// Undoes the enter-time changes for the two tags that have them.
	/// </summary>
	void OnTriggerExit(Collider otherObject){
		if(otherObject.tag == "jiansu1"){
				Speed +=5;
			}
			
		if(otherObject.tag == "shikuai"){
				AttackSound.Stop ();
				// Gives back the speed held while blocked, including any slow, boost or halt
				// change made during the stop, so the matching undos still balance.
				Speed +=heldSpeed;
				// Reset so that the next block starts holding from zero.
				heldSpeed = 0f;
				fire =false;
					// Walking returns here even if a speed() coroutine is still running; that
					// coroutine adds its 10 back later.
					state = State.Walking;
			}
			
					
	}
	void OnGUI () {
		// WorldToScreenPoint measures y from the bottom, while GUI measures it from the top, hence
		// Screen.height - pos.y.
		Vector3 pos = Camera.main.WorldToScreenPoint(gameObject.transform.position);		
		Vector3 guiPos = new Vector3(pos.x, Screen.height - pos.y, 0);
		
		GUI.DrawTexture (new Rect (guiPos.x-25, guiPos.y-40, 	60, 	5), live01);
		// Fill width scales live against 17: a live of 8.5 gives 30 px, and the starting 18 gives
		// about 63.5 px, slightly past the 60 px background; liveskill can widen it further.
		GUI.DrawTexture (new Rect (guiPos.x-25, guiPos.y-40, 	60*live/17, 	5), live02);
	}

	




	
		/// <summary>
		/// Halts the enemy for one second by subtracting 10 and adding it back, while pauses counts
		/// overlapping halts. Example: two traps 0.5 s apart take pauses to 1, then 2, then 1 with
		/// state still Breaking, then 0 with state back to Walking.
		/// </summary>
		IEnumerator speed(){
			pauses++;
			Speed +=-10;
			
			yield return new WaitForSeconds(1);
			Speed +=10;
			// Stops the attack sound each time a halt ends, even while another halt is still
			// running.
			AttackSound.Stop ();
			pauses--;
			if (pauses==0) state = State.Walking;
		}
		
		void OnDestroy () {
			// Counts a kill and removes this enemy from the shuamt counters raised in Start,
			// whenever the object is destroyed.
			GameProgress.killamount+=1;
			shuamt.bossamt+=-1;
			shuamt.amount+=-1;
		}

}
