/*
 * Drives one grid-walking creature: each frame Update picks a sprite animation from the heading,
 * applies the burn and hit death checks, and moves the object along curDir at Speed plus a global
 * slowdown offset. OnTriggerEnter does the rest by tag: direction tiles snap the creature onto the
 * tile and pick a new heading, hazards and projectiles destroy it and leave prefabs behind, and
 * contact with burning neighbours passes burnStage along. Coroutines hold the timed parts: a
 * mating pause, resetting DQlives, and delayed destruction. The static shuamt.amount goes up in
 * Start and down in OnDestroy, so it tracks how many of these objects exist.
 */
using UnityEngine;
using System.Collections;

public class GridMover : MonoBehaviour
{

	public float Speed = 10f;
	/// <summary>
	/// Upper bound for the random draws at direction tiles. With minP at 0, each draw falls in 0 to
	/// 1.
	/// </summary>
	private float maxP = 1.0f;
	/// <summary>
	/// Offset added to Speed each frame: -10 while stop1.st is 1, and 0 while it is 0.
	/// </summary>
	private float a;
	public float currentSpeed;
	/// <summary>
	/// Never assigned, so it stays 0 and is the lower bound of every random draw.
	/// </summary>
	private float minP;
	/// <summary>
	/// Holds the last random draw made at a direction tile.
	/// </summary>
	public float currentP;
	public Vector3 curDir;
	/// <summary>
	/// Hits left before Update destroys the object. A coroutine puts it back to 3 four seconds
	/// after each hit.
	/// </summary>
	public float DQlives = 3f;
	/// <summary>
	/// 0 means not burning. 1 comes from an open barricade, and 2 to 4 are passed on by contact
	/// with others. Above 4, Update destroys the object.
	/// </summary>
	public float burnStage = 0;
	public GameObject bloodPrefab;
	public GameObject siwang;
	public GameObject siwang1;
	public GameObject siwangR;
	public GameObject siwangU;
	public GameObject siwangD;
	public GameObject bloodEffectPrefab;
	public Transform spawnTransform;
	public State state;
	public AudioSource qinqin;
	private GameObject sound;
	public enum State
	{
		walk = 0 , 
		Mating = 1 , 
		Jumping = 2 , 
		win = 3 , 
		walk2 = 4
	}
	
	
	
