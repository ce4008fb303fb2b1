/*
 * A grid-walking enemy moves each frame along one of four directions and picks sprite animation
 * arguments from its state and direction. Trigger tags damage, heal, speed up, slow down, reverse
 * or steer it, and junction tags choose a new direction by a weighted random draw. Slowdowns run
 * as coroutines that share the Speed and pauses fields, and state returns to Walking only when the
 * last one ends. Falling below 10 health starts a one-time regeneration, and falling below 1
 * destroys it and spawns drops. Start and OnDestroy keep static population and kill counters in
 * step with its lifetime.
 */
using UnityEngine;
using System.Collections;

public class Bchanchu : MonoBehaviour {
	/// <summary>
	/// Update uses State to choose which PlayAnimation arguments to pass for the current direction,
	/// and the slowdown coroutines set it back to Walking.
	/// </summary>
	public enum State
	{
		Walking,
		Damaged
	}
	/// <summary>
	/// Units per second along curDir. The coroutines change it by -6/+6, speedskill adds 5 with no
	/// matching subtraction, and jiansu1 takes 4 on enter and gives 4 back on exit.
	/// </summary>
	private float Speed = 6f;
	/// <summary>
	/// Number of lives/speed coroutines still running. State goes back to Walking only at zero, so
	/// a slowdown that ends early does not cut short a later one's Damaged state.
	/// </summary>
	private int pauses = 0;
	
	/// <summary>
	/// One-shot flag: once the regeneration has started it stays 1, so the below-10 branch fires at
	/// most once per instance.
	/// </summary>
	private float skill = 0f;
	/// <summary>
	/// Bounds for the junction draws. Random.Range with floats includes both ends, so the closing
	/// "&lt;= 1f" branches also catch a draw of exactly 1.
	/// </summary>
	private float minP = 0f;
	private float maxP = 1f;
	public float currentP;
	public Vector3 curDir;
	/// <summary>
	/// Starts at 20, the same divisor OnGUI uses, so the bar is full at 20. Heals can raise it past
	/// 20, and the bar then draws wider than its background.
	/// </summary>
	private float live = 20f;
	public GameObject deathDrop;
	public GameObject siwang;
	public GameObject bloodEffect;
	public GameObject hitEffect;
	public GameObject bflive;
	public GameObject bfspeed;
	public Texture live01;
	public Texture live02;
	public Transform effectAnchor;
	public State state;
	public AudioSource attackSound;
	private GameObject sound;
	// Use this for initialization
	void Start () {
		// Looked up by name once. The death branch in Update reads its audio00 component.
		sound = GameObject.Find("sound");
		// OnDestroy subtracts these same two counters, so they track how many of these are alive.
		shuamt.amount++;
		shuamt.bossamt++;
	}
	
