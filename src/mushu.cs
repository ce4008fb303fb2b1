/*
 * Moves its object one step along curDir each frame and picks a sprite animation from direction
 * and state. Tagged collisions and triggers steer, slow or destroy it, and most deaths spawn
 * DeathEffect plus a corpse object. A shared static counter, shuamt.amount, goes up in Start and
 * down in OnDestroy, and it caps how many RatController copies are spawned while state is Active.
 * The jiaopei coroutine is what moves state from Normal to Active. hitStage is a chain counter
 * passed between touching objects; any nonzero value tints the object and schedules its removal.
 */
using UnityEngine;
using System.Collections;

public class mushu : MonoBehaviour {
		/// <summary>
		/// Set to -10 when stop1.st is 1 and to 0 when it is 0; any other value of stop1.st leaves
		/// it unchanged.
		/// </summary>
		float speedOffset;
		public float Speed = 10f;
		float currentSpeed;
		/// <summary>
		/// Bounds for the float Random.Range, which can return both ends, so currentP lies in [0,1]
		/// and each direction table ends with a &lt;=1 branch.
		/// </summary>
		float minP = 0;
		float maxP = 1f;
		/// <summary>
		/// Holds the last random draw, which is reused both for tile direction choice and for the z
		/// offset of spawned copies.
		/// </summary>
		public float currentP;
		public Vector3 curDir;
		public RatController ProjectilePrefab;  //声明类型
		float fireRate = 2.5F;
		/// <summary>
		/// Starts at 0, so the first Active frame can spawn at once.
		/// </summary>
		float nextFire;
		/// <summary>
		/// 0 means untouched and 1 is set by breaking a barricade. Values 2 to 4 come from meeting
		/// an object at stage k, which leaves both at k+1. Above 4, Update destroys the object.
		/// </summary>
		public float hitStage = 0;
		/// <summary>
		/// Lowered by "DQprojectile" hits, reset to 3 by dqlives, and copied into each spawned
		/// RatController.
		/// </summary>
		public float DQlives = 3; 
		public GameObject DeathEffect;
		public GameObject siwang;
		public GameObject BloodEffect;
		public GameObject siwangR;
		public GameObject siwangU;
		public Transform swpos;
		Vector3 xyz;
		public State state;
		/// <summary>
		/// Looked up by name in Start and used for its audio00 clips on the "lives" collision.
		/// </summary>
		GameObject sound;

		public enum State {
			Normal,
			Stunned,
			Active,
			Dazed,
		};
		
		void Start () {
			sound=GameObject.Find("sound");
				// Paired with the decrement in OnDestroy, so the counter tracks live instances;
				// spawning and mating stop at 85.
				shuamt.amount++;
		}
		void Update () {

				// A curDir outside the four grid directions, such as Vector3.forward set on the
				// "lives" collision, plays none of these animations.
				if(state == State.Normal || state == State.Active || state == State.Dazed){
						if(curDir == Vector3.up){
								gameObject.GetComponent<aniSprite>().PlayAnimation(6,4,0,2,5,8,0);
						}
						if(curDir == Vector3.right){
								gameObject.GetComponent<aniSprite>().PlayAnimation(6,4,0,0,6,10,0);
						}
						if(curDir == Vector3.left){
								gameObject.GetComponent<aniSprite>().PlayAnimation(6,4,0,1,6,10,0);
						}
						if(curDir == Vector3.down){
								gameObject.GetComponent<aniSprite>().PlayAnimation(6,4,0,3,5,8,0);
						}
				}
				if(state == State.Stunned){
					gameObject.GetComponent<aniSprite>().PlayAnimation(6,4,5,3,1,1,0);
				}
				// While hitStage is nonzero this runs every frame. The first BDDestory started
				// removes the object 20 seconds after hitStage first left 0.
				if(hitStage != 0){
						StartCoroutine (BDDestory());
						gameObject.renderer.material.color = new Color(0.4f,0.3f,0.3f,1);
				}
				// Destroy takes effect after the current frame, so transform is still readable for
				// the Instantiate calls that follow.
				if(DQlives < 1){
					Destroy(gameObject);
					Instantiate(DeathEffect,transform.position,transform.rotation);
					Instantiate(siwang,transform.position,transform.rotation);
					
				}
				if (hitStage > 4 ) {
					Destroy(gameObject);
					Instantiate(DeathEffect,transform.position,transform.rotation);
					Instantiate(siwang,transform.position,transform.rotation);
				}
				// With Speed 10 and stop1.st at 1, currentSpeed is 10 + (-10) = 0 and the object
				// halts. With Speed reduced by mud, the clamp keeps it from moving backwards.
				currentSpeed=Speed+speedOffset;
				if(currentSpeed<0){
					currentSpeed=0;
				}
				float natureSpeed=currentSpeed * Time.deltaTime;
				// At 10 units per second and a 0.02 s frame, the object moves 0.2 units along
				// curDir.
				transform.Translate(curDir * natureSpeed );
				if (state == State.Active && Time.time > nextFire && shuamt.amount <85) {
							currentP = Random.Range (minP, maxP);
							// Adds currentP/4, so between 0 and 0.25, to z, which offsets spawns
							// from the parent.
							xyz= new Vector3 (transform.position.x, transform.position.y, transform.position.z + currentP / 4); 
							nextFire = Time.time + fireRate;  																									
							RatController instantiatedProjectile1 = (RatController) Instantiate(ProjectilePrefab,xyz,transform.rotation) as RatController;
							instantiatedProjectile1.curDir = curDir;
							instantiatedProjectile1.DQlives = DQlives;
							// A copy of an untouched parent starts at damageStage 0. Any hit
							// parent yields damageStage 4, the last stage before removal in the
							// chain below.
							if(hitStage == 0){
									instantiatedProjectile1.damageStage = 0;
							}else{
									instantiatedProjectile1.damageStage = 4;
							}
				}	
				if(stop1.st == 1){
						speedOffset = -10;  
				}
				if(stop1.st == 0){
						speedOffset = 0;
				}
				
				
		}
		
