/*
 * Moves a creature across a grid of tagged trigger nodes and handles what ends it. Update picks an
 * animation from state and curDir, moves along curDir at Speed plus the pause offset, and spawns
 * WanderingCreature copies every 2.5 seconds while Shooting. OnTriggerEnter snaps the creature
 * onto direction nodes and rolls a new heading, starts the jiaopei timeline on meeting a "shu01"
 * object, and kills it on projectiles, traps and other hazards, spawning effects plus DropPrefab.
 * Start raises the shared counter shuamt.amount when unpaused, OnDestroy lowers it, and spawning
 * stops at 85.
 */
using System;
using System.Collections;
using UnityEngine;

public class mushu01 : MonoBehaviour
{
	private void Start()
	{
		// The 'lives' collision handler reads audio00 from this object, so a scene object named
		// "sound" must exist before that collision happens.
		this.sound = GameObject.Find("sound");
		// The population count is raised only while unpaused, while OnDestroy lowers it on every
		// removal.
		if (PauseState.st == 0)
		{
			shuamt.amount++;
		}
	}

	private void Update()
	{
		// Vector3 == compares approximately, so only the four axis headings match; after a 'lives'
		// collision curDir is Vector3.forward and no animation branch runs.
		if (this.state == mushu01.State.Normal || this.state == mushu01.State.Shooting || this.state == mushu01.State.Dazed)
		{
			if (this.curDir == Vector3.up)
			{
				base.GetComponent<aniSprite>().PlayAnimation(6, 4, 0, 2, 5, 8, 0);
			}
			if (this.curDir == Vector3.right)
			{
				base.GetComponent<aniSprite>().PlayAnimation(6, 4, 0, 0, 6, 10, 0);
			}
			if (this.curDir == Vector3.left)
			{
				base.GetComponent<aniSprite>().PlayAnimation(6, 4, 0, 1, 6, 10, 0);
			}
			if (this.curDir == Vector3.down)
			{
				base.GetComponent<aniSprite>().PlayAnimation(6, 4, 0, 3, 5, 8, 0);
			}
		}
		if (this.state == mushu01.State.Stunned)
		{
			base.GetComponent<aniSprite>().PlayAnimation(6, 4, 5, 3, 1, 1, 0);
		}
		// Pausing sets the offset to -10, so currentSpeed below clamps to 0: 7 - 10 = -3 becomes
		// 0. Other PauseState values keep the last offset.
		if (PauseState.st == 1)
		{
			this.a = -10f;
		}
		if (PauseState.st == 0)
		{
			this.a = 0f;
		}
		// Any nonzero BurnTimer starts the 15-second BDDestory countdown and darkens the material.
		if (this.BurnTimer != 0f)
		{
			base.StartCoroutine(this.BDDestory());
			base.gameObject.renderer.material.color = new Color(0.4f, 0.3f, 0.3f, 1f);
		}
		// DQlives starts at 1, each DQprojectile hit takes 1 and a reset to 1 follows after 4 s,
		// so two hits within 4 s kill: 1 -> 0 -> -1.
		if (this.DQlives < 0f)
		{
			UnityEngine.Object.Destroy(base.gameObject);
			// Object.Destroy takes effect at the end of the frame, so the transform is still valid
			// for the Instantiate calls that follow.
			UnityEngine.Object.Instantiate(this.siwang, base.transform.position, base.transform.rotation);
			UnityEngine.Object.Instantiate(this.DropPrefab, base.transform.position, base.transform.rotation);
		}
		// A BurnTimer above 4 kills at once, without waiting for the 15-second countdown.
		if (this.BurnTimer > 4f)
		{
			UnityEngine.Object.Destroy(base.gameObject);
			UnityEngine.Object.Instantiate(this.siwang, base.transform.position, base.transform.rotation);
			UnityEngine.Object.Instantiate(this.DropPrefab, base.transform.position, base.transform.rotation);
		}
		// For example, this is 7 normally, 3 inside a 'jiansu1' zone and 0 during the Stunned
		// phase of jiaopei (7 - 7); negative values clamp to 0.
		this.currentSpeed = this.Speed + this.a;
		if (this.currentSpeed < 0f)
		{
			this.currentSpeed = 0f;
		}
		float d = this.currentSpeed * Time.deltaTime;
		base.transform.Translate(this.curDir * d);
		// At most one spawn per 2.5 s while Shooting, unpaused and below 85 live creatures;
		// nextFire is long past when Shooting begins, so the first spawn comes at once.
		if (this.state == mushu01.State.Shooting && Time.time > this.nextFire && shuamt.amount < 85 && PauseState.st == 0)
		{
			// With minP 0 and maxP 1, this is a float in [0, 1], both ends included, used here as
			// the spawn's z offset.
			this.currentP = UnityEngine.Random.Range(this.minP, this.maxP);
			this.xyz = new Vector3(base.transform.position.x, base.transform.position.y, base.transform.position.z + this.currentP);
			this.nextFire = Time.time + this.fireRate;
			WanderingCreature xiaoshu = UnityEngine.Object.Instantiate(this.MinionPrefab, this.xyz, base.transform.rotation) as WanderingCreature;
			xiaoshu.curDir = this.curDir;
			xiaoshu.DQlives = this.DQlives;
			// The spawn gets BurnTimer 0 when this creature is unburnt and exactly 4 otherwise,
			// whatever this creature's own value is.
			if (this.BurnTimer == 0f)
			{
				xiaoshu.BurnTimer = 0f;
			}
			else
			{
				xiaoshu.BurnTimer = 4f;
			}
		}
	}

