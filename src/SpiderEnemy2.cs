/*
 * Drives one enemy that moves along a single axis direction each frame and changes course when it
 * enters tagged trigger markers. OnTriggerEnter is where collisions change its state: it lowers or
 * raises live, turns it, or pauses it by starting the speed coroutine. Update reads that state to
 * pick an animation, to move, and to handle death once live falls below 1. OnGUI draws a health
 * bar from the same live value. Start and OnDestroy raise and lower static counters on shuamt, so
 * every spawned instance is counted until it is destroyed.
 */
using UnityEngine;
using System.Collections;

public class SpiderEnemy2 : MonoBehaviour {

	/// <summary>
	/// Base speed. It is only ever changed by offsets: +5 per speedskill, -4 while inside a jiansu1
	/// zone, and -9 during each running pause.
	/// </summary>
	private float Speed = 9f;
	/// <summary>
	/// Number of speed() coroutines still running. It is used so that the first pause to end does
	/// not set Walking while a later pause is still running.
	/// </summary>
	private int pauses = 0;

	public Vector3 curDir;

	/// <summary>
	/// minP stays at 0. Random.Range over floats includes both ends, so the last "&lt;=1" branch of
	/// each marker always catches the remainder.
	/// </summary>
	private float minP;
	private float maxP=1;
	public float currentP;

	public GameObject ShellBurstEffect;
	public GameObject siwang;
	public GameObject baodai;
	public GameObject fxskill;
	private GameObject sound;
	public GameObject bflive;
	public GameObject bfspeed;
	public GameObject BigBloodEffect;
	public GameObject HitBloodEffect;
	public Texture live01;
	public Texture live02;
	/// <summary>
	/// Starts at 20, which is the same value OnGUI divides by to draw a full bar. liveskill can
	/// raise it above 20, and the bar then grows wider than its background.
	/// </summary>
	private float live=20;

	public	enum State{
		Walking,Broken	
	}
	public State state;

	public AudioSource attackAudio;

	void Start () {
		sound = GameObject.Find ("sound");
			shuamt.amount++;
		shuamt.bossamt++;
	}

	void Update () {


				// The Broken animations loop only while state stays Broken; the speed coroutine
				// sets Walking again one second after the last hit.
				if (state==State.Broken &&curDir ==Vector3.right) {
			GetComponent <aniSprite>().PlayAnimation  (7,8,0,5,6,8,1);
		}
		if (state==State.Broken &&curDir ==Vector3.down) {
			GetComponent <aniSprite>().PlayAnimation  (7,8,0,7,6,8,1);
		}
		if (state==State.Broken &&curDir ==Vector3.left) {
			GetComponent <aniSprite>().PlayAnimation  (7,8,0,4,6,8,1);
		}
		if (state==State.Broken &&curDir ==Vector3.up) {
			GetComponent <aniSprite>().PlayAnimation  (7,8,0,6,6,8,1);
		}

				// A direction that matches none of these, such as forward after a "lives" trigger,
				// plays no animation this frame.
				if (state==State.Walking) {

						if (curDir ==Vector3.up) {
							GetComponent <aniSprite>().PlayAnimation  (7,8,0,2,6,7,0);
						}
						if (curDir ==Vector3.right) {
							GetComponent <aniSprite>().PlayAnimation  (7,8,0,1,7,7,0);
						}
						if (curDir ==Vector3.left) {
							GetComponent <aniSprite>().PlayAnimation  (7,8,0,0,7,7,0);
						}
						if (curDir ==Vector3.down) {
							GetComponent <aniSprite>().PlayAnimation  (7,8,0,3,6,7,0);
						}
				}


		// Copied every frame, so changes to the static volume reach sounds that are already
		// playing.
		attackAudio.volume = audio00.EffectVolume;


		// Destroy takes effect at the end of the frame, so the spawns below still run. Update is
		// not called again, so the effects spawn once.
		if (live<1) {
						sound.GetComponent<audio00>().ZzDeathSound.Play ();
						Destroy (gameObject);
			Instantiate (baodai, transform.position, Quaternion.identity);
			Instantiate (ShellBurstEffect,transform.position,transform.rotation);
			Instantiate (siwang,transform.position,transform.rotation);
						}



		// Speed can drop below zero, for example 9 - 4 in a slow zone - 9 during a pause = -4.
		// Clamping to 0 keeps the enemy standing still instead of moving backwards.
		float Distance = Speed * Time.deltaTime;
		if(Distance<0) Distance=0;
		transform.Translate(curDir * Distance);







	
	}