        void OnCollisionEnter(Collision collision) {
		
		// Besides costing a life, this sets curDir to forward, taking the object off its grid
		// directions.
		if(collision.gameObject.tag == "lives"){
				GameHud.lives += -1;
				curDir = Vector3.forward;
			sound.GetComponent<audio00>().laoshu.Play ();
			sound.GetComponent<audio00>().CrowSound.Play ();
		}
		// Only a Barricade in state 0 is broken; that starts this object's chain at hitStage 1.
		if(collision.gameObject.tag == "bd" && hitStage == 0){
			Barricade  bdscr=  (Barricade)collision.gameObject.GetComponent("Barricade");  
			if(bdscr.state == 0){
					bdscr.Destroy ();
					hitStage = 1;
			}
	    }
		// Only an untouched object joins the chain. Touching a mushu at stage 2 raises that one to
		// 3 and sets this one to 3. At stage 4 the other goes to 5 and is destroyed in its next
		// Update, while this one is removed after 0.1 s.
		if(collision.gameObject.tag == "mushu"&& hitStage == 0){
			mushu mushuscr=  (mushu)collision.gameObject.GetComponent("mushu");  
			if(mushuscr.hitStage ==1){
				mushuscr.hitStage ++;
				hitStage = 2;
			}else if(mushuscr.hitStage ==2){
				mushuscr.hitStage ++;
				hitStage = 3;
			}else if(mushuscr.hitStage ==3){
				mushuscr.hitStage ++;
				hitStage = 4;
			}else if(mushuscr.hitStage ==4){
				mushuscr.hitStage ++;
				StartCoroutine (Destorybd());
			}
		}
		// Same chain as above, reading RatController.damageStage instead of hitStage.
		if(collision.gameObject.tag == "xiaoshu"&& hitStage == 0){
			RatController mushuscr=  (RatController)collision.gameObject.GetComponent("RatController");  
			if(mushuscr.damageStage ==1){
				mushuscr.damageStage ++;
				hitStage = 2;
			}else if(mushuscr.damageStage ==2){
				mushuscr.damageStage ++;
				hitStage = 3;
			}else if(mushuscr.damageStage ==3){
				mushuscr.damageStage ++;
				hitStage = 4;
			}else if(mushuscr.damageStage ==4){
				mushuscr.damageStage ++;
				StartCoroutine (Destorybd());
			}
		}
    }
		void OnTriggerEnter(Collider otherObject) {   
				// Same chain again for GridMover.burnStage on triggers. This "shu" check and the
				// mating check further down can both run in one call.
				if(otherObject.tag == "shu" && hitStage == 0){
			GridMover bdscr=  (GridMover)otherObject.gameObject.GetComponent("GridMover");  
					if(bdscr.burnStage ==1){
							bdscr.burnStage ++;
							hitStage = 2;
					}else if(bdscr.burnStage ==2){
							hitStage = 3;
							bdscr.burnStage ++;
					}else if(bdscr.burnStage ==3){
							hitStage = 4;
							bdscr.burnStage ++;
					}else if(bdscr.burnStage ==4){
							bdscr.burnStage ++;
						StartCoroutine (Destorybd());
					}
			}
				// Kills at once only while the Crawler's move is 1.
				if(otherObject.tag == "ciwei"){    //踩刺位，死亡
						Crawler ciweiscr=  (Crawler)otherObject.gameObject.GetComponent("Crawler");  
						if(ciweiscr.move == 1){
								Destroy(gameObject);
								Instantiate(DeathEffect,transform.position,transform.rotation);
								Instantiate(siwang,transform.position,transform.rotation);
						}
				}
		// Each hit starts its own 4-second timer that resets DQlives to 3. A hit that brings
		// DQlives below 1 still destroys the object in the next Update.
		if(otherObject.tag == "DQprojectile"){   //碰到大鼻子的攻击，生命-1
				DQlives += -1;
				StartCoroutine (dqlives ());
		}
		// The corpse is chosen by direction: siwangU for up or down, siwangR for right or left.
		// Left takes swpos's rotation instead of its own. Any other direction spawns only
		// DeathEffect.
		if(otherObject.tag == "projectile" || otherObject.tag == "projectileEE" || otherObject.tag == "proEEL" || otherObject.tag == "szskill"){
				Destroy ( gameObject );
				Instantiate (DeathEffect,transform.position,transform.rotation);
			if(curDir == Vector3.up){
				Instantiate (siwangU,transform.position,transform.rotation);
			}
			if(curDir == Vector3.right){
				Instantiate (siwangR,transform.position,transform.rotation);
			}
			if(curDir == Vector3.left){
				Instantiate (siwangR,transform.position,swpos.transform.rotation);
			}
			if(curDir == Vector3.down){
				Instantiate (siwangU,transform.position,transform.rotation);
			}
		    }
		// Spawns BloodEffect with no rotation in place of a corpse object.
		if(otherObject.tag == "jxshukill"){
				Destroy ( gameObject );
				Instantiate (DeathEffect,transform.position,transform.rotation);
				Instantiate (BloodEffect,transform.position,Quaternion.identity);
		}

				if(otherObject.tag == "shikuai"){   //碰石块反转180度
						if(curDir == Vector3.left){
								curDir = Vector3.right;
						}else if(curDir == Vector3.right){
							curDir = Vector3.left;
						}else if(curDir == Vector3.up){
							curDir = Vector3.down;
						}else if(curDir == Vector3.down){
							curDir = Vector3.up;
						}
				}
				// Only Normal state can start jiaopei. Because jiaopei sets Stunned at once,
				// further "shu" triggers cannot restart it until the cycle returns to Normal.
				if(otherObject.tag == "shu" && state == State.Normal && shuamt.amount <85 && shuamt.ShuCount == 0){
						StartCoroutine (jiaopei());
				}   //交配
				// Only an open trap (state 0) acts. It is closed now, and this object is removed
				// 0.3 s later.
				if(otherObject.tag == "jiazi"){
						BearTrap jiaziscr=  (BearTrap)otherObject.gameObject.GetComponent("BearTrap");  
						if(jiaziscr.state == 0){
							StartCoroutine (Destory());
						jiaziscr.closeJiazi();
						}
				}
		if(otherObject.tag == "jiazilevel"){
				Jiazilevel jiaziscr=  (Jiazilevel)otherObject.gameObject.GetComponent("Jiazilevel");  
				if(jiaziscr.state == 0){
					StartCoroutine (Destory());
					jiaziscr.closeJiazi();
				}
		   }
		// Paired with the +8 in OnTriggerExit, so Speed returns to its value on leaving. For
		// example, 10 becomes 2 in mud and 10 again after.
		if(otherObject.tag == "jiansu1") {
				Speed += -8; 
			     
		}   //泥地减速
		// Each junction tag first snaps x and y to the tile's centre, keeping z, then picks a
		// direction from currentP. Here each quarter picks one direction; for example, 0.3 gives
		// up.
		if(otherObject.tag == "FRBL"){   //↱↰
								transform.position = new Vector3 (otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y,transform.position.z);
					currentP = Random.Range (minP, maxP);   
					if (currentP<0.25f) {
						curDir = Vector3.left; 
					}else if (currentP<0.5f){
						curDir = Vector3.up; 
					}else if (currentP<0.75f){
						curDir = Vector3.right; 
					}else if (currentP<=1){
						curDir = Vector3.down; 
					}
		
				}  
				

				// Left for draws below 0.75 and down otherwise, a 75/25 split.
				if(otherObject.tag == "LLD"){   //↶↷
						transform.position = new Vector3 (otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y,transform.position.z);
					currentP = Random.Range (minP, maxP);   
					if (currentP<0.75f) {
							curDir = Vector3.left; 
					}else if (currentP<=1){
							curDir = Vector3.down; 
					}				
				}
				// Up 80%, left 10%, right 10%; UULD and UURD use the same split with other turns.
				if(otherObject.tag == "UURL"){   //↥↥ ↶
						transform.position = new Vector3 (otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y,transform.position.z);
					currentP = Random.Range (minP, maxP);   
					if (currentP<0.8f) {
							curDir = Vector3.up; 
					}else if( currentP<0.9f){
							curDir = Vector3.left; 
					}else if (currentP<=1){
							curDir = Vector3.right; 
					}				
				}
				if(otherObject.tag == "UULD"){   //↥↥ ↷
						transform.position = new Vector3 (otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y,transform.position.z);
					currentP = Random.Range (minP, maxP);   
					if (currentP<0.8f) {
							curDir = Vector3.up; 
					}else if( currentP<0.9f){
							curDir = Vector3.down; 
					}else if (currentP<=1){
							curDir = Vector3.left; 
					}				
				}
				if(otherObject.tag == "UURD"){   //↥↥ ↱
						transform.position = new Vector3 (otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y,transform.position.z);
					currentP = Random.Range (minP, maxP);   
					if (currentP<0.8f) {
							curDir = Vector3.up; 
					}else if( currentP<0.9f){
							curDir = Vector3.down; 
					}else if (currentP<=1){
							curDir = Vector3.right; 
					}				
				}
				// Three-way split at 0.33 and 0.66, so 0.5 gives up. The last branch covers
				// slightly more than a third.
				if(otherObject.tag == "FRL"){   // ↳ ↰
						transform.position = new Vector3 (otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y,transform.position.z);
					currentP = Random.Range (minP, maxP);   
					if (currentP<0.33f) {
							curDir = Vector3.left; 
					}else if (currentP<0.66f){
							curDir = Vector3.up; 
					}else if (currentP<=1){
							curDir = Vector3.right; 
					}				
				}
				if(otherObject.tag == "FRB"){   //  ↥↰
						transform.position = new Vector3 (otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y,transform.position.z);
					currentP = Random.Range (minP, maxP);   
					if (currentP<0.33f) {
							curDir = Vector3.up; 
					}else if (currentP<0.66f){
							curDir = Vector3.right; 
					}else if (currentP<=1){
							curDir = Vector3.down; 
					}				
				}
				if(otherObject.tag == "RBL"){   //↳↷
						transform.position = new Vector3 (otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y,transform.position.z);
					currentP = Random.Range (minP, maxP);   
					if (currentP<0.33f) {
							curDir = Vector3.right; 
					}else if (currentP<0.66f){
							curDir = Vector3.down; 
					}else if (currentP<=1){
							curDir = Vector3.left; 
					}				
				}
				if(otherObject.tag == "FBL"){   // ↦↷
						transform.position = new Vector3 (otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y,transform.position.z);
					currentP = Random.Range (minP, maxP);   
					if (currentP<0.33f) {
							curDir = Vector3.up; 
					}else if (currentP<0.66f){
							curDir = Vector3.down; 
					}else if (currentP<=1){
							curDir = Vector3.left; 
					}				
				}
				// Even split; a draw of exactly 0.5 takes the second direction.
				if(otherObject.tag == "FB"){   // ↦↤
						transform.position = new Vector3 (otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y,transform.position.z);
					currentP = Random.Range (minP, maxP);   
					if (currentP<0.5f) {
							curDir = Vector3.up; 
					}else if (currentP<=1){
							curDir = Vector3.down; 
					}				
				}
				if(otherObject.tag == "FR"){  //↦ ↳
						transform.position = new Vector3 (otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y,transform.position.z);
					currentP = Random.Range (minP, maxP);   
					if (currentP<0.5f) {
							curDir = Vector3.up; 
					}else if (currentP<=1){
							curDir = Vector3.right; 
					}				
				}
				if(otherObject.tag == "RB"){   //↳ ↥
						transform.position = new Vector3 (otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y,transform.position.z);
					currentP = Random.Range (minP, maxP);   
					if (currentP<0.5f) {
							curDir = Vector3.right; 
					}else if (currentP<=1){
							curDir = Vector3.down; 
					}				
				}
				if(otherObject.tag == "BL"){  // ↤ ↦
						transform.position = new Vector3 (otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y,transform.position.z);
					currentP = Random.Range (minP, maxP);   
					if (currentP<0.5f) {
							curDir = Vector3.down; 
					}else if (currentP<=1){
							curDir = Vector3.left; 
					}				
				}
				if(otherObject.tag == "FL"){   //   ↰↥
						transform.position = new Vector3 (otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y,transform.position.z);
					currentP = Random.Range (minP, maxP);   
					if (currentP<0.5f) {
							curDir = Vector3.up; 
					}else if (currentP<=1){
							curDir = Vector3.left; 
					}
				}

				// Single-arrow tags always set the same direction, with no random draw.
				if(otherObject.tag == "F"){
						transform.position = new Vector3 (otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y,transform.position.z);
				
						curDir = Vector3.up; 
				
				}
				if(otherObject.tag == "R"){
						transform.position = new Vector3 (otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y,transform.position.z);
				
						curDir = Vector3.right; 
				
				}
				if(otherObject.tag == "B"){
						transform.position = new Vector3 (otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y,transform.position.z);
				
						curDir = Vector3.down; 
				
				}
				if(otherObject.tag == "L"){
						transform.position = new Vector3 (otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y,transform.position.z);
				
						curDir = Vector3.left; 
				
				}	  //单向道路运动轨迹控制
		}
/// <summary>
/// Undoes the -8 applied on entering a "jiansu1" trigger.
/// </summary>
void OnTriggerExit (Collider otherObject){  //离开时速度复原
		if(otherObject.tag == "jiansu1") {
						Speed += 8;
				
				}
}

