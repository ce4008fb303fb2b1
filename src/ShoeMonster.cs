/*
 * An enemy unit moves every frame along a direction vector at Speed + Speed2, and direction tags
 * on path nodes steer it: the node snaps it into place and picks a new direction, often by a
 * weighted random draw. Other trigger tags damage, heal, slow or stun it. A stun sets state to
 * Broken and runs a coroutine that takes 12 from Speed for a while, then restores it and returns
 * to Walking. The first time health falls below 10, a one-shot skill stuns it, spawns effects and
 * adds a lasting speed bonus of 8. Start and OnDestroy keep the shared shuamt counters paired, and
 * OnGUI draws a health bar measured against 22.
 */
using System;
using System.Collections;
using UnityEngine;

public class ShoeMonster : MonoBehaviour
{
	/// <summary>
	/// Both shuamt counters go up here and down in OnDestroy, so every instance is counted exactly
	/// once while it exists.
	/// </summary>
	private void Start()
	{
		shuamt.amount++;
		// The object is looked up by name once and kept, because its audio00 component is needed
		// for the death sound in Update.
		this.sound = GameObject.Find("sound");
		shuamt.bossamt++;
	}

	private void Update()
	{
		// The volume is read again every frame, so a change to audio00.EffectVolume takes effect
		// on a live monster at once.
		this.AttackSound.volume = (float)audio00.EffectVolume;
		// While Broken, one of four animations is chosen by facing. If curDir is forward (set by
		// the "lives" tag), none of these branches match, so no Broken animation is requested.
		if (this.state == ShoeMonster.State.Broken && this.curDir == Vector3.right)
		{
			base.GetComponent<aniSprite>().PlayAnimation(6, 8, 0, 6, 5, 8, 1);
		}
		if (this.state == ShoeMonster.State.Broken && this.curDir == Vector3.down)
		{
			base.GetComponent<aniSprite>().PlayAnimation(6, 8, 0, 4, 5, 8, 1);
		}
		if (this.state == ShoeMonster.State.Broken && this.curDir == Vector3.left)
		{
			base.GetComponent<aniSprite>().PlayAnimation(6, 8, 0, 7, 5, 8, 1);
		}
		if (this.state == ShoeMonster.State.Broken && this.curDir == Vector3.up)
		{
			base.GetComponent<aniSprite>().PlayAnimation(6, 8, 0, 5, 5, 8, 1);
		}
		// Speed2 is only ever 0 or 8 in this class. That means exactly one of each pair matches:
		// the first four before the skill fires, and the last four (same rows, larger sixth
		// argument) after it.
		if (this.state == ShoeMonster.State.Walking)
		{
			if (this.curDir == Vector3.up && this.Speed2 < 1f)
			{
				base.GetComponent<aniSprite>().PlayAnimation(6, 8, 0, 2, 6, 9, 0);
			}
			if (this.curDir == Vector3.right && this.Speed2 < 1f)
			{
				base.GetComponent<aniSprite>().PlayAnimation(6, 8, 0, 1, 5, 8, 0);
			}
			if (this.curDir == Vector3.left && this.Speed2 < 1f)
			{
				base.GetComponent<aniSprite>().PlayAnimation(6, 8, 0, 0, 5, 8, 0);
			}
			if (this.curDir == Vector3.down && this.Speed2 < 1f)
			{
				base.GetComponent<aniSprite>().PlayAnimation(6, 8, 0, 3, 6, 9, 0);
			}
			if (this.curDir == Vector3.up && this.Speed2 > 1f)
			{
				base.GetComponent<aniSprite>().PlayAnimation(6, 8, 0, 2, 6, 14, 0);
			}
			if (this.curDir == Vector3.right && this.Speed2 > 1f)
			{
				base.GetComponent<aniSprite>().PlayAnimation(6, 8, 0, 1, 5, 14, 0);
			}
			if (this.curDir == Vector3.left && this.Speed2 > 1f)
			{
				base.GetComponent<aniSprite>().PlayAnimation(6, 8, 0, 0, 5, 14, 0);
			}
			if (this.curDir == Vector3.down && this.Speed2 > 1f)
			{
				base.GetComponent<aniSprite>().PlayAnimation(6, 8, 0, 3, 6, 14, 0);
			}
		}
		// Destroy is deferred to the end of the frame, so the Instantiate calls after it still
		// read this object's current position.
		if (this.live < 1f)
		{
			this.sound.GetComponent<audio00>().XzDeathSound.Play();
			UnityEngine.Object.Destroy(base.gameObject);
			UnityEngine.Object.Instantiate(this.baodai, base.transform.position, Quaternion.identity);
			UnityEngine.Object.Instantiate(this.DeathPrefab, base.transform.position, base.transform.rotation);
			UnityEngine.Object.Instantiate(this.siwang, base.transform.position, base.transform.rotation);
		}
		// Setting skill to 1 makes this fire only once; it also makes later "speedskill" triggers
		// do nothing. For example, from 22 health, seven "projectile" hits of 2 leave 8, which is
		// below 10, so the skill fires.
		if (this.live < 10f && this.skill == 0f)
		{
			this.skill = 1f;
			this.state = ShoeMonster.State.Broken;
			base.StartCoroutine(this.speed2());
		}
		// Stacked penalties can drive the sum negative. For example, a stun takes 12 from 12 and
		// "jiansu1" takes another 5, giving -5, which is clamped to 0 so the monster stops instead
		// of moving backwards.
		this.currentSpeed = this.Speed + this.Speed2;
		if (this.currentSpeed < 0f) this.currentSpeed = 0f;
		// Scaling by deltaTime keeps the distance per second the same at any frame rate; Translate
		// moves in the object's local space.
		float d = this.currentSpeed * Time.deltaTime;
		base.transform.Translate(this.curDir * d);
	}