	// Use this for initialization
	void Start ()
	{
		// Looked up by name once and kept, because OnTriggerEnter plays clips through its audio00
		// component.
		sound = GameObject.Find ("sound");
		// Paired with the decrement in OnDestroy.
		shuamt.amount ++;
	}
	// Update is called once per frame
	void Update ()
	{
		// Copied every frame, so changes to the shared effect volume reach this source right away.
		qinqin.volume = audio00.EffectVolume;
		
		// Only the fourth PlayAnimation argument changes with heading: 0 up, 1 down, 2 right, 3
		// left. A Vector3.forward heading matches no branch, so no walk animation is played then.
		if (state == State.walk) {
			if (curDir == Vector3.up) {
				GetComponent<aniSprite> ().PlayAnimation (10, 5, 0, 0, 10, 10, 0);
			}
			if (curDir == Vector3.right) {
				GetComponent<aniSprite> ().PlayAnimation (10, 5, 0, 2, 10, 10, 0);
			}
			if (curDir == Vector3.left) {
				GetComponent<aniSprite> ().PlayAnimation (10, 5, 0, 3, 10, 10, 0);
			}
			if (curDir == Vector3.down) {
				GetComponent<aniSprite> ().PlayAnimation (10, 5, 0, 1, 10, 10, 0);
			}
		}
		
		
		
		
		if (state == State.Mating) {
			GetComponent<aniSprite> ().PlayAnimation (10, 5, 0, 4, 7, 10, 0);
		}
		
		// This runs every frame while burning. Destruction by BDDestory follows 20 seconds after
		// burnStage first becomes nonzero, and the darker tint marks the burning state.
		if (burnStage != 0) {
			StartCoroutine (BDDestory ());
			gameObject.renderer.material.color = new Color (0.3f, 0.3f, 0.4f, 1);
		}
		// Destroy waits until the end of the frame, so the Instantiate calls after it can still
		// read this transform.
		if (DQlives < 1) {
			Destroy (gameObject);
			Instantiate (bloodPrefab, transform.position, transform.rotation);
			Instantiate (siwang, transform.position, transform.rotation);
		}
		if (burnStage >4 ) {
			Destroy (gameObject);
			Instantiate (bloodPrefab, transform.position, transform.rotation);
			Instantiate (siwang1, transform.position, transform.rotation);
		}
		// For example, with Speed 10 and stop1.st at 1, the speed is 10 + (-10) = 0. While mating,
		// Speed is 0, so the total is -10, which is clamped to 0.
		currentSpeed = Speed + a;
		if (currentSpeed < 0) {
			currentSpeed = 0;
		}
		float distanceToTravel = currentSpeed * Time.deltaTime;
		transform.Translate (curDir * distanceToTravel);
		// a is set after the move, so a change in stop1.st takes effect on the next frame.
		if (stop1.st == 1) {
			a = -10f;
		}
		if (stop1.st == 0) {
			a = 0;
		}			
	}
	
	
	void OnTriggerEnter (Collider otherObject)
	{
		if (otherObject.tag == "lives") {
			sound.GetComponent<audio00> ().laoshu.Play ();
			sound.GetComponent<audio00> ().CrowSound.Play ();
			// Turns the heading onto the z axis, which moves the object away from the grid plane
			// that the direction tiles work on.
			curDir = Vector3.forward;
			GameHud.lives += -1;
		}
		if (otherObject.tag == "jiansu1") {
			// Undone by the +8 in OnTriggerExit, so crossing the zone leaves Speed as it was.
			Speed += -8f;
		}
		
		
		
		
		
		if (otherObject.tag == "ciwei") {
			Crawler ladder = (Crawler)otherObject.gameObject.GetComponent ("Crawler");
			if (ladder.move ==1) {
				Destroy (gameObject);
				Instantiate (bloodPrefab, transform.position, transform.rotation);
				Instantiate (siwang, transform.position, transform.rotation);
			}
		}
		
		
		
		
		if (otherObject.tag == "DQprojectile") {
			DQlives += -1f;
			StartCoroutine (dqlives ());
		}
		// Only a creature that is not already burning can set off an open barricade, which is then
		// removed.
		if (otherObject.tag == "bd" && burnStage == 0) {
			Barricade xx = (Barricade)otherObject.gameObject.GetComponent ("Barricade");
			if (xx.state == Barricade.State.open) {
				xx.Destroy ();
				burnStage = 1;
			}
		}
		if (otherObject.tag == "jxshukill") {
			Destroy (gameObject);
			Instantiate (bloodPrefab, transform.position, transform.rotation);
			Instantiate (bloodEffectPrefab, transform.position, Quaternion.identity);
			
		}
		// The leftover prefab depends on the heading. Left reuses siwangR with spawnTransform's
		// rotation, and a forward heading spawns none.
		if (otherObject.tag == "projectile" || otherObject.tag == "proEEL" ||  otherObject.tag == "projectileEE" || otherObject.tag =="szskill") {
			
			
			Destroy (gameObject);
			Instantiate (bloodPrefab, transform.position, transform.rotation);
			if (curDir == Vector3.up) {
				Instantiate (siwangU, transform.position, transform.rotation);
			}
			if (curDir == Vector3.right) {
				Instantiate (siwangR, transform.position, transform.rotation);
			}
			if (curDir == Vector3.left) {
				Instantiate (siwangR, transform.position, spawnTransform.transform.rotation);
			}
			if (curDir == Vector3.down) {
				Instantiate (siwangD, transform.position, transform.rotation);
			}
		}	
		if (otherObject.tag == "jiazi") {
			BearTrap jia = (BearTrap)otherObject.gameObject.GetComponent ("BearTrap");
			// The trap closes at once, but the creature is destroyed 0.3 seconds later by Destory.
			if (jia.state == BearTrap.State.open) {
				StartCoroutine (Destory ());
				jia.closeJiazi ();
			}
		}	
		if (otherObject.tag == "jiazilevel") {
			Jiazilevel jia = (Jiazilevel)otherObject.gameObject.GetComponent ("Jiazilevel");
			if (jia.state == Jiazilevel.State.open) {
				StartCoroutine (Destory ());
				jia.closeJiazi ();
			}
		}	
		// Reverses the heading. -Vector3.left is Vector3.right. A forward heading is left as it
		// is.
		if (otherObject.tag == "shikuai") {
			if (curDir == Vector3.left) {
				curDir = -Vector3.left;
			} else if (curDir == Vector3.right) {
				curDir = Vector3.left;
			} else if (curDir == Vector3.up) {
				curDir = Vector3.down;
			} else if (curDir == Vector3.down) {
				curDir = Vector3.up;
			}
		}		



		// Mating begins only while fewer than 85 rodents are counted and shuamt.ShuCount is 0, which
		// caps how large the population can grow.
		if (otherObject.tag =="mushu" && shuamt.amount <85   && shuamt.ShuCount ==0) {
			// The same tag is handled again further down for hitStage, so one contact can both
			// start mating and pass on burning.
			mushu mushu =(mushu) otherObject.gameObject.GetComponent("mushu");
			if(mushu.state ==mushu.State.Normal){
				qinqin.Play ();
				state =State.Mating;
		  	 	StartCoroutine (jiaopei());
			}
		}
		
		
		
		
		
		
		// Only the handler of the creature that is not burning acts. Example: a stage-1 rat
		// touches a clean one, and both end up at stage 2. From a stage-4 partner, the clean one
		// is removed after 0.1 seconds, and the partner goes to 5, which Update destroys.
		if (otherObject.tag == "shu") {
			
			GridMover otherRat =(GridMover) otherObject.gameObject.GetComponent ("GridMover");
			if (otherRat.burnStage==1&& burnStage ==0) {
				otherRat.burnStage +=1;
				burnStage=2;
			}
			else if(otherRat.burnStage ==2&& burnStage ==0){
				burnStage=3;
				otherRat.burnStage +=1;
			}
			else if(otherRat.burnStage ==3&& burnStage ==0){
				burnStage=4;
				otherRat.burnStage +=1;
			}
			else if(otherRat.burnStage ==4&& burnStage ==0){
				StartCoroutine (Destorybd ());
				otherRat.burnStage +=1;
			}
		}
		// Same ladder as above, but it reads and raises the other object's hitStage instead of its
		// burnStage.
		if (otherObject.tag == "mushu") {
			
			mushu mushu =(mushu) otherObject.gameObject.GetComponent ("mushu");
			if (mushu.hitStage==1&& burnStage ==0) {
				mushu.hitStage +=1;
				burnStage=2;
			}
			else if(mushu.hitStage ==2&& burnStage ==0){
				mushu.hitStage +=1;
				burnStage=3;
			}
			else if(mushu.hitStage ==3&& burnStage ==0){
				mushu.hitStage +=1;
				burnStage=4;
			}
			else if(mushu.hitStage ==4&& burnStage ==0){
				mushu.hitStage +=1;
				StartCoroutine (Destorybd ());
			}
		}
		// Same ladder again, using RatController.damageStage.
		if (otherObject.tag == "xiaoshu") {
			
			RatController xiaoshu =(RatController) otherObject.gameObject.GetComponent ("RatController");
			if (xiaoshu.damageStage==1&& burnStage ==0) {
				xiaoshu.damageStage +=1;
				burnStage=2;
			}
			else if(xiaoshu.damageStage ==2&& burnStage ==0){
				xiaoshu.damageStage +=1;
				burnStage=3;
			}
			else if(xiaoshu.damageStage ==3&& burnStage ==0){
				xiaoshu.damageStage +=1;
				burnStage=4;
			}
			else if(xiaoshu.damageStage ==4&& burnStage ==0){
				xiaoshu.damageStage +=1;
				StartCoroutine (Destorybd ());
			}
		}
		
		
		
		// Every direction tile first snaps x and y to the tile's centre and keeps z, so the
		// creature stays on the grid. Here each of four headings has a 0.25 share. Unity's float
		// Random.Range can return maxP itself, and the final <= 1 covers that case.
		if (otherObject.tag == "FRBL") {
			this.transform.position = new Vector3 (otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, this.transform.position.z);
			currentP = Random.Range (minP, maxP);
			if (currentP < 0.25f) {
				curDir = Vector3.left;
			} else if (currentP < 0.5f) {
				curDir = Vector3.up;
			} else if (currentP < 0.75f) {
				curDir = Vector3.right;
			} else if (currentP <= 1) {
				curDir = Vector3.down;
			}
		}

		if (otherObject.tag == "UURL") {
			this.transform.position = new Vector3 (otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, this.transform.position.z);
			currentP = Random.Range (minP, maxP);
			// Up gets 80%, left 10% (0.8 to 0.9) and right the remaining 10%. The tiles below use
			// the same split with other side headings.
			if (currentP <0.8f) {
				curDir = Vector3.up;
			
			} else if (currentP < 0.9f) {
				curDir = Vector3.left;
			} else if (currentP <= 1) {
				curDir = Vector3.right;
			}
		}
		if (otherObject.tag == "LLD") {
			this.transform.position = new Vector3 (otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, this.transform.position.z);
			currentP = Random.Range (minP, maxP);
			// Left gets 75% and down 25%.
			if (currentP <0.75f) {
				curDir = Vector3.left;
			
		
			} else if (currentP <= 1) {
				curDir = Vector3.down;
			}
		}
		
		
		
		
		if (otherObject.tag == "UURD") {
			this.transform.position = new Vector3 (otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, this.transform.position.z);
			currentP = Random.Range (minP, maxP);
			if (currentP <0.8f) {
				curDir = Vector3.up;
			
			} else if (currentP < 0.9f) {
				curDir = Vector3.down;
			} else if (currentP <= 1) {
				curDir = Vector3.right;
			}
		}
		if (otherObject.tag == "UUDL") {
			this.transform.position = new Vector3 (otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, this.transform.position.z);
			currentP = Random.Range (minP, maxP);
			if (currentP <0.8f) {
				curDir = Vector3.up;
			
			} else if (currentP < 0.9f) {
				curDir = Vector3.down;
			} else if (currentP <= 1) {
				curDir = Vector3.left;
			}
		}
		if (otherObject.tag == "UULD") {
			this.transform.position = new Vector3 (otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, this.transform.position.z);
			currentP = Random.Range (minP, maxP);
			if (currentP <0.8f) {
				curDir = Vector3.up;
			
			} else if (currentP < 0.9f) {
				curDir = Vector3.down;
			} else if (currentP <= 1) {
				curDir = Vector3.left;
			}
		}
		// Three-way tiles split at 0.33 and 0.66, which gives the last heading a slightly larger
		// share, about 0.34.
		if (otherObject.tag == "FRL") {
			this.transform.position = new Vector3 (otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, this.transform.position.z);
			currentP = Random.Range (minP, maxP);
			if (currentP <0.33f) {
				curDir = Vector3.left;
			} else if (currentP < 0.66f) {
				curDir = Vector3.up;
			} else if (currentP <= 1) {
				curDir = Vector3.right;
			}
		}
		if (otherObject.tag == "FRB") {
			this.transform.position = new Vector3 (otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, this.transform.position.z);
			currentP = Random.Range (minP, maxP);
			if (currentP <0.33f) {
				curDir = Vector3.up;
			} else if (currentP < 0.66f) {
				curDir = Vector3.right;
			} else if (currentP <= 1) {
				curDir = Vector3.down;
			}
		}
		if (otherObject.tag == "RBL") {
			this.transform.position = new Vector3 (otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, this.transform.position.z);
			currentP = Random.Range (minP, maxP);
			if (currentP <0.33f) {
				curDir = Vector3.right;
			} else if (currentP < 0.66f) {
				curDir = Vector3.down;
			} else if (currentP <= 1) {
				curDir = Vector3.left;
			}
		}
		if (otherObject.tag == "FBL") {
			this.transform.position = new Vector3 (otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, this.transform.position.z);
			currentP = Random.Range (minP, maxP);
			if (currentP <0.33f) {
				curDir = Vector3.up;
			} else if (currentP < 0.66f) {
				curDir = Vector3.down;
			} else if (currentP <= 1) {
				curDir = Vector3.left;
			}
		}
		// Two-way tiles split evenly at 0.5.
		if (otherObject.tag == "FB") {
			this.transform.position = new Vector3 (otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, this.transform.position.z);
			currentP = Random.Range (minP, maxP);
			if (currentP <0.5f) {
				curDir = Vector3.up;
			} 
			else if (currentP <= 1) {
				curDir = Vector3.down;
			}
		}
		if (otherObject.tag == "FR") {
			this.transform.position = new Vector3 (otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, this.transform.position.z);
			currentP = Random.Range (minP, maxP);
			if (currentP <0.5f) {
				curDir = Vector3.up;
			} 
			else if (currentP <= 1) {
				curDir = Vector3.right;
			}
		}
		if (otherObject.tag == "RB") {
			this.transform.position = new Vector3 (otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, this.transform.position.z);
			currentP = Random.Range (minP, maxP);
			if (currentP <0.5f) {
				curDir = Vector3.right;
			} else if (currentP <= 1) {
				curDir = Vector3.down;
			}
		}
		if (otherObject.tag == "BL") {
			this.transform.position = new Vector3 (otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, this.transform.position.z);
			currentP = Random.Range (minP, maxP);
			if (currentP <0.5f) {
				curDir = Vector3.down;
			} else if (currentP <= 1) {
				curDir = Vector3.left;
			}
		}
		if (otherObject.tag == "FL") {
			this.transform.position = new Vector3 (otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, this.transform.position.z);
			currentP = Random.Range (minP, maxP);
			if (currentP <0.5f) {
				curDir = Vector3.up;
			} else if (currentP <= 1) {
				curDir = Vector3.left;
			}
		}
		// Single-letter tags snap onto the tile and set one heading, with no random draw.
		if (otherObject.tag == "F") {
			this.transform.position = new Vector3 (otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, this.transform.position.z);
			curDir = Vector3.up;
		}
		if (otherObject.tag == "R") {
			this.transform.position = new Vector3 (otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, this.transform.position.z);
			curDir = Vector3.right;
		}
		if (otherObject.tag == "B") {
			this.transform.position = new Vector3 (otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, this.transform.position.z);
			curDir = Vector3.down;
		}
		if (otherObject.tag == "L") {
			this.transform.position = new Vector3 (otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, this.transform.position.z);
			curDir = Vector3.left;
		}
		
	}
	/// <summary>
	/// Only the slow zone is undone on exit. Other tags act only on entry.
	/// </summary>
	void OnTriggerExit (Collider otherObject)
	{
		if (otherObject.tag == "jiansu1") {
			Speed += 8f;
		}
	}
	/// <summary>
	/// Lowers Speed by 10 for 3 seconds and then adds it back, so a second overlapping call leaves
	/// the two changes still balanced. Setting state back to walk lets Update resume the walk
	/// animations.
	/// </summary>
	IEnumerator jiaopei ()
	{
		Speed += -10f;
		yield return new WaitForSeconds (3);
		qinqin.Stop ();
		Speed += 10f;
		state = State.walk;
	}
	/// <summary>
	/// Has no floor of its own. A negative Speed is clamped to 0 in Update, and each call needs a
	/// matching SpeedUp to restore the speed.
	/// </summary>
	public void SpeedDown ()
	{
		Speed += -10f;
		
	}
	public void SpeedUp ()
	{
		Speed += 10f;
		
	}
	
