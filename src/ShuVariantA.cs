/*
 * Drives one wandering mouse on a grid of trigger tiles. Each frame, Update picks a walk or paired
 * animation from curDir and state, applies the pause slowdown and moves along curDir.
 * OnTriggerEnter reacts to tagged colliders: it snaps the mouse onto junction tiles and picks a
 * new direction, changes speed, starts pairing, or destroys the object with death effects. The
 * static counter shuamt.amount rises in Start and falls in OnDestroy, so it tracks live mice and
 * gates pairing at 85. Coroutines handle the timed effects, and OnDestroy adds to taskJB.killamt
 * unless escaped was set first.
 */
using UnityEngine;
using System.Collections;

public class ShuVariantA : MonoBehaviour {

	public enum State
	{
		walk=0,
		Paired=1,
		Leaping=2,
		win=3,
		walk2=4,
	}

	/// <summary>
	/// Offset added to Speed each frame: -12 while PauseState.Flag is 1, 0 while it is 0, and left
	/// as it was for any other flag value.
	/// </summary>
	private float a;//停止后的加速度
	private float currentSpeed;//当前移动速度
	/// <summary>
	/// Bounds passed to Random.Range at junction tiles; the float overload can return either end,
	/// which is why each choice chain ends with a &lt;= 1 test.
	/// </summary>
	private float minP=0,maxP=1;//随机用的概率
	public float currentP;
	public Vector3 curDir;//当前方向
	/// <summary>
	/// Base speed in units per second, changed only by relative steps (-6/+6 on jiansu1 enter/exit,
	/// -10/+10 for pairing and SpeedDown/SpeedUp), so each drop must be matched by its rise to get
	/// back to 9.
	/// </summary>
	private float Speed=9;
	/// <summary>
	/// Any nonzero value starts the darkened fifteen-second countdown in Update; a value above 4
	/// destroys the mouse at once with siwang1.
	/// </summary>
	public float DamageTimer=0;

	public GameObject BloodEffect;
	public GameObject siwang;
	public GameObject siwang1;
	public GameObject siwangR;
	public GameObject siwangU;
	public GameObject siwangD;
	public Transform EffectAnchor;
	public AudioSource qinqin;
	public GameObject PuffEffect;
	private GameObject sound;
	public State state=State.walk;

	/// <summary>
	/// Hit budget against DQprojectile: each hit subtracts 1, and Update destroys the mouse once it
	/// is below 0. dqlives() resets it to 1 four seconds after each hit, so two hits within four
	/// seconds kill (1 to 0 to -1).
	/// </summary>
	public float DQlives=1;
	private bool escaped=false;//到达出口后移除，不计击杀

	// Use this for initialization
	void Start () {
		
		// Counts this mouse as alive; the matching decrement is in OnDestroy, and the count limits
		// pairing to below 85.
		shuamt.amount++;
		// Looked up once here; the lives trigger later plays clips from its audio00 component.
		sound=GameObject.Find("sound");
	}
	
	// Update is called once per frame
	void Update () {
		
		// Keeps the pairing sound in step with the global effect volume every frame.
		qinqin.volume=audio00.EffectVolume;
		if(state == State.walk)
		{
			// Only the four axis directions select an animation, and the fourth argument differs
			// per direction (up 0, down 1, right 2, left 3). Any other curDir, such as forward
			// after escaping, plays none.
			if(curDir == Vector3.up)
			{
				GetComponent<aniSprite>().PlayAnimation(10,5, 0, 0, 10,10, 0);
			}
			if(curDir == Vector3.right)
			{
				GetComponent<aniSprite>().PlayAnimation(10,5, 0, 2, 10,10, 0);
			}
			if(curDir == Vector3.left)
			{
				GetComponent<aniSprite>().PlayAnimation(10,5, 0, 3, 10,10, 0);
			}
			if(curDir == Vector3.down)
			{
				GetComponent<aniSprite>().PlayAnimation(10,5, 0, 1, 10,10, 0);
			}
		}
		if(state == State.Paired)
		{
			GetComponent<aniSprite>().PlayAnimation(10,5, 0, 4, 7,10, 0);
		}

		// Runs every frame while DamageTimer is nonzero, so a new BDDestory countdown starts each
		// frame.
		if (DamageTimer != 0) {
			StartCoroutine (BDDestory ());
			gameObject.renderer.material.color=new Color(0.3f,0.3f,0.4f,1);
		}

		if (DQlives<0) {
			// Destroy takes effect at the end of the frame, so the effects instantiated below can
			// still read this transform.
			Destroy(this.gameObject);
			Instantiate(PuffEffect, transform.position, transform.rotation);
			Instantiate(siwang, transform.position, transform.rotation);
		}
		if(DamageTimer>4)
		{
			Destroy(this.gameObject);
			Instantiate(PuffEffect, transform.position, transform.rotation);
			Instantiate(siwang1, transform.position, transform.rotation);
		}


		if (PauseState.Flag == 1) {
			a=-12;
		}
		if(PauseState.Flag==0)
		{
			a=0;
		}
		// Example: while paused, currentSpeed = 9 + (-12) = -3, which the clamp turns into 0; the
		// mouse halts but keeps curDir.
		currentSpeed=Speed+a;
		if (currentSpeed < 0)
		{
			currentSpeed = 0;
		}
		//计算时间乘以速度
		float tsp = currentSpeed * Time.deltaTime;

		// Translate defaults to local space, so curDir is applied relative to the object's
		// rotation.
		transform.Translate(curDir * tsp);
	}
	
