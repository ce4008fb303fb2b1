/*
 * Drives one enemy that walks along a grid in one of four unit directions, turns at tagged trigger
 * points, and dies or slows down when it touches tagged hazards. Update picks a sprite animation
 * from state and curDir, applies a global pause modifier and moves the object each frame.
 * OnTriggerEnter is where all collisions change curDir, Speed, state or life. Two coroutines undo
 * temporary effects after a delay. Start and OnDestroy keep shared static counters in step with
 * how many of these enemies exist and how many have died.
 */
using System;
using System.Collections;
using UnityEngine;

public class RatController2 : MonoBehaviour
{
	public enum State
	{
		Walking,
		Damaged
	}

	/// <summary>
	/// Base walking speed in units per second; traps, slow zones and their timed undo all add to or
	/// subtract from it in place, so it can go negative while effects overlap.
	/// </summary>
	private float Speed = 7f;
	/// <summary>
	/// Number of trap slowdowns still running; state goes back to Walking only when this drops to
	/// zero.
	/// </summary>
	private int pauses = 0;

	private float speedModifier;

	private float currentSpeed;

	/// <summary>
	/// Bounds passed to Random.Range for junction rolls; with the float overload both ends can be
	/// returned, which is why each roll's last branch tests &lt;= 1.
	/// </summary>
	private float minP;

	private float maxP = 1f;

	public float currentP;

	/// <summary>
	/// Hit points against DQprojectile hits: starting at 3, the fourth hit before a reset takes it
	/// to -1 and Update then kills the enemy.
	/// </summary>
	public float DQlives = 3f;

	/// <summary>
	/// Movement direction used by Update; the animation and junction logic compare it only against
	/// up, down, left and right.
	/// </summary>
	public Vector3 curDir;

	public GameObject deathEffect;

	public GameObject siwang;

	public GameObject bloodEffect;

	public GameObject siwangR;

	public GameObject siwangU;

	public Transform swpos;

	public State state;

	private GameObject sound;

	private void Start()
	{
		// The object named "sound" is looked up once here and reused by the lives branch of
		// OnTriggerEnter.
		sound = GameObject.Find("sound");
		// Paired with the decrement in OnDestroy so the shared count tracks enemies currently
		// alive.
		shuamt.amount++;
	}

	private void Update()
	{
		// Damaged uses one animation call for right or down and another for left or up; Walking
		// has one call per direction, and a direction outside these four plays nothing new.
		if (state == State.Damaged)
		{
			if (curDir == Vector3.right || curDir == Vector3.down)
			{
				GetComponent<aniSprite>().PlayAnimation(10, 6, 1, 3, 8, 10, 1);
			}
		}
		if (state == State.Damaged)
		{
			if (curDir == Vector3.left || curDir == Vector3.up)
			{
				GetComponent<aniSprite>().PlayAnimation(10, 6, 1, 4, 8, 10, 1);
			}
		}
		if (state == State.Walking)
		{
			if (curDir == Vector3.up)
			{
				GetComponent<aniSprite>().PlayAnimation(10, 6, 0, 2, 6, 7, 0);
			}
			if (curDir == Vector3.right)
			{
				GetComponent<aniSprite>().PlayAnimation(10, 6, 0, 0, 10, 10, 0);
			}
			if (curDir == Vector3.left)
			{
				GetComponent<aniSprite>().PlayAnimation(10, 6, 0, 1, 10, 10, 0);
			}
			if (curDir == Vector3.down)
			{
				GetComponent<aniSprite>().PlayAnimation(10, 6, 0, 5, 6, 7, 0);
			}
		}
		// Destroy takes effect at the end of the frame, so the transform is still readable for the
		// two spawns below.
		if (DQlives < 0f)
		{
			UnityEngine.Object.Destroy(base.gameObject);
			UnityEngine.Object.Instantiate(deathEffect, base.transform.position, base.transform.rotation);
			UnityEngine.Object.Instantiate(siwang, base.transform.position, base.transform.rotation);
		}
		// PauseState.st values other than 0 or 1 leave speedModifier at its last value.
		if (PauseState.st == 1)
		{
			speedModifier = -12f;
		}
		if (PauseState.st == 0)
		{
			speedModifier = 0f;
		}
		currentSpeed = Speed + speedModifier;
		// For example while paused 7 + -12 = -5, clamped to 0, so the enemy stands still instead
		// of walking backwards.
		if (currentSpeed < 0f)
		{
			currentSpeed = 0f;
		}
		// Scaling by frame time makes the distance per second independent of frame rate.
		float step = currentSpeed * Time.deltaTime;
		base.transform.Translate(curDir * step);
	}