	/// <summary>
	/// Each hit starts its own timer. Hits at 0, 1 and 2 seconds bring DQlives to 0 before any
	/// reset. Hits at 0 and 1 second followed by one at 5 seconds give 3 after the reset at 4, then
	/// 2.
	/// </summary>
	IEnumerator dqlives ()
	{
		yield return new WaitForSeconds (4);
		DQlives = 3f;
		
		
	}
	IEnumerator Destory ()
	{
		yield return new WaitForSeconds (0.3f);
		Destroy (gameObject);
		Instantiate (bloodPrefab, transform.position, transform.rotation);
		Instantiate (siwang, transform.position, transform.rotation);
		
	}
	/// <summary>
	/// Leaves only siwang, with no bloodPrefab.
	/// </summary>
	IEnumerator BDDestory ()
	{
		yield return new WaitForSeconds (20);
		Destroy (gameObject);
		Instantiate (siwang, transform.position, transform.rotation);
		
	}
	/// <summary>
	/// Short delay, then the same remains as the burnStage &gt; 4 path in Update.
	/// </summary>
	IEnumerator Destorybd ()
	{
		yield return new WaitForSeconds (0.1f);
		Destroy (gameObject);
		Instantiate (bloodPrefab, transform.position, transform.rotation);
		Instantiate (siwang1, transform.position, transform.rotation);
		
	}void OnDestroy(){
	// This runs whenever the object is destroyed, through any of the paths above, so each creature
	// counts as one kill and one fewer in shuamt.amount.
	GameProgress.killamount ++;
		shuamt.amount +=-1;
	}
	
}