		/// <summary>
		/// Runs 3 s Stunned with speed lowered by 10, then 12.5 s Active, then 15 s Dazed, and then
		/// returns to Normal. During the Active phase Update spawns at most one copy per fireRate
		/// of 2.5 s.
		/// </summary>
		IEnumerator jiaopei(){ 
				state = State.Stunned;
				Speed += -10;
				yield return new WaitForSeconds (3);
				Speed += 10;
				state = State.Active;
				yield return new WaitForSeconds (12.5f);
				state = State.Dazed; //呆滞中
				yield return new WaitForSeconds (15);
				state = State.Normal; //回复
		}

		/// <summary>
		/// Restores full DQlives 4 seconds after a hit unless the object is destroyed first.
		/// </summary>
		IEnumerator dqlives(){   //DQ的攻击
			yield return new WaitForSeconds (4);
			DQlives = 3;
		}
		/// <summary>
		/// The 0.3 s delay lets the trap close before the object and its effects are removed.
		/// </summary>
		IEnumerator Destory(){
			yield return new WaitForSeconds (0.3f);
			Destroy ( gameObject );
			Instantiate (DeathEffect,transform.position,transform.rotation);//特效
			Instantiate (siwang,transform.position,transform.rotation);
		}
		/// <summary>
		/// Removal after the 20-second hit lifetime spawns only the corpse object, with no
		/// DeathEffect.
		/// </summary>
		IEnumerator BDDestory(){ 
			yield return new WaitForSeconds (20);//生存延续时间
			Destroy ( gameObject );
			Instantiate (siwang,transform.position,transform.rotation);     
		}
		IEnumerator Destorybd(){ 
			yield return new WaitForSeconds (0.1f);
			Destroy ( gameObject );
			Instantiate (DeathEffect,transform.position,transform.rotation);
			Instantiate (siwang,transform.position,transform.rotation);
		}

	/// <summary>
	/// Runs on every removal path, so each instance lowers shuamt.amount exactly once and raises
	/// killamount once.
	/// </summary>
	void OnDestroy(){ //种子死亡数累积
		GameProgress.killamount++;
		shuamt.amount += -1;
		
		
	}
}