	/// <summary>
	/// Each branch compares the tag of the touched collider, so only one branch acts per contact.
	/// </summary>
	private void OnTriggerEnter(Collider otherObject)
	{
		if (otherObject.tag == "lives")
		{
			GameHud.lives += -1;
			taskJB.lives += -1;
			// After this, none of the direction checks in Update or in the projectile death branch
			// match curDir.
			curDir = Vector3.forward;
			sound.GetComponent<audio00>().laoshu.Play();
			sound.GetComponent<audio00>().CrowSound.Play();
		}
		if (otherObject.tag == "ciwei")
		{
			Crawler crawler = otherObject.gameObject.GetComponent<Crawler>();
			// The enemy dies only when the touched Crawler's move field equals exactly 1.
			if (crawler.move == 1f)
			{
				UnityEngine.Object.Destroy(base.gameObject);
				UnityEngine.Object.Instantiate(deathEffect, base.transform.position, base.transform.rotation);
				UnityEngine.Object.Instantiate(siwang, base.transform.position, base.transform.rotation);
			}
		}
		if (otherObject.tag == "DQprojectile")
		{
			DQlives += -1f;
			// Each hit schedules its own reset to 3 four seconds later, so a kill needs four hits
			// landing before the earliest pending reset fires.
			StartCoroutine(dqlives());
		}
		// The death pose spawned depends on curDir: up and down use siwangU, left and right use
		// siwangR, and left takes its rotation from swpos instead of this object.
		if (otherObject.tag == "projectile" || otherObject.tag == "projectileEE" || otherObject.tag == "proEEL" || otherObject.tag == "szskill")
		{
			UnityEngine.Object.Destroy(base.gameObject);
			UnityEngine.Object.Instantiate(deathEffect, base.transform.position, base.transform.rotation);
			if (curDir == Vector3.up)
			{
				UnityEngine.Object.Instantiate(siwangU, base.transform.position, base.transform.rotation);
			}
			if (curDir == Vector3.right)
			{
				UnityEngine.Object.Instantiate(siwangR, base.transform.position, base.transform.rotation);
			}
			if (curDir == Vector3.left)
			{
				UnityEngine.Object.Instantiate(siwangR, base.transform.position, swpos.transform.rotation);
			}
			if (curDir == Vector3.down)
			{
				UnityEngine.Object.Instantiate(siwangU, base.transform.position, base.transform.rotation);
			}
		}
		if (otherObject.tag == "jxshukill")
		{
			UnityEngine.Object.Destroy(base.gameObject);
			UnityEngine.Object.Instantiate(deathEffect, base.transform.position, base.transform.rotation);
			UnityEngine.Object.Instantiate(bloodEffect, base.transform.position, Quaternion.identity);
		}
		// Each trap variant switches to Damaged, starts a timed slowdown and tells the trap
		// component to remove itself; the branches differ only in the component type.
		if (otherObject.tag == "jiazi")
		{
			state = State.Damaged;
			StartCoroutine(speed());
			BearTrap bearTrap = otherObject.gameObject.GetComponent<BearTrap>();
			bearTrap.destroyJiazi();
		}
		if (otherObject.tag == "jiazi01")
		{
			state = State.Damaged;
			StartCoroutine(speed());
			TutorialBearTrap tutorialTrap = otherObject.gameObject.GetComponent<TutorialBearTrap>();
			tutorialTrap.destroyJiazi();
		}
		if (otherObject.tag == "jiazilevel")
		{
			state = State.Damaged;
			StartCoroutine(speed());
			Jiazilevel jiazilevel = otherObject.gameObject.GetComponent<Jiazilevel>();
			jiazilevel.destroyJiazi();
		}
		if (otherObject.tag == "eee")
		{
			state = State.Damaged;
			StartCoroutine(speed());
			DirectionalTurret turret = otherObject.gameObject.GetComponent<DirectionalTurret>();
			turret.destroyeee();
		}
		if (otherObject.tag == "eee03")
		{
			state = State.Damaged;
			StartCoroutine(speed());
			EyeEnemy eyeEnemy = otherObject.gameObject.GetComponent<EyeEnemy>();
			eyeEnemy.destroyeee();
		}
		if (otherObject.tag == "eeelevel")
		{
			state = State.Damaged;
			StartCoroutine(speed());
			eeelevel eeelevel = otherObject.gameObject.GetComponent<eeelevel>();
			eeelevel.destroyeee();
		}
		// Undone by the matching OnTriggerExit; with a trap active as well, 7 - 5 - 7 = -5, and
		// Update clamps that to 0.
		if (otherObject.tag == "jiansu1")
		{
			Speed += -5f;
		}
		// Reverses direction; -Vector3.left is Vector3.right.
		if (otherObject.tag == "shikuai")
		{
			if (curDir == Vector3.left)
			{
				curDir = -Vector3.left;
			}
			else if (curDir == Vector3.right)
			{
				curDir = Vector3.left;
			}
			else if (curDir == Vector3.up)
			{
				curDir = Vector3.down;
			}
			else if (curDir == Vector3.down)
			{
				curDir = Vector3.up;
			}
		}
		// Junction branches first snap x and y onto the trigger's centre, keeping z, so the enemy
		// leaves on the grid line, then roll currentP to choose the exit; here each of four
		// directions gets a quarter, for example 0.6 gives right.
		if (otherObject.tag == "FRBL")
		{
			base.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, base.transform.position.z);
			currentP = UnityEngine.Random.Range(minP, maxP);
			if (currentP < 0.25f)
			{
				curDir = Vector3.left;
			}
			else if (currentP < 0.5f)
			{
				curDir = Vector3.up;
			}
			else if (currentP < 0.75f)
			{
				curDir = Vector3.right;
			}
			else if (currentP <= 1f)
			{
				curDir = Vector3.down;
			}
		}
		// Left with 75% chance, down otherwise.
		if (otherObject.tag == "LLD")
		{
			base.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, base.transform.position.z);
			currentP = UnityEngine.Random.Range(minP, maxP);
			if (currentP < 0.75f)
			{
				curDir = Vector3.left;
			}
			else if (currentP <= 1f)
			{
				curDir = Vector3.down;
			}
		}
		// The UU junctions weight up at 80% and split the remaining 20% evenly between two other
		// directions, for example 0.85 gives left here.
		if (otherObject.tag == "UURL")
		{
			base.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, base.transform.position.z);
			currentP = UnityEngine.Random.Range(minP, maxP);
			if (currentP < 0.8f)
			{
				curDir = Vector3.up;
			}
			else if (currentP < 0.9f)
			{
				curDir = Vector3.left;
			}
			else if (currentP <= 1f)
			{
				curDir = Vector3.right;
			}
		}
		if (otherObject.tag == "UULD")
		{
			base.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, base.transform.position.z);
			currentP = UnityEngine.Random.Range(minP, maxP);
			if (currentP < 0.8f)
			{
				curDir = Vector3.up;
			}
			else if (currentP < 0.9f)
			{
				curDir = Vector3.down;
			}
			else if (currentP <= 1f)
			{
				curDir = Vector3.left;
			}
		}
		if (otherObject.tag == "UURD")
		{
			base.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, base.transform.position.z);
			currentP = UnityEngine.Random.Range(minP, maxP);
			if (currentP < 0.8f)
			{
				curDir = Vector3.up;
			}
			else if (currentP < 0.9f)
			{
				curDir = Vector3.down;
			}
			else if (currentP <= 1f)
			{
				curDir = Vector3.right;
			}
		}
		// Three-way junctions split at 0.33 and 0.66, so the last direction gets a slightly larger
		// share, about 0.34.
		if (otherObject.tag == "FRL")
		{
			base.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, base.transform.position.z);
			currentP = UnityEngine.Random.Range(minP, maxP);
			if (currentP < 0.33f)
			{
				curDir = Vector3.left;
			}
			else if (currentP < 0.66f)
			{
				curDir = Vector3.up;
			}
			else if (currentP <= 1f)
			{
				curDir = Vector3.right;
			}
		}
		if (otherObject.tag == "FRB")
		{
			base.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, base.transform.position.z);
			currentP = UnityEngine.Random.Range(minP, maxP);
			if (currentP < 0.33f)
			{
				curDir = Vector3.up;
			}
			else if (currentP < 0.66f)
			{
				curDir = Vector3.right;
			}
			else if (currentP <= 1f)
			{
				curDir = Vector3.down;
			}
		}
		if (otherObject.tag == "RBL")
		{
			base.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, base.transform.position.z);
			currentP = UnityEngine.Random.Range(minP, maxP);
			if (currentP < 0.33f)
			{
				curDir = Vector3.right;
			}
			else if (currentP < 0.66f)
			{
				curDir = Vector3.down;
			}
			else if (currentP <= 1f)
			{
				curDir = Vector3.left;
			}
		}
		if (otherObject.tag == "FBL")
		{
			base.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, base.transform.position.z);
			currentP = UnityEngine.Random.Range(minP, maxP);
			if (currentP < 0.33f)
			{
				curDir = Vector3.up;
			}
			else if (currentP < 0.66f)
			{
				curDir = Vector3.down;
			}
			else if (currentP <= 1f)
			{
				curDir = Vector3.left;
			}
		}
		// Two-way junctions split evenly at 0.5.
		if (otherObject.tag == "FB")
		{
			base.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, base.transform.position.z);
			currentP = UnityEngine.Random.Range(minP, maxP);
			if (currentP < 0.5f)
			{
				curDir = Vector3.up;
			}
			else if (currentP <= 1f)
			{
				curDir = Vector3.down;
			}
		}
		if (otherObject.tag == "FR")
		{
			base.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, base.transform.position.z);
			currentP = UnityEngine.Random.Range(minP, maxP);
			if (currentP < 0.5f)
			{
				curDir = Vector3.up;
			}
			else if (currentP <= 1f)
			{
				curDir = Vector3.right;
			}
		}
		if (otherObject.tag == "RB")
		{
			base.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, base.transform.position.z);
			currentP = UnityEngine.Random.Range(minP, maxP);
			if (currentP < 0.5f)
			{
				curDir = Vector3.right;
			}
			else if (currentP <= 1f)
			{
				curDir = Vector3.down;
			}
		}
		if (otherObject.tag == "BL")
		{
			base.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, base.transform.position.z);
			currentP = UnityEngine.Random.Range(minP, maxP);
			if (currentP < 0.5f)
			{
				curDir = Vector3.down;
			}
			else if (currentP <= 1f)
			{
				curDir = Vector3.left;
			}
		}
		if (otherObject.tag == "FL")
		{
			base.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, base.transform.position.z);
			currentP = UnityEngine.Random.Range(minP, maxP);
			if (currentP < 0.5f)
			{
				curDir = Vector3.up;
			}
			else if (currentP <= 1f)
			{
				curDir = Vector3.left;
			}
		}
		// These tags snap to the trigger centre like the junctions but always set the same
		// direction without a roll.
		if (otherObject.tag == "F")
		{
			base.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, base.transform.position.z);
			curDir = Vector3.up;
		}
		if (otherObject.tag == "UU")
		{
			base.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, base.transform.position.z);
			curDir = Vector3.up;
		}
		if (otherObject.tag == "R")
		{
			base.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, base.transform.position.z);
			curDir = Vector3.right;
		}
		if (otherObject.tag == "B")
		{
			base.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, base.transform.position.z);
			curDir = Vector3.down;
		}
		if (otherObject.tag == "L")
		{
			base.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, base.transform.position.z);
			curDir = Vector3.left;
		}
	}

	private void OnTriggerExit(Collider otherObject)
	{
		// Restores the 5 taken off when the same slow zone was entered.
		if (otherObject.tag == "jiansu1")
		{
			Speed += 5f;
		}
	}

	/// <summary>
	/// Started once per DQprojectile hit; it always resets to the full 3 rather than adding one
	/// back.
	/// </summary>
	private IEnumerator dqlives()
	{
		yield return new WaitForSeconds(4f);
		DQlives = 3f;
	}

	/// <summary>
	/// Overlapping trap hits stack: two hits give 7 - 7 - 7 = -7, clamped to 0 in Update, and each
	/// coroutine later restores its own 7, with pauses deciding when Walking resumes.
	/// </summary>
	private IEnumerator speed()
	{
		pauses++;
		Speed += -7f;
		yield return new WaitForSeconds(0.8f);
		Speed += 7f;
		pauses--;
		if (pauses==0) state = State.Walking;
	}

	/// <summary>
	/// Runs for every destruction of this object, so the kill counters rise whichever branch
	/// destroyed it, and the live count drops to match Start.
	/// </summary>
	private void OnDestroy()
	{
		GameProgress.killamount++;
		taskJB.killamt++;
		shuamt.amount += -1;
	}
}