		/// <summary>
		/// Each tag has its own if, and an object has one tag, so one contact runs only the block
		/// for that tag.
		/// </summary>
		void OnTriggerEnter(Collider otherObject){
				if (otherObject.tag=="lives") {
			
						// Forward has a z component, so after this the enemy moves along z and no
						// longer matches any animation direction.
						GameHud.lives=0;
						curDir=Vector3.forward;
				}
		if (otherObject.tag=="ciwei") {

			// Damage is dealt only when the Crawler's move field is exactly 1.
			Crawler c=(Crawler)otherObject.gameObject.GetComponent("Crawler");
			if(c.move==1f){
			live+=-3;
			Instantiate (HitBloodEffect, transform.position, Quaternion.identity);
			}
		}
		// Kills instantly. The death itself happens in the next Update check of live<1.
		if (otherObject.tag=="jxshukill"||otherObject.tag=="szskill") {
			live=0;
			Instantiate (BigBloodEffect, transform.position, Quaternion.identity);
		}
	
		if (otherObject.tag=="DQprojectile") {
			live+=-0.3f;
			Instantiate (HitBloodEffect, transform.position, Quaternion.identity);
		}

		// From 20, six hits leave 2 and the seventh leaves -1, which is below 1 and causes death.
		if (otherObject.tag=="projectile") {
			live+=-3f;
			Instantiate (HitBloodEffect, transform.position, Quaternion.identity);
		}

		if (otherObject.tag=="proEEL") {
			live+=-1.2f;
			Instantiate (HitBloodEffect, transform.position, Quaternion.identity);
		}

		if (otherObject.tag=="projectileEE") {
			live+=-0.8f;
			Instantiate (HitBloodEffect, transform.position, Quaternion.identity);
		}

	
	
				if (otherObject.tag=="speedskill") {
			Speed+=5;
			Instantiate(bfspeed,transform.position,Quaternion.identity );
		}


				if (otherObject.tag=="liveskill") {
			live+=8;
			Instantiate(bflive,transform.position,Quaternion.identity );
		}
	
		// A trap whose state is sleep is ignored, so only an active trap pauses the enemy, and the
		// trap is then sent sleepJZBS.
		if (otherObject.tag=="jiazi")    {
			BearTrap bd=(BearTrap)otherObject.gameObject.GetComponent("BearTrap");
			if(bd.state!=BearTrap.State.sleep){

			state=State.Broken;
			attackAudio.Play();
			StartCoroutine(speed());
			bd.sleepJZBS();
					}
			}

		if (otherObject.tag=="jiazilevel")    {
			Jiazilevel bd=(Jiazilevel)otherObject.gameObject.GetComponent("Jiazilevel");
			if(bd.state!=Jiazilevel.State.sleep){
				
				state=State.Broken;
				attackAudio.Play();
				StartCoroutine(speed());
				bd.sleepJZBS();
			}
		}

		if (otherObject.tag=="eee")    {
			DirectionalTurret bd=(DirectionalTurret)otherObject.gameObject.GetComponent("DirectionalTurret");
			if(bd.state!=DirectionalTurret.State.sleep){
				
				state=State.Broken;
				attackAudio.Play();
				StartCoroutine(speed());
				bd.sleepEBoss();
			}
		}

		if (otherObject.tag=="eeelevel")    {
			eeelevel bd=(eeelevel)otherObject.gameObject.GetComponent("eeelevel");
			if(bd.state!=eeelevel.State.sleep){
				
				state=State.Broken;
				attackAudio.Play();
				StartCoroutine(speed());
				bd.sleepEBoss();
			}
		}


				// Paired with OnTriggerExit, which adds the 4 back, so speed returns to normal
				// when the enemy leaves the zone.
				if (otherObject.tag=="jiansu1") {
			Speed+=-4;
				
				}
	
	
		// Reverses the current direction: left becomes -left, which is right, and up becomes down.
		if (otherObject.tag=="shikuai") {
				if (curDir==Vector3.left) {curDir=  -Vector3.left;}
				else if (curDir==Vector3.right) {curDir=  Vector3.left;}
				else if (curDir==Vector3.up) {curDir=  Vector3.down;}
				else if (curDir==Vector3.down) {curDir=  Vector3.up;}

						}
		// Unlike the trap tags, this pauses the enemy without checking any state, then sets the
		// barricade to close.
		if (otherObject.tag=="bd") {
			
			state=State.Broken;
			attackAudio.Play();
			StartCoroutine(speed());

			
						Barricade bd=(Barricade)otherObject.gameObject.GetComponent("Barricade");
						bd.state=Barricade.State.close;
						bd.Destroyzs();
						
				}

		// Turning markers first snap x and y to the marker's centre and keep z, so the enemy stays
		// on the grid, then pick a weighted direction. Here a draw of 0.3 gives right: 25% left,
		// 25% right, 50% up.
		if (otherObject.tag=="FRBL") {
			transform.position=new Vector3 (otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
						currentP=Random.Range (minP,maxP);
						if(currentP<0.25f){curDir=Vector3.left;}
						else if(currentP<0.5f){curDir=Vector3.right;}
						else if(currentP<=1){curDir=Vector3.up;}
		}
				// 75% left, 25% down.
				if (otherObject.tag=="LLD") {
						transform.position=new Vector3 (otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
		currentP=Random.Range (minP,maxP);
		if(currentP<0.75f){curDir=Vector3.left;}
		else if(currentP<=1){curDir=Vector3.down;}
				}
		// 90% up, 5% left, 5% right.
		if (otherObject.tag=="UURL") {
			transform.position=new Vector3 (otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP=Random.Range (minP,maxP);
			if(currentP<0.9f){curDir=Vector3.up;}
			else if(currentP<0.95f){curDir=Vector3.left;}
			else if(currentP<=1){curDir=Vector3.right;}
		}
		if (otherObject.tag=="UURD") {
			transform.position=new Vector3 (otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP=Random.Range (minP,maxP);
			if(currentP<0.9f){curDir=Vector3.up;}
			else if(currentP<=1){curDir=Vector3.right;}
		}
		if (otherObject.tag=="UULD") {
			transform.position=new Vector3 (otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP=Random.Range (minP,maxP);
			if(currentP<0.8f){curDir=Vector3.up;}
			else if(currentP<0.9f){curDir=Vector3.down;}
			else if(currentP<=1){curDir=Vector3.left	;}
		}

				// Roughly equal thirds: left, up, right.
				if (otherObject.tag=="FRL") {
						transform.position=new Vector3 (otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
		currentP=Random.Range (minP,maxP);
		if(currentP<0.33f){curDir=Vector3.left;}
		else if(currentP<0.66f){curDir=Vector3.up;}
		else if(currentP<=1){curDir=Vector3.right;}
				}
				if (otherObject.tag=="FRB") {
						transform.position=new Vector3 (otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
		currentP=Random.Range (minP,maxP);
		if(currentP<0.5f){curDir=Vector3.right;}
		else if(currentP<0.75f){curDir=Vector3.down;}
		else if(currentP<=1){curDir=Vector3.up;}
				}
				// 33% right, 27% down, 40% left.
				if (otherObject.tag=="RBL") {
						transform.position=new Vector3 (otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
		currentP=Random.Range (minP,maxP);
		if(currentP<0.33f){curDir=Vector3.right;}
		else if(currentP<0.6f){curDir=Vector3.down;}
		else if(currentP<=1){curDir=Vector3.left;}
				}
				if (otherObject.tag=="FBL") {
						transform.position=new Vector3 (otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
		currentP=Random.Range (minP,maxP);
		if(currentP<0.25f){curDir=Vector3.up;}
		else if(currentP<0.5f){curDir=Vector3.down;}
		else if(currentP<=1){curDir=Vector3.left;}
				}
		
	
		// A number is drawn into currentP, but the direction is always up. RB and BL below work
		// the same way.
		if (otherObject.tag=="FB") {
				transform.position=new Vector3 (otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
				currentP=Random.Range (minP,maxP);

						curDir=Vector3.up;
				}
		if (otherObject.tag=="FR") {
				transform.position=new Vector3 (otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
						currentP=Random.Range (minP,maxP);
		
		if(currentP<0.8f){curDir=Vector3.up;}
		else if(currentP<=1){curDir=Vector3.right;}
				}
		if (otherObject.tag=="RB") {
			transform.position=new Vector3 (otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
						currentP=Random.Range (minP,maxP);
			curDir=Vector3.right;	
						}
		if (otherObject.tag=="BL") {
			transform.position=new Vector3 (otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
						currentP=Random.Range (minP,maxP);
			curDir=Vector3.left;	
						}




		if (otherObject.tag=="FL") {
				transform.position=new Vector3 (otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
		currentP=Random.Range (minP,maxP);
		if(currentP<0.8f){curDir=Vector3.up;}
		else if(currentP<=1){curDir=Vector3.left;}
				}
		// Single-letter markers turn the enemy to a fixed direction without drawing a number.
		if (otherObject.tag=="F") {
				transform.position=new Vector3 (otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
						curDir=Vector3.up;
				}
		if (otherObject.tag=="R") {
			transform.position=new Vector3 (otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			curDir=Vector3.right;
						}

		if (otherObject.tag=="B") {
			transform.position=new Vector3 (otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
						curDir=Vector3.down;
				}
		if (otherObject.tag=="L") {
			transform.position=new Vector3 (otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			curDir=Vector3.left;
						}


	

		}

	/// <summary>
	/// Undoes the -4 from entering jiansu1. An exit with no matching enter would leave Speed 4
	/// higher.
	/// </summary>
	void OnTriggerExit(Collider otherObject){
		if (otherObject.tag=="jiansu1") {
			Speed+=4;
			

		}




	}

	void OnGUI()
	{
		// WorldToScreenPoint measures y from the bottom of the screen while GUI measures it from
		// the top, so y is flipped on the next line.
		Vector3 pos = Camera.main.WorldToScreenPoint (gameObject.transform.position);
		Vector3 pos2 = new Vector3(pos.x,Screen.height - pos.y,0);
		// The background bar is 60 by 5 pixels, drawn 25 pixels left of and 40 pixels above the
		// enemy's screen point.
		GUI.DrawTexture (new Rect (pos2.x-25, pos2.y-40, 60, 5), live01);
		// The fill scales with live: live 10 gives 60*10/20 = 30 pixels.
		GUI.DrawTexture (new Rect (pos2.x-25, pos2.y-40, 60*live/20f, 5), live02);

	}
	/// <summary>
	/// Speed is changed by offsets rather than set, so speed buffs and slow zones active during the
	/// pause survive it. Overlapping pauses stack, and only the last to finish sets Walking again.
	/// </summary>
	IEnumerator speed(){
		pauses++;
		Speed+=-9f;
		// Example: two traps hit 0.5 s apart bring Speed to 9 - 18 = -9, which Update clamps to 0.
		// The first pause ends with Speed 0 and pauses 1, so the state stays Broken. The second
		// ends with Speed 9 and pauses 0, which sets Walking.
		yield return new WaitForSeconds (1);
		Speed+=9f;
		pauses--;
		if (pauses==0) state=State.Walking;
	}

	/// <summary>
	/// Runs on any destruction, such as a scene unload, not only on death in Update. It balances
	/// the increments made in Start.
	/// </summary>
	void OnDestroy(){
		GameProgress.killamount++;
		shuamt.bossamt--;
		shuamt.amount--;

	}
}