	private void OnTriggerEnter(Collider otherObject)
	{
		// Forward is the z axis, which none of the node or reversal branches below compare
		// against, so after this the monster keeps moving along z.
		if (otherObject.tag == "lives")
		{
			GameHud.lives = 0;
			this.curDir = Vector3.forward;
		}
		if (otherObject.tag == "ciwei")
		{
			Crawler component = otherObject.gameObject.GetComponent<Crawler>();
			// A Crawler only does damage while its move field equals exactly 1.
			if (component.move == 1f)
			{
				this.live += -3f;
				UnityEngine.Object.Instantiate(this.HitBloodEffect, base.transform.position, Quaternion.identity);
			}
		}
		// These tags set health straight to 0; the actual death and its spawns happen on the next
		// Update check.
		if (otherObject.tag == "jxshukill" || otherObject.tag == "szskill")
		{
			this.live = 0f;
			UnityEngine.Object.Instantiate(this.BloodEffect, base.transform.position, Quaternion.identity);
		}
		// Damage per hit is 0.7 here, 2 for "projectile", 0.5 for "proEEL" and 0.3 for
		// "projectileEE", each with a small hit effect.
		if (otherObject.tag == "DQprojectile")
		{
			this.live += -0.7f;
			UnityEngine.Object.Instantiate(this.HitBloodEffect, base.transform.position, Quaternion.identity);
		}
		if (otherObject.tag == "projectile")
		{
			this.live += -2f;
			UnityEngine.Object.Instantiate(this.HitBloodEffect, base.transform.position, Quaternion.identity);
		}
		if (otherObject.tag == "proEEL")
		{
			this.live += -0.5f;
			UnityEngine.Object.Instantiate(this.HitBloodEffect, base.transform.position, Quaternion.identity);
		}
		if (otherObject.tag == "projectileEE")
		{
			this.live += -0.3f;
			UnityEngine.Object.Instantiate(this.HitBloodEffect, base.transform.position, Quaternion.identity);
		}
		// Adds 5 to base Speed with no timer; only accepted before the low-health skill has fired.
		if (otherObject.tag == "speedskill" && this.skill == 0f)
		{
			this.Speed += 5f;
			UnityEngine.Object.Instantiate(this.bfspeed, this.EffectAnchor.transform.position, Quaternion.identity);
		}
		if (otherObject.tag == "liveskill")
		{
			// Health has no upper cap here, so above 22 the health bar drawn in OnGUI runs longer
			// than its background.
			this.live += 8f;
			UnityEngine.Object.Instantiate(this.bflive, this.EffectAnchor.transform.position, Quaternion.identity);
		}
		// Each trap-style tag plays the hit sound, starts a one-second stun and tells the trap to
		// remove itself. If two stuns overlap, Speed drops by 24, and the first coroutine to
		// finish sets Walking while the second is still running.
		if (otherObject.tag == "jiazi")
		{
			this.AttackSound.Play();
			this.state = ShoeMonster.State.Broken;
			base.StartCoroutine(this.speed());
			BearTrap component2 = otherObject.gameObject.GetComponent<BearTrap>();
			component2.destroyJiazi();
		}
		if (otherObject.tag == "jiazilevel")
		{
			this.AttackSound.Play();
			this.state = ShoeMonster.State.Broken;
			base.StartCoroutine(this.speed());
			Jiazilevel component3 = otherObject.gameObject.GetComponent<Jiazilevel>();
			component3.destroyJiazi();
		}
		if (otherObject.tag == "eee")
		{
			this.AttackSound.Play();
			this.state = ShoeMonster.State.Broken;
			base.StartCoroutine(this.speed());
			DirectionalTurret component4 = otherObject.gameObject.GetComponent<DirectionalTurret>();
			component4.destroyeee();
		}
		if (otherObject.tag == "eeelevel")
		{
			this.AttackSound.Play();
			this.state = ShoeMonster.State.Broken;
			base.StartCoroutine(this.speed());
			eeelevel component5 = otherObject.gameObject.GetComponent<eeelevel>();
			component5.destroyeee();
		}
		// The 5-point slow lasts only while the monster is inside the trigger; OnTriggerExit adds
		// it back.
		if (otherObject.tag == "jiansu1")
		{
			this.Speed += -5f;
		}
		if (otherObject.tag == "shikuai")
		{
			// Reverses the current direction (-Vector3.left is right). Any other vector, such as
			// forward, is left unchanged.
			if (this.curDir == Vector3.left)
			{
				this.curDir = -Vector3.left;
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
		if (otherObject.tag == "bd")
		{
			this.AttackSound.Play();
			this.state = ShoeMonster.State.Broken;
			base.StartCoroutine(this.speed());
			Barricade component6 = otherObject.gameObject.GetComponent<Barricade>();
			component6.state = Barricade.State.close;
			component6.Destroyzs();
		}
		// Direction nodes keep the monster's z, snap its x and y to the node's centre, then draw
		// currentP in [minP, maxP] = [0, 1]. Here the split is 25% left, 25% right and 50% up.
		// Random.Range with floats can return the max, which the <= 1 branch catches.
		if (otherObject.tag == "FRBL")
		{
			base.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, base.transform.position.z);
			this.currentP = UnityEngine.Random.Range(this.minP, this.maxP);
			if (this.currentP < 0.25f)
			{
				this.curDir = Vector3.left;
			}
			else if (this.currentP < 0.5f)
			{
				this.curDir = Vector3.right;
			}
			else if (this.currentP <= 1f)
			{
				this.curDir = Vector3.up;
			}
		}
		if (otherObject.tag == "LLD")
		{
			base.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, base.transform.position.z);
			this.currentP = UnityEngine.Random.Range(this.minP, this.maxP);
			// 75% left, 25% down.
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
			// 90% up, 5% left, 5% right.
			if (this.currentP < 0.9f)
			{
				this.curDir = Vector3.up;
			}
			else if (this.currentP < 0.95f)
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
			if (this.currentP < 0.9f)
			{
				this.curDir = Vector3.up;
			}
			else if (this.currentP <= 1f)
			{
				this.curDir = Vector3.right;
			}
		}
		if (otherObject.tag == "UULD")
		{
			base.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, base.transform.position.z);
			this.currentP = UnityEngine.Random.Range(this.minP, this.maxP);
			// 80% up, 10% down, 10% left.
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
				this.curDir = Vector3.left;
			}
		}
		if (otherObject.tag == "FRL")
		{
			base.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, base.transform.position.z);
			this.currentP = UnityEngine.Random.Range(this.minP, this.maxP);
			// Roughly a third each for left, up and right.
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
			// 20% right, 20% down, 60% up.
			if (this.currentP < 0.2f)
			{
				this.curDir = Vector3.right;
			}
			else if (this.currentP < 0.4f)
			{
				this.curDir = Vector3.down;
			}
			else if (this.currentP <= 1f)
			{
				this.curDir = Vector3.up;
			}
		}
		if (otherObject.tag == "RBL")
		{
			base.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, base.transform.position.z);
			this.currentP = UnityEngine.Random.Range(this.minP, this.maxP);
			// 33% right, 27% down, 40% left.
			if (this.currentP < 0.33f)
			{
				this.curDir = Vector3.right;
			}
			else if (this.currentP < 0.6f)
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
			// 60% up, 15% down, 25% left.
			if (this.currentP < 0.6f)
			{
				this.curDir = Vector3.up;
			}
			else if (this.currentP < 0.75f)
			{
				this.curDir = Vector3.down;
			}
			else if (this.currentP <= 1f)
			{
				this.curDir = Vector3.left;
			}
		}
		// Single-exit nodes set a fixed direction after snapping to the node.
		if (otherObject.tag == "FB")
		{
			base.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, base.transform.position.z);
			this.currentP = UnityEngine.Random.Range(this.minP, this.maxP);
			this.curDir = Vector3.up;
		}
		if (otherObject.tag == "FR")
		{
			base.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, base.transform.position.z);
			this.currentP = UnityEngine.Random.Range(this.minP, this.maxP);
			// 80% up, 20% right; the "FL" node below uses the same split with left.
			if (this.currentP < 0.8f)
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
			this.curDir = Vector3.right;
		}
		if (otherObject.tag == "BL")
		{
			base.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, base.transform.position.z);
			this.currentP = UnityEngine.Random.Range(this.minP, this.maxP);
			this.curDir = Vector3.left;
		}
		if (otherObject.tag == "FL")
		{
			base.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, base.transform.position.z);
			this.currentP = UnityEngine.Random.Range(this.minP, this.maxP);
			if (this.currentP < 0.8f)
			{
				this.curDir = Vector3.up;
			}
			else if (this.currentP <= 1f)
			{
				this.curDir = Vector3.left;
			}
		}
		// These one-letter tags snap to the node and set a fixed direction without drawing a
		// random value.
		if (otherObject.tag == "F")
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

	private void OnTriggerExit(Collider otherObject)
	{
		if (otherObject.tag == "jiansu1")
		{
			// Undoes the 5-point slow applied when the monster entered the "jiansu1" trigger.
			this.Speed += 5f;
		}
	}

	private void OnGUI()
	{
		Vector3 vector = Camera.main.WorldToScreenPoint(base.gameObject.transform.position);
		// Screen y is flipped because GUI coordinates start at the top left while
		// WorldToScreenPoint starts at the bottom left.
		Vector3 vector2 = new Vector3(vector.x, (float)Screen.height - vector.y, 0f);
		GUI.DrawTexture(new Rect(vector2.x - 30f, vector2.y - 40f, 50f, 5f), this.live01);
		// The bar is 50 pixels wide at 22 health. For example, 11 health draws a bar 25 pixels
		// wide.
		GUI.DrawTexture(new Rect(vector2.x - 30f, vector2.y - 40f, 50f * this.live / 22f, 5f), this.live02);
	}

	/// <summary>
	/// A one-second stun: subtracting 12 cancels the base Speed of 12, so the monster stands still
	/// until Walking is restored.
	/// </summary>
	private IEnumerator speed()
	{
		this.Speed += -12f;
		yield return new WaitForSeconds(1f);
		this.Speed += 12f;
		this.state = ShoeMonster.State.Walking;
		yield break;
	}

	/// <summary>
	/// The skill stun: after 0.5 s it spawns its effect and speed objects, and after another 0.5 s
	/// it restores Speed. Setting Speed2 to 8 then raises walking speed from 12 to 20 and switches
	/// to the faster animation set.
	/// </summary>
	private IEnumerator speed2()
	{
		this.Speed += -12f;
		yield return new WaitForSeconds(0.5f);
		UnityEngine.Object.Instantiate(this.fxskill, this.EffectAnchor.transform.position, Quaternion.identity);
		UnityEngine.Object.Instantiate(this.speedskill, base.transform.position, Quaternion.identity);
		UnityEngine.Object.Instantiate(this.bfspeed, this.EffectAnchor.transform.position, Quaternion.identity);
		yield return new WaitForSeconds(0.5f);
		this.Speed += 12f;
		this.state = ShoeMonster.State.Walking;
		this.Speed2 = 8f;
		yield break;
	}

	private void OnDestroy()
	{
		// This runs on every destruction of the object, not only deaths from damage, and it
		// balances the increments made in Start.
		GameProgress.killamount++;
		shuamt.bossamt--;
		shuamt.amount--;
	}

	/// <summary>
	/// The base speed; each stun takes away exactly this much.
	/// </summary>
	private float Speed = 12f;

	private float currentSpeed;

	/// <summary>
	/// The bonus speed, 0 until the low-health skill sets it to 8.
	/// </summary>
	private float Speed2;

	/// <summary>
	/// A once-only flag: 0 before the low-health skill, 1 after it.
	/// </summary>
	private float skill;

	/// <summary>
	/// minP and maxP bound the random draw used by the direction nodes.
	/// </summary>
	private float minP;

	private float maxP = 1f;

	public float currentP;

	public Vector3 curDir;

	/// <summary>
	/// The starting health; OnGUI also treats 22 as a full bar.
	/// </summary>
	private float live = 22f;

	public GameObject DeathPrefab;

	public GameObject siwang;

	public GameObject BloodEffect;

	public GameObject HitBloodEffect;

	public GameObject baodai;

	public GameObject speedskill;

	public GameObject bflive;

	public GameObject bfspeed;

	public GameObject fxskill;

	public Transform EffectAnchor;

	public Texture live01;

	public Texture live02;

	public ShoeMonster.State state;

	public AudioSource AttackSound;

	private GameObject sound;

	public enum State
	{
		Walking,
		Broken
	}
}