	// Update is called once per frame
	void Update () {
		// The volume is copied from the static setting every frame, so a change to the setting
		// applies at once.
		attackSound.volume = (float)audio00.EffectVolume;
		// Each Damaged branch needs curDir to equal a cardinal vector exactly. After the "lives"
		// trigger sets it to forward, no animation branch here or below matches.
		if(state == State.Damaged&&curDir == Vector3.right)
		{
			GetComponent<aniSprite>().PlayAnimation(8,8,0,7,7,8,1);
		}
		if(state == State.Damaged&&curDir == Vector3.down)
		{
			GetComponent<aniSprite>().PlayAnimation(8,8,0,4,5,8,1);
		}
		if(state == State.Damaged&&curDir == Vector3.left)
		{
			GetComponent<aniSprite>().PlayAnimation(8,8,0,6,7,8,1);
		}
		if(state == State.Damaged&&curDir == Vector3.up)
		{
			GetComponent<aniSprite>().PlayAnimation(8,8,0,5,5,8,1);
		}
		if(state == State.Walking)
		{
			if(curDir == Vector3.up)
			{
				GetComponent<aniSprite>().PlayAnimation(8,8,0,2,8,5,0);
			}
			if(curDir == Vector3.right)
			{
				GetComponent<aniSprite>().PlayAnimation(8,8,0,0,8,5,0);
			}		
			if(curDir == Vector3.left)
			{
				GetComponent<aniSprite>().PlayAnimation(8,8,0,1,8,5,0);
			}
			if(curDir == Vector3.down)
			{
				GetComponent<aniSprite>().PlayAnimation(8,8,0,3,8,5,0);
			}	
		}
		
		
		// Destroy takes effect after this frame, so the Instantiate calls below can still read
		// transform, and the rest of Update still runs this frame.
		if(live < 1)
		{
			sound.GetComponent<audio00>().ccsiwang.Play();
			Destroy (gameObject);
			Instantiate(deathDrop, transform.position, transform.rotation);
			Instantiate(siwang, transform.position, transform.rotation);
		}
		// Example: six "projectile" hits take live from 20 to 8. The next Update sets skill, marks
		// it Damaged and starts lives(), which heals 8 a second later, leaving 16.
		if(live <10&&skill == 0)
		{
			skill = 1;
			state = State.Damaged;
			StartCoroutine(lives());
		}
		// Each coroutine takes exactly 6 off Speed and later puts exactly 6 back, so overlapping
		// ones stack. Two trap hits within a second give 6 - 12 = -6, which is held at a stop
		// until the first one restores.
		float curSpeed = Speed * Time.deltaTime;
		if(curSpeed < 0) curSpeed = 0;
		// Translate uses local space by default, so the step follows the object's own rotation.
		transform.Translate(curDir * curSpeed);
	}
	/// <summary>
	/// Every tag is tested with its own if, not else-if, and each one acts on its own. Damage only
	/// lowers live, and the death check runs in the next Update.
	/// </summary>
	void OnTriggerEnter(Collider otherObject)
	{
		if(otherObject.tag == "lives")
		{
			// Zeroes the static lives counters in both GameHud and taskJB, then sends the enemy
			// along forward (z), off the four walking directions.
			GameHud.lives = 0;
			taskJB.lives = 0;
			curDir = Vector3.forward;
		}
		if(otherObject.tag == "ciwei")
		{
			Crawler L = otherObject.gameObject.GetComponent("Crawler") as Crawler;
			// A Crawler hurts it only while its move value is 1. Each such contact removes 9
			// health.
			if(L.move == 1)
			{
				live += -9;		
				Instantiate(hitEffect, transform.position, Quaternion.identity);		
			}
		}
		if(otherObject.tag == "jxshukill"||otherObject.tag == "szskill")
		{
			// Setting live to 0 makes Update's "< 1" check destroy it on the next frame.
			live = 0;		
			Instantiate(bloodEffect, transform.position, Quaternion.identity);		
		}
		if(otherObject.tag == "DQprojectile")
		{
			live += -0.15f;			
			Instantiate(hitEffect, transform.position, Quaternion.identity);
		}
		if(otherObject.tag == "projectile")
		{
			live += -2;			
			Instantiate(hitEffect, transform.position, Quaternion.identity);
		}
		if(otherObject.tag == "proEEL")
		{
			live += -0.6f;			
			Instantiate(hitEffect, transform.position, Quaternion.identity);
		}
		if(otherObject.tag == "projectileEE")
		{
			live += -0.4f;			
			Instantiate(hitEffect, transform.position, Quaternion.identity);
		}	
		if(otherObject.tag == "speedskill")
		{
			// A permanent increase: nothing in this class takes these 5 back.
			Speed += 5;			
			Instantiate(bfspeed, effectAnchor.transform.position, Quaternion.identity);
		}
		if(otherObject.tag == "liveskill")
		{
			live += 8;			
			Instantiate(bflive, effectAnchor.transform.position, Quaternion.identity);
		}
		// The trap and turret tags below share one sequence: mark Damaged, play the hit sound,
		// start a 1-second slowdown, then call the other object's own removal method.
		if(otherObject.tag == "jiazi")
		{
			state = State.Damaged;
			attackSound.Play();			
			StartCoroutine(speed());		
			BearTrap Z = otherObject.gameObject.GetComponent("BearTrap") as BearTrap;
			Z.destroyJiazi();
		}
		if(otherObject.tag == "jiazi01")
		{
			state = State.Damaged;
			attackSound.Play();			
			StartCoroutine(speed());		
			TutorialBearTrap Y = otherObject.gameObject.GetComponent("TutorialBearTrap") as TutorialBearTrap;
			Y.destroyJiazi();
		}
		if(otherObject.tag == "jiazilevel")
		{
			state = State.Damaged;
			attackSound.Play();			
			StartCoroutine(speed());		
			Jiazilevel X = otherObject.gameObject.GetComponent("Jiazilevel") as Jiazilevel;
			X.destroyJiazi();
		}
		
		if(otherObject.tag == "eee")
		{
			state = State.Damaged;
			attackSound.Play();			
			StartCoroutine(speed());		
			DirectionalTurret E = otherObject.gameObject.GetComponent("DirectionalTurret") as DirectionalTurret;
			E.destroyeee();
		}
		if(otherObject.tag == "eee03")
		{
			state = State.Damaged;
			attackSound.Play();			
			StartCoroutine(speed());		
			EyeEnemy D = otherObject.gameObject.GetComponent("EyeEnemy") as EyeEnemy;
			D.destroyeee();
		}
		if(otherObject.tag == "eeelevel")
		{
			state = State.Damaged;
			attackSound.Play();			
			StartCoroutine(speed());		
			eeelevel C = otherObject.gameObject.GetComponent("eeelevel") as eeelevel;
			C.destroyeee();
		}
		if(otherObject.tag == "jiansu1")
		{
			// Paired with the +4 in OnTriggerExit, so one pass through the zone leaves Speed
			// unchanged.
			Speed += -4;
		}	
		if(otherObject.tag == "shikuai")
		{	
			// Reverses the current heading. -Vector3.left equals Vector3.right.
			if(curDir == Vector3.left)
			{
				curDir = -Vector3.left;
			}
			else if(curDir == Vector3.right)
			{
				curDir = Vector3.left;
			}
			else if(curDir == Vector3.up)
			{
				curDir = Vector3.down;
			}
			else if(curDir == Vector3.down)
			{
				curDir = Vector3.up;
			}
		}
		if(otherObject.tag == "bd")
		{
			state = State.Damaged;
			attackSound.Play();			
			StartCoroutine(speed());
			
			Barricade k = otherObject.gameObject.GetComponent("Barricade") as Barricade;
			k.state = Barricade.State.close;
			k.Destroyzs();		
		}
		// Junction tags snap x and y to the trigger's centre while keeping z, so the new heading
		// starts on the path line. They then split the draw into bands: here 0.25 left, 0.25 right
		// and 0.5 up. Example: p = 0.3 is not below 0.25 but is below 0.5, so it goes right.
		if(otherObject.tag == "FRBL")	
		{
			transform.position = new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP = Random.Range(minP,maxP);
			if(currentP < 0.25f)
			{
				curDir = Vector3.left;
			}
			else if(currentP < 0.5f)
			{
				curDir = Vector3.right;
			}
			else if(currentP <= 1f)
			{
				curDir = Vector3.up;
			}
		}
		if(otherObject.tag == "LLD")	
		{
			transform.position = new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP = Random.Range(minP,maxP);
			// Bands: 0.75 left, 0.25 down.
			if(currentP < 0.75f)
			{
				curDir = Vector3.left;
			}
			else if(currentP <= 1f)
			{
				curDir = Vector3.down;
			}
			
		}
		if(otherObject.tag == "UURL")	
		{
			transform.position = new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP = Random.Range(minP,maxP);
			// Bands: 0.9 up, 0.05 left, 0.05 right.
			if(currentP < 0.9f)
			{
				curDir = Vector3.up;
			}
			else if(currentP < 0.95f)
			{
				curDir = Vector3.left;
			}
			else if(currentP <= 1f)
			{
				curDir = Vector3.right;
			}
		}
		if(otherObject.tag == "UURD")	
		{
			transform.position = new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP = Random.Range(minP,maxP);
			if(currentP < 0.9f)
			{
				curDir = Vector3.up;
			}
			else if(currentP <= 1f)
			{
				curDir = Vector3.right;
			}
		}
		if(otherObject.tag == "UULD")	
		{
			transform.position = new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP = Random.Range(minP,maxP);
			if(currentP < 0.8f)
			{
				curDir = Vector3.up;
			}
			else if(currentP < 0.9f)
			{
				curDir = Vector3.down;
			}
			else if(currentP <= 1f)
			{
				curDir = Vector3.left;
			}
		}	
		if(otherObject.tag == "FRL")	
		{
			transform.position = new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP = Random.Range(minP,maxP);
			if(currentP < 0.33f)
			{
				curDir = Vector3.left;
			}
			else if(currentP <0.66f)
			{
				curDir = Vector3.up;
			}
			else if(currentP <= 1f)
			{
				curDir = Vector3.right;
			}
		}
		if(otherObject.tag == "FRB")	
		{
			transform.position = new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP = Random.Range(minP,maxP);
			if(currentP < 0.5f)
			{
				curDir = Vector3.right;
			}
			else if(currentP < 0.75f)
			{
				curDir = Vector3.down;
			}
			else if(currentP <= 1f)
			{
				curDir = Vector3.up;
			}
			
		}
		if(otherObject.tag == "RBL")	
		{
			transform.position = new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP = Random.Range(minP,maxP);
			// Bands: 0.33 right, 0.27 down (0.33 to 0.6), 0.4 left.
			if(currentP < 0.33f)
			{
				curDir = Vector3.right;
			}
			else if(currentP < 0.6f)
			{
				curDir = Vector3.down;
			}
			else if(currentP <= 1f)
			{
				curDir = Vector3.left;
			}
		}
		if(otherObject.tag == "FBL")	
		{
			transform.position = new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP = Random.Range(minP,maxP);
			if(currentP < 0.25f)
			{
				curDir = Vector3.up;
			}
			else if(currentP <0.5f)
			{
				curDir = Vector3.down;
			}
			else if(currentP <= 1f)
			{
				curDir = Vector3.left;
			}
		}	
		if(otherObject.tag == "FB")	
		{
			transform.position = new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			// The draw only updates the public currentP field. The heading here is fixed to up.
			currentP = Random.Range(minP,maxP);
			
			curDir = Vector3.up;
			
		}
		if(otherObject.tag == "FR")	
		{
			transform.position = new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP = Random.Range(minP,maxP);
			if(currentP < 0.8f)
			{
				curDir = Vector3.up;
			}
			else if(currentP <= 1f)
			{
				curDir = Vector3.right;
			}
			
		}
		if(otherObject.tag == "RB")	
		{
			transform.position = new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP = Random.Range(minP,maxP);
			
			curDir = Vector3.right;
			
		}
		if(otherObject.tag == "BL")	
		{
			transform.position = new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP = Random.Range(minP,maxP);
			
			curDir = Vector3.left;
			
		}
		if(otherObject.tag == "FL")	
		{
			transform.position = new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP = Random.Range(minP,maxP);
			if(currentP < 0.8f)
			{
				curDir = Vector3.up;
			}
			else if(currentP <= 1f)
			{
				curDir = Vector3.left;
			}
			
		}
		// Single-direction tags snap to the trigger's centre and set the heading with no draw.
		if(otherObject.tag == "F")	
		{
			transform.position = new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			
			curDir = Vector3.up;
			
		}
		if(otherObject.tag == "R")	
		{
			transform.position = new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			
			curDir = Vector3.right;
			
		}
		if(otherObject.tag == "B")	
		{
			transform.position = new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			
			curDir = Vector3.down;
			
		}
		if(otherObject.tag == "L")	
		{
			transform.position = new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			
			curDir = Vector3.left;
			
		}
	}
	/// <summary>
	/// Undoes the jiansu1 slowdown from OnTriggerEnter.
	/// </summary>
	void OnTriggerExit(Collider otherObject)
	{
		if(otherObject.tag == "jiansu1")
		{
			Speed += 4;
		}
	}
	void OnGUI()
	{
		Vector3 screenPos = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		// Screen space has y up and GUI space has y down, so y is flipped against Screen.height.
		Vector3 textPos = new Vector3(screenPos.x, Screen.height - screenPos.y, 0);
		GUI.DrawTexture(new Rect(textPos.x -18,textPos.y -35,30,3),live01);
		// The foreground width scales 30 pixels by live/20. Example: live 10 gives 30 * 10 / 20 =
		// 15 pixels.
		GUI.DrawTexture(new Rect(textPos.x -18,textPos.y -35,(30 * live/20),3),live02);
	}
	/// <summary>
	/// Regeneration: slows for 1 second in total, spawns the bflive effect halfway through, then
	/// restores speed and heals 8. Coroutines stop with a destroyed MonoBehaviour, so a death
	/// during the wait cancels the heal.
	/// </summary>
	IEnumerator lives()
	{
		pauses++;
		Speed += -6f;
		yield return new WaitForSeconds(0.5f);
		Instantiate(bflive, effectAnchor.transform.position, Quaternion.identity);
		yield return new WaitForSeconds(0.5f);
		Speed += 6f;
		pauses--;
		// The heal comes after the state check, so it applies even when another slowdown keeps the
		// state at Damaged.
		if (pauses==0) state = State.Walking;
		live += 8;
	}
	/// <summary>
	/// Trap slowdown: Speed drops by 6 for 1 second, and state returns to Walking only if no other
	/// slowdown is still counted in pauses.
	/// </summary>
	IEnumerator speed()
	{
		pauses++;
		Speed += -6f;
		yield return new WaitForSeconds(1f);
		Speed += 6f;
		pauses--;
		if (pauses==0) state = State.Walking;
	}
	/// <summary>
	/// Runs whenever the object is destroyed, including on scene unload, so the kill counters rise
	/// in that case too.
	/// </summary>
	void OnDestroy()
	{
		GameProgress.killamount++;
		taskJB.killboss++;
		shuamt.amount += -1;
		shuamt.bossamt += -1;
	}
}