	/// <summary>
	/// A solid 'lives' collision plays two sounds, turns the heading to Vector3.forward, away from
	/// the four grid directions, and takes one from taskJB.lives.
	/// </summary>
	private void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.tag == "lives")
		{
			this.sound.GetComponent<audio00>().laoshu.Play();
			this.sound.GetComponent<audio00>().CrowSound.Play();
			this.curDir = Vector3.forward;
			taskJB.lives += -1;
		}
	}

	/// <summary>
	/// Each collider has one tag, so at most one of these tag branches runs per contact.
	/// </summary>
	private void OnTriggerEnter(Collider otherObject)
	{
		if (otherObject.tag == "Help05" && Help005.help == 0)
		{
			Help005.help = 1;
		}
		if (otherObject.tag == "des")
		{
			// Set before Destroy so that OnDestroy skips the kill count.
			this.escaped = true;
			UnityEngine.Object.Destroy(base.gameObject);
		}
		if (otherObject.tag == "ciwei")
		{
			Crawler crawler = (Crawler)otherObject.gameObject.GetComponent("Crawler");
			// Only a Crawler whose move equals 1 is lethal.
			if (crawler.move == 1f)
			{
				UnityEngine.Object.Destroy(base.gameObject);
				UnityEngine.Object.Instantiate(this.siwang, base.transform.position, base.transform.rotation);
				UnityEngine.Object.Instantiate(this.DropPrefab, base.transform.position, base.transform.rotation);
			}
		}
		if (otherObject.tag == "DQprojectile")
		{
			this.DQlives -= 1f;
			// Each hit starts its own 4-second reset, so the earliest pending reset restores
			// DQlives to 1.
			base.StartCoroutine(this.dqlives());
		}
		if (otherObject.tag == "jxshukill")
		{
			UnityEngine.Object.Destroy(base.gameObject);
			UnityEngine.Object.Instantiate(this.DropPrefab, base.transform.position, base.transform.rotation);
			UnityEngine.Object.Instantiate(this.BloodEffect, base.transform.position, Quaternion.identity);
		}
		if (otherObject.tag == "projectile" || otherObject.tag == "projectileEE" || otherObject.tag == "proEEL" || otherObject.tag == "szskill")
		{
			UnityEngine.Object.Destroy(base.gameObject);
			UnityEngine.Object.Instantiate(this.DropPrefab, base.transform.position, base.transform.rotation);
			// The effect follows the heading: siwangU for up and down, siwangR for right and left,
			// with left using swpos's rotation; a Vector3.forward heading matches none, so only
			// DropPrefab appears.
			if (this.curDir == Vector3.up)
			{
				UnityEngine.Object.Instantiate(this.siwangU, base.transform.position, base.transform.rotation);
			}
			if (this.curDir == Vector3.right)
			{
				UnityEngine.Object.Instantiate(this.siwangR, base.transform.position, base.transform.rotation);
			}
			if (this.curDir == Vector3.left)
			{
				UnityEngine.Object.Instantiate(this.siwangR, base.transform.position, this.swpos.transform.rotation);
			}
			if (this.curDir == Vector3.down)
			{
				UnityEngine.Object.Instantiate(this.siwangU, base.transform.position, base.transform.rotation);
			}
		}
		if (otherObject.tag == "shikuai")
		{
			if (this.curDir == Vector3.left)
			{
				this.curDir = Vector3.right;
			}
			else if (this.curDir == Vector3.right)
			{
				this.curDir = Vector3.left;
			}
			else if (this.curDir == Vector3.up)
			{
				this.curDir = Vector3.down;
			}
			else if (this.curDir == Vector3.down)
			{
				this.curDir = Vector3.up;
			}
		}
		// Meeting a 'shu01' object in Normal state starts jiaopei; its immediate switch to Stunned
		// blocks a restart until the 30.5-second timeline returns to Normal.
		if (otherObject.tag == "shu01" && this.state == mushu01.State.Normal && shuamt.amount < 85)
		{
			base.StartCoroutine(this.jiaopei());
		}
		if (otherObject.tag == "jiazi01")
		{
			TutorialBearTrap jiazi = (TutorialBearTrap)otherObject.gameObject.GetComponent("TutorialBearTrap");
			// Only an open trap kills: removal follows 0.3 s later through Destory, and the trap
			// is closed now.
			if (jiazi.state == TutorialBearTrap.State.open)
			{
				base.StartCoroutine(this.Destory());
				jiazi.closeJiazi();
			}
		}
		if (otherObject.tag == "jiazilevel")
		{
			Jiazilevel jiazilevel = (Jiazilevel)otherObject.gameObject.GetComponent("Jiazilevel");
			if (jiazilevel.state == Jiazilevel.State.open)
			{
				base.StartCoroutine(this.Destory());
				jiazilevel.closeJiazi();
			}
		}
		if (otherObject.tag == "jiansu1")
		{
			// Paired with the +4 in OnTriggerExit, so leaving the zone restores the speed; from a
			// base of 7 the creature moves at 3 inside.
			this.Speed += -4f;
		}
		if (otherObject.tag == "FRBL")
		{
			// Junction node: x and y snap to the node's centre and z is kept, then currentP in [0,
			// 1] picks the first bucket it falls below. For example, 0.6 gives right. The final <=
			// 1 bucket catches a roll of exactly 1.
			base.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, base.transform.position.z);
			this.currentP = UnityEngine.Random.Range(this.minP, this.maxP);
			if (this.currentP < 0.25f)
			{
				this.curDir = Vector3.left;
			}
			else if (this.currentP < 0.5f)
			{
				this.curDir = Vector3.up;
			}
			else if (this.currentP < 0.75f)
			{
				this.curDir = Vector3.right;
			}
			else if (this.currentP <= 1f)
			{
				this.curDir = Vector3.down;
			}
		}
		if (otherObject.tag == "LLD")
		{
			base.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, base.transform.position.z);
			this.currentP = UnityEngine.Random.Range(this.minP, this.maxP);
			// Rolls below 0.75 go left and the rest go down, a 75/25 split.
			if (this.currentP < 0.75f)
			{
				this.curDir = Vector3.left;
			}
			else if (this.currentP <= 1f)
			{
				this.curDir = Vector3.down;
			}
		}
		if (otherObject.tag == "UURL")
		{
			base.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, base.transform.position.z);
			this.currentP = UnityEngine.Random.Range(this.minP, this.maxP);
			// The split is 80% up, 10% left and 10% right.
			if (this.currentP < 0.8f)
			{
				this.curDir = Vector3.up;
			}
			else if (this.currentP < 0.9f)
			{
				this.curDir = Vector3.left;
			}
			else if (this.currentP <= 1f)
			{
				this.curDir = Vector3.right;
			}
		}
		if (otherObject.tag == "UURD")
		{
			base.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, base.transform.position.z);
			this.currentP = UnityEngine.Random.Range(this.minP, this.maxP);
			// The split is 80% up, 10% down and 10% right.
			if (this.currentP < 0.8f)
			{
				this.curDir = Vector3.up;
			}
			else if (this.currentP < 0.9f)
			{
				this.curDir = Vector3.down;
			}
			else if (this.currentP <= 1f)
			{
				this.curDir = Vector3.right;
			}
		}
		if (otherObject.tag == "FRL")
		{
			base.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, base.transform.position.z);
			this.currentP = UnityEngine.Random.Range(this.minP, this.maxP);
			// Cuts at 0.33 and 0.66 give the last heading a slightly larger share, 0.34.
			if (this.currentP < 0.33f)
			{
				this.curDir = Vector3.left;
			}
			else if (this.currentP < 0.66f)
			{
				this.curDir = Vector3.up;
			}
			else if (this.currentP <= 1f)
			{
				this.curDir = Vector3.right;
			}
		}
		if (otherObject.tag == "FRB")
		{
			base.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, base.transform.position.z);
			this.currentP = UnityEngine.Random.Range(this.minP, this.maxP);
			if (this.currentP < 0.33f)
			{
				this.curDir = Vector3.up;
			}
			else if (this.currentP < 0.66f)
			{
				this.curDir = Vector3.right;
			}
			else if (this.currentP <= 1f)
			{
				this.curDir = Vector3.down;
			}
		}
		if (otherObject.tag == "RBL")
		{
			base.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, base.transform.position.z);
			this.currentP = UnityEngine.Random.Range(this.minP, this.maxP);
			if (this.currentP < 0.33f)
			{
				this.curDir = Vector3.right;
			}
			else if (this.currentP < 0.66f)
			{
				this.curDir = Vector3.down;
			}
			else if (this.currentP <= 1f)
			{
				this.curDir = Vector3.left;
			}
		}
		if (otherObject.tag == "FBL")
		{
			base.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, base.transform.position.z);
			this.currentP = UnityEngine.Random.Range(this.minP, this.maxP);
			if (this.currentP < 0.33f)
			{
				this.curDir = Vector3.up;
			}
			else if (this.currentP < 0.66f)
			{
				this.curDir = Vector3.down;
			}
			else if (this.currentP <= 1f)
			{
				this.curDir = Vector3.left;
			}
		}
		// This node and the two-way nodes after it split evenly at 0.5.
		if (otherObject.tag == "FB")
		{
			base.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, base.transform.position.z);
			this.currentP = UnityEngine.Random.Range(this.minP, this.maxP);
			if (this.currentP < 0.5f)
			{
				this.curDir = Vector3.up;
			}
			else if (this.currentP <= 1f)
			{
				this.curDir = Vector3.down;
			}
		}
		if (otherObject.tag == "FR")
		{
			base.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, base.transform.position.z);
			this.currentP = UnityEngine.Random.Range(this.minP, this.maxP);
			if (this.currentP < 0.5f)
			{
				this.curDir = Vector3.up;
			}
			else if (this.currentP <= 1f)
			{
				this.curDir = Vector3.right;
			}
		}
		if (otherObject.tag == "RB")
		{
			base.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, base.transform.position.z);
			this.currentP = UnityEngine.Random.Range(this.minP, this.maxP);
			if (this.currentP < 0.5f)
			{
				this.curDir = Vector3.right;
			}
			else if (this.currentP <= 1f)
			{
				this.curDir = Vector3.down;
			}
		}
		if (otherObject.tag == "BL")
		{
			base.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, base.transform.position.z);
			this.currentP = UnityEngine.Random.Range(this.minP, this.maxP);
			if (this.currentP < 0.5f)
			{
				this.curDir = Vector3.down;
			}
			else if (this.currentP <= 1f)
			{
				this.curDir = Vector3.left;
			}
		}
		if (otherObject.tag == "FL")
		{
			base.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, base.transform.position.z);
			this.currentP = UnityEngine.Random.Range(this.minP, this.maxP);
			if (this.currentP < 0.5f)
			{
				this.curDir = Vector3.up;
			}
			else if (this.currentP <= 1f)
			{
				this.curDir = Vector3.left;
			}
		}
		// Single-heading nodes snap to the centre and set a fixed heading with no roll.
		if (otherObject.tag == "F")
		{
			base.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, base.transform.position.z);
			this.curDir = Vector3.up;
		}
		if (otherObject.tag == "UU")
		{
			base.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, base.transform.position.z);
			this.curDir = Vector3.up;
		}
		if (otherObject.tag == "R")
		{
			base.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, base.transform.position.z);
			this.curDir = Vector3.right;
		}
		if (otherObject.tag == "B")
		{
			base.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, base.transform.position.z);
			this.curDir = Vector3.down;
		}
		if (otherObject.tag == "L")
		{
			base.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, base.transform.position.z);
			this.curDir = Vector3.left;
		}
	}

	/// <summary>
	/// Undoes the 4-unit slow applied on entering 'jiansu1'.
	/// </summary>
	private void OnTriggerExit(Collider otherObject)
	{
		if (otherObject.tag == "jiansu1")
		{
			this.Speed += 4f;
		}
	}

	/// <summary>
	/// The creature is Stunned and stopped for 3 s (7 - 7 = 0), then Shooting for 12.5 s, then
	/// Dazed for 15 s, then back to Normal. Speed changes by relative amounts, so a 'jiansu1' slow
	/// applied in the meantime still nets out.
	/// </summary>
	private IEnumerator jiaopei()
	{
		this.state = mushu01.State.Stunned;
		this.Speed += -7f;
		yield return new WaitForSeconds(3f);
		this.Speed += 7f;
		this.state = mushu01.State.Shooting;
		yield return new WaitForSeconds(12.5f);
		this.state = mushu01.State.Dazed;
		yield return new WaitForSeconds(15f);
		this.state = mushu01.State.Normal;
		yield break;
	}

	public void Destroy()
	{
		UnityEngine.Object.Destroy(base.gameObject);
		UnityEngine.Object.Instantiate(this.siwang, base.transform.position, base.transform.rotation);
		UnityEngine.Object.Instantiate(this.DropPrefab, base.transform.position, base.transform.rotation);
	}

	/// <summary>
	/// Restores DQlives to 1 whatever hits came in the meantime, unless the creature is gone first.
	/// </summary>
	private IEnumerator dqlives()
	{
		yield return new WaitForSeconds(4f);
		this.DQlives = 1f;
		yield break;
	}

	/// <summary>
	/// Delayed kill used by the trap branches: 0.3 s later it removes the creature and spawns
	/// siwang and DropPrefab.
	/// </summary>
	private IEnumerator Destory()
	{
		yield return new WaitForSeconds(0.3f);
		UnityEngine.Object.Destroy(base.gameObject);
		UnityEngine.Object.Instantiate(this.siwang, base.transform.position, base.transform.rotation);
		UnityEngine.Object.Instantiate(this.DropPrefab, base.transform.position, base.transform.rotation);
		yield break;
	}

	/// <summary>
	/// Burn death after 15 s spawns siwang but no DropPrefab. If the game is paused at that moment,
	/// the coroutine ends without removal, and Update starts another while BurnTimer stays nonzero.
	/// </summary>
	private IEnumerator BDDestory()
	{
		yield return new WaitForSeconds(15f);
		if (PauseState.st == 0)
		{
			UnityEngine.Object.Destroy(base.gameObject);
			UnityEngine.Object.Instantiate(this.siwang, base.transform.position, base.transform.rotation);
		}
		yield break;
	}

	/// <summary>
	/// Runs on every removal path, including "des" cleanup and scene unload, so each of these
	/// lowers the live count; all but a rat that escaped through "des" count as a kill.
	/// </summary>
	private void OnDestroy()
	{
		if (!this.escaped)
		{
			taskJB.killamt++;
		}
		shuamt.amount += -1;
	}

	/// <summary>
	/// Base speed in units per second, shifted by -4/+4 in 'jiansu1' zones and by -7/+7 during
	/// jiaopei.
	/// </summary>
	private float Speed = 7f;

	private bool escaped;

	/// <summary>
	/// Pause offset added to Speed: -10 when PauseState.st is 1 and 0 when it is 0.
	/// </summary>
	private float a;

	private float currentSpeed;

	private float maxP = 1f;

	private float minP;

	/// <summary>
	/// Holds the last random roll, used for both the spawn z offset and junction headings.
	/// </summary>
	public float currentP;

	public Vector3 curDir;

	public WanderingCreature MinionPrefab;

	private float fireRate = 2.5f;

	private float nextFire;

	public float BurnTimer;

	/// <summary>
	/// Hit points against 'DQprojectile'; below 0, Update kills the creature.
	/// </summary>
	public float DQlives = 1f;

	public GameObject BloodEffect;

	public GameObject siwang;

	public GameObject siwangR;

	public GameObject siwangU;

	public Transform swpos;

	private Vector3 xyz;

	public mushu01.State state;

	private GameObject sound;

	public GameObject DropPrefab;

	/// <summary>
	/// Normal, Shooting and Dazed animate by heading; only Shooting spawns, and only Normal accepts
	/// a new 'shu01' meeting.
	/// </summary>
	public enum State
	{
		Normal,
		Stunned,
		Shooting,
		Dazed
	}
}