	void OnTriggerEnter(Collider otherObject)
	{
		// Each tutorial flag only moves from 0 to 1 here, so a later tutorial step is not reset
		// when another mouse passes.
		if (otherObject.tag == "Help" && Help001.help==0) {
			Help001.help=1;
		}
		if (otherObject.tag == "Help02" && Help002.help==0) {
			Help002.help=1;
		}
		if (otherObject.tag == "Help03" && Help003.help==0) {
			Help003.help=1;
		}
		if (otherObject.tag == "Help05" && Help005.help==0) {
			Help005.help=1;
		}
		if (otherObject.tag == "jiansu1") 
		{
			Speed+=-6;
		}
		// Escape: the direction becomes forward (z), which stops the walk animation, one life is
		// taken, and escaped keeps OnDestroy from counting a kill.
		if (otherObject.tag == "lives") {
			sound.GetComponent<audio00>().laoshu.Play();
			sound.GetComponent<audio00>().CrowSound.Play();
			curDir = Vector3.forward;
			taskJB.lives+=-1;
			escaped=true;
		}
		// Removal at this exit counts as an escape, not a kill.
		if (otherObject.tag == "des") {
			escaped=true;
			Destroy(this.gameObject);
		}
		
		if (otherObject.tag == "ciwei") 
		{
			Crawler cw00=(Crawler)otherObject.gameObject.GetComponent("Crawler");
			// Only a Crawler whose move equals 1 kills the mouse.
			if(cw00.move==1)
			{
				Destroy(this.gameObject);
				Instantiate(siwang, transform.position, transform.rotation);
				Instantiate(PuffEffect, transform.position, transform.rotation);
			}
		}
		
		if (otherObject.tag == "DQprojectile") 
		{
			DQlives+=-1;
			StartCoroutine (dqlives());
		}

		if (otherObject.tag == "jxshukill") 
		{
			Destroy(this.gameObject);
			Instantiate(PuffEffect, transform.position, transform.rotation);
			Instantiate(BloodEffect, transform.position, Quaternion.identity);
		}
		
		// Four projectile tags share one death. The corpse prefab follows the travel direction,
		// with left reusing siwangR under the EffectAnchor rotation instead of the mouse's own.
		if (otherObject.tag == "projectile" || otherObject.tag == "proEEL" || otherObject.tag == "projectileEE" || otherObject.tag == "szskill") 
		{
			Destroy(this.gameObject);
			Instantiate(PuffEffect, transform.position, transform.rotation);
			if(curDir == Vector3.up) 
			{
				Instantiate(siwangU, transform.position, transform.rotation);
			}
			
			if(curDir == Vector3.right) 
			{
				Instantiate(siwangR, transform.position, transform.rotation);
			}
			
			if(curDir == Vector3.left) 
			{
				Instantiate(siwangR, transform.position, EffectAnchor.transform.rotation);
			}
			
			if(curDir == Vector3.down) 
			{
				Instantiate(siwangD, transform.position, transform.rotation);
			}
			
		}
		if (otherObject.tag == "mushu01") 
		{
			// Pairing needs fewer than 85 live mice and a partner mushu01 in its Normal state; the
			// mouse then plays qinqin and stays Paired until jiaopei ends.
			if(shuamt.amount<85)
			{
			mushu01 ms00=(mushu01)otherObject.gameObject.GetComponent("mushu01");
			if(ms00.state==mushu01.State.Normal)
			{
			qinqin.Play();
			state=State.Paired;
			StartCoroutine (jiaopei ());
			}
			}
		}

		if (otherObject.tag == "jiazi01") 
		{
			TutorialBearTrap jz00=(TutorialBearTrap)otherObject.gameObject.GetComponent("TutorialBearTrap");
			// An open trap closes at once and the mouse dies 0.3 seconds later through Destory;
			// tutorial step 5 advances to 6 on this catch.
			if(jz00.state==TutorialBearTrap.State.open)
			{
				if(Help001.help==5){Help001.help=6;}
				StartCoroutine (Destory());
				jz00.closeJiazi();
			}
		}
		if (otherObject.tag == "jiazilevel") 
		{
			Jiazilevel jz01=(Jiazilevel)otherObject.gameObject.GetComponent("Jiazilevel");
			if(jz01.state==Jiazilevel.State.open)
			{
				StartCoroutine (Destory());
				jz01.closeJiazi();
			}
		}

		if (otherObject.tag == "shikuai") 
		{
			
			// Reverses direction at a blocking tile; -Vector3.left equals Vector3.right. Any other
			// direction is left as it is.
			if(curDir == Vector3.left)
			{ curDir = -Vector3.left;}
			
			else if(curDir == Vector3.right)
			{ curDir = Vector3.left;}
			
			else if(curDir == Vector3.up)
			{ curDir = Vector3.down;}
			
			else if(curDir == Vector3.down)
			{ curDir = Vector3.up;}
		} 
		
		if (otherObject.tag == "FRBL") 
		{
			// Junction tiles first snap x and y to the tile centre, keeping z, so the new heading
			// starts on the grid line; a random draw then picks among the tile's exits.
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP=Random.Range(minP,maxP);
			// Example: currentP 0.6 fails <0.25 and <0.5 but passes <0.75, so the mouse turns
			// right; each of the four exits gets a quarter.
			if(currentP<0.25)
			{
				curDir = Vector3.left;
			}
			else if(currentP<0.5)
			{
				curDir = Vector3.up;
			}
			else if(currentP<0.75)
			{
				curDir = Vector3.right;
			}
			else if(currentP<=1)
			{
				curDir = Vector3.down;
			}
		}
		
		if (otherObject.tag == "UURL") 
		{
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP=Random.Range(minP,maxP);
			// Weighted choice: 80% up, 10% left, 10% right.
			if(currentP<0.8)
			{
				curDir = Vector3.up;
			}
			else if(currentP<0.9)
			{
				curDir = Vector3.left;
			}
			else if(currentP<=1)
			{
				curDir = Vector3.right;
			}
		}
		
		if (otherObject.tag == "UULD") 
		{
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP=Random.Range(minP,maxP);
			if(currentP<0.8)
			{
				curDir = Vector3.up;
			}
			else if(currentP<0.9)
			{
				curDir = Vector3.down;
			}
			else if(currentP<=1)
			{
				curDir = Vector3.left;
			}
		}
		
		if (otherObject.tag == "LLD") 
		{
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP=Random.Range(minP,maxP);
			// 75% left, 25% down.
			if(currentP<0.75)
			{
				curDir = Vector3.left;
			}
			else if(currentP<=1)
			{
				curDir = Vector3.down;
			}
		}
		
		if (otherObject.tag == "UURD") 
		{
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP=Random.Range(minP,maxP);
			if(currentP<0.8)
			{
				curDir = Vector3.up;
			}
			else if(currentP<0.9)
			{
				curDir = Vector3.down;
			}
			else if(currentP<=1)
			{
				curDir = Vector3.right;
			}
		}
		
		if (otherObject.tag == "FRL") 
		{
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP=Random.Range(minP,maxP);
			// Three-way tiles split at 0.33 and 0.66, giving the last exit slightly more than a
			// third.
			if(currentP<0.33)
			{
				curDir = Vector3.left;
			}
			else if(currentP<0.66)
			{
				curDir = Vector3.up;
			}
			else if(currentP<=1)
			{
				curDir = Vector3.right;
			}
		}
		
		if (otherObject.tag == "FRB") 
		{
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP=Random.Range(minP,maxP);
			if(currentP<0.33)
			{
				curDir = Vector3.up;
			}
			else if(currentP<0.66)
			{
				curDir = Vector3.right;
			}
			else if(currentP<=1)
			{
				curDir = Vector3.down;
			}
		}
		
		if (otherObject.tag == "RBL") 
		{
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP=Random.Range(minP,maxP);
			if(currentP<0.33)
			{
				curDir = Vector3.right;
			}
			else if(currentP<0.66)
			{
				curDir = Vector3.down;
			}
			else if(currentP<=1)
			{
				curDir = Vector3.left;
			}
		}
		
		if (otherObject.tag == "FBL") 
		{
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP=Random.Range(minP,maxP);
			if(currentP<0.33)
			{
				curDir = Vector3.up;
			}
			else if(currentP<0.66)
			{
				curDir = Vector3.down;
			}
			else if(currentP<=1)
			{
				curDir = Vector3.left;
			}
		}
		
		if (otherObject.tag == "FB") 
		{
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP=Random.Range(minP,maxP);
			// Two-way tiles split evenly at 0.5.
			if(currentP<0.5)
			{
				curDir = Vector3.up;
			}
			else if(currentP<=1)
			{
				curDir = Vector3.down;
			}
		}
		
		if (otherObject.tag == "FR") 
		{
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP=Random.Range(minP,maxP);
			if(currentP<0.5)
			{
				curDir = Vector3.up;
			}
			else if(currentP<=1)
			{
				curDir = Vector3.right;
			}
		}
		
		if (otherObject.tag == "RB") 
		{
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP=Random.Range(minP,maxP);
			if(currentP<0.5)
			{
				curDir = Vector3.right;
			}
			else if(currentP<=1)
			{
				curDir = Vector3.down;
			}
		}
		
		if (otherObject.tag == "BL") 
		{
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP=Random.Range(minP,maxP);
			if(currentP<0.5)
			{
				curDir = Vector3.down;
			}
			else if(currentP<=1)
			{
				curDir = Vector3.left;
			}
		}
		
		if (otherObject.tag == "FL") 
		{
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP=Random.Range(minP,maxP);
			if(currentP<0.5)
			{
				curDir = Vector3.up;
			}
			else if(currentP<=1)
			{
				curDir = Vector3.left;
			}
		}
		
		if (otherObject.tag == "F") 
		{
			// Fixed-direction tiles snap the same way but need no random draw.
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			curDir = Vector3.up;
		}
		
		if (otherObject.tag == "UU") 
		{
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			curDir = Vector3.up;
		}
		
		if (otherObject.tag == "R") 
		{
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			curDir = Vector3.right;
		}
		
		if (otherObject.tag == "B") 
		{
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			curDir = Vector3.down;
		}
		
		if (otherObject.tag == "L") 
		{
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			curDir = Vector3.left;
		}
	}
	void OnTriggerExit(Collider otherObject)
	{
		if (otherObject.tag == "jiansu1") 
		{
			// Undoes the -6 applied on entering jiansu1.
			Speed+=6;
		}
	}
	IEnumerator jiaopei()
	{
		// Example: speed 9 drops to -1, which Update clamps to 0 for three seconds; afterwards the
		// sound stops, speed returns to 9 and the state goes back to walk.
		Speed+=-10;
		yield return new WaitForSeconds(3);
		qinqin.Stop();
		Speed+=10;
		state=State.walk;
	}
	/// <summary>
	/// Public hooks for other scripts; each SpeedDown needs a matching SpeedUp to restore the base
	/// speed.
	/// </summary>
	public void SpeedDown()
	{
		Speed+=-10;
	}
	public void SpeedUp()
	{
		Speed+=10;
	}
	/// <summary>
	/// Immediate death with siwang and the puff effect, callable from other scripts.
	/// </summary>
	public void Destroy()
	{
		Destroy(this.gameObject);
		Instantiate(siwang, transform.position, transform.rotation);
		Instantiate(PuffEffect, transform.position, transform.rotation);
	}
	IEnumerator dqlives()
	{
			yield return new WaitForSeconds(4);
			DQlives=1;
	}
	/// <summary>
	/// Trap death: after 0.3 seconds the mouse is removed with siwang and the puff effect.
	/// </summary>
	IEnumerator Destory()
	{
		yield return new WaitForSeconds(0.3f);
		Destroy(this.gameObject);
		Instantiate(siwang, transform.position, transform.rotation);
		Instantiate(PuffEffect, transform.position, transform.rotation);
	}
	/// <summary>
	/// Fifteen seconds after it starts, removes the mouse with siwang1 only if the game is unpaused
	/// at that moment; copies started on later frames check again when they finish.
	/// </summary>
	IEnumerator BDDestory()
	{
		yield return new WaitForSeconds(15);
		if(PauseState.Flag==0)
		{
			Destroy (this.gameObject);
			Instantiate(siwang1, transform.position, transform.rotation);
			Instantiate(PuffEffect, transform.position, transform.rotation);
		}
	}
	void OnDestroy()
	{
		// This runs on every removal of this object, whichever path caused it. killamt rises
		// only when the mouse did not escape through the exit or lives trigger.
		shuamt.amount+=-1;
		if(!escaped)
		{
			taskJB.killamt++;
		}
	}
}
