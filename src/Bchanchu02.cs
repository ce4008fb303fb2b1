/*
 * Drives a boss enemy that walks a path in one of four directions, reacts to floor markers and
 * hazards through trigger contacts, and draws its own health bar. OnTriggerEnter changes the
 * shared fields curDir, live, Speed and state. Update then picks the sprite animation from state
 * and curDir, checks for death and the one-time heal, and moves the object. The speed and lives
 * coroutines slow the boss to a halt and share the pauses counter, so state returns to Walking
 * only after every pending stop has ended. Start and OnDestroy keep the shuamt counters balanced
 * while the object exists.
 */
using UnityEngine;
using System.Collections;

public class Bchanchu02 : MonoBehaviour {
	/// <summary>
	/// Base speed in units per second. Each stop coroutine subtracts 6 and later adds it back, so a
	/// single stop brings the boss to exactly 0.
	/// </summary>
	private float Speed = 6; //速度
	/// <summary>
	/// Counts stop coroutines that are still waiting. State goes back to Walking only when this
	/// drops back to 0.
	/// </summary>
	private int pauses = 0;
	public enum State{Walking,Damaged}; //状态
	/// <summary>
	/// Stays 0 until the heal skill fires, then becomes 1, so the heal happens at most once per
	/// life.
	/// </summary>
	private float skill; //技能
	private float minP = 0; //随机数最小
	private float maxP = 1; //随机数最大
	/// <summary>
	/// Holds the last roll from Random.Range(minP, maxP). The float overload includes both ends, so
	/// rolls lie in 0..1 and the closing &lt;= 1 branches catch every roll.
	/// </summary>
	public float currentP; //随机数值
	public Vector3 curDir; //方向
	public GameObject liveskill; //生命技能
	public GameObject ExplosionEffect,siwang,HitEffect,SmallHitEffect,fxskill,bflive,bfspeed,baodai; //特效
	/// <summary>
	/// Health out of 25. OnGUI scales the bar against 25, and once health falls below 1 the object
	/// dies on the next Update.
	/// </summary>
	private float live = 25; //血量
	public Texture live01,live02; //血量图
	/// <summary>
	/// Spawn point for buff and skill effects, separate from the boss's own position.
	/// </summary>
	public Transform EffectAnchor;
	public State state; //状态
	public AudioSource HitSound; //撞击声
	private GameObject sound;
	// Use this for initialization

	void Start () {
		// Looked up once by name and used at death to play the shared death sound.
		sound = GameObject.Find("sound"); //声音
		// Matched by the decrements in OnDestroy.
		shuamt.amount ++;
		shuamt.bossamt ++;
	}
	
	// Update is called once per frame
	void Update () {
		// Copies the global effect volume every frame, so a settings change takes effect at once.
		HitSound.volume = audio00.EffectVolume;
		// State is either Damaged or Walking, so only one of these branches plays per frame. A
		// direction outside the four axes, such as forward after reaching the player, plays no
		// animation.
		if(state == State.Damaged && curDir == Vector3.right) { //受伤动画
			GetComponent<aniSprite>().PlayAnimation(8,8,0,7,7,8,1);
		}
		if(state == State.Damaged && curDir == Vector3.down) { //受伤动画
			GetComponent<aniSprite>().PlayAnimation(8,8,0,4,6,8,1);
		}
		if(state == State.Damaged && curDir == Vector3.left) { //受伤动画
			GetComponent<aniSprite>().PlayAnimation(8,8,0,6,7,8,1);
		}
		if(state == State.Damaged && curDir == Vector3.up) { //受伤动画
			GetComponent<aniSprite>().PlayAnimation(8,8,0,5,6,8,1);
		}
		if(state == State.Walking) { //行走动画
			if(curDir == Vector3.up) { 
				GetComponent<aniSprite>().PlayAnimation(8,8,0,2,8,5,0);
			}
			if(curDir == Vector3.right) {
				GetComponent<aniSprite>().PlayAnimation(8,8,0,0,8,5,0);
			}
			if(curDir == Vector3.left) {
				GetComponent<aniSprite>().PlayAnimation(8,8,0,1,8,5,0);		
			}		
			if(curDir == Vector3.down) {
				GetComponent<aniSprite>().PlayAnimation(8,8,0,3,8,5,0);
			}
		}
		// Unity defers Destroy until the end of the frame, so transform.position is still valid
		// for the Instantiate calls below.
		if(live < 1) { //死亡
			sound.GetComponent<audio00>().ccsiwang.Play();
			Destroy(gameObject);
			Instantiate(baodai, transform.position, Quaternion.identity);
			Instantiate(ExplosionEffect, transform.position, transform.rotation);
			Instantiate(siwang, transform.position, transform.rotation);
		}
		// Example: starting from 25 health, eight projectile hits of 2 each leave 9, which
		// triggers this branch. Skill becomes 1 so the branch never fires again, and the lives
		// coroutine stops the boss and adds 10 health one second later.
		if(live < 10 && skill == 0) { //技能
			skill = 1;
			state = State.Damaged;
			StartCoroutine(lives());
		}
		
		// Speed goes negative when stops overlap. Two stops at once give 6 - 6 - 6 = -6, and the
		// clamp keeps the boss still instead of moving it backward.
		float distance = Speed * Time.deltaTime;
		if(distance < 0) distance = 0;
		transform.Translate (curDir * distance);	//移动	
	}
	void OnTriggerEnter(Collider otherObject) {
		// Reaching the player's target sets lives to 0 and turns the boss to forward, which moves
		// it along z, outside the four path directions.
		if (otherObject.tag == "lives") { //攻击玩家
			GameHud.lives = 0;
			curDir = Vector3.forward;
		}
		if(otherObject.tag == "ciwei") { //刺猬攻击
			Crawler cw = (Crawler)otherObject.gameObject.GetComponent ("Crawler");
			// A crawler only does damage while its move flag is 1.
			if(cw.move == 1) {
				live += -9;
				Instantiate(SmallHitEffect,transform.position,Quaternion.identity);
			}
		}
		// Setting live to 0 lets the next Update run the death branch.
		if(otherObject.tag == "jxshukill" ||otherObject.tag == "szskill") { //技能秒杀
			live = 0;
			Instantiate(HitEffect,transform.position,Quaternion.identity);
		}
		if (otherObject.tag == "DQprojectile") { //被攻击
			live += -0.1f;
			Instantiate(SmallHitEffect,transform.position,Quaternion.identity);
		}
		if (otherObject.tag == "projectile") { //被攻击
			live += -2;
			Instantiate(SmallHitEffect,transform.position,Quaternion.identity);
		}
		if (otherObject.tag == "proEEL") { //被攻击
			live += -0.5f;
			Instantiate(SmallHitEffect,transform.position,Quaternion.identity);
		}
		if (otherObject.tag == "projectileEE") { //被攻击
			live += -0.3f;
			Instantiate(SmallHitEffect,transform.position,Quaternion.identity);
		}
		// The 5 is never subtracted again anywhere in this class.
		if(otherObject.tag == "speedskill") { //增加速度
			Speed += 5;
			Instantiate(bfspeed, this.EffectAnchor.transform.position,Quaternion.identity);
		}
		if(otherObject.tag == "liveskill") { //增加血量
			// This can raise live above 25. The fill bar in OnGUI then draws wider than its 50
			// pixel background.
			live += 8;
			Instantiate(bflive, this.EffectAnchor.transform.position,Quaternion.identity);
		}
		// Each hazard below stops the boss for one second through speed() and then tells the
		// hazard to remove itself.
		if (otherObject.tag == "jiazi"){ //碰到夹子
			state = State.Damaged;
			HitSound.Play();
			StartCoroutine(speed()); //延迟
			BearTrap jz = (BearTrap)otherObject.gameObject.GetComponent ("BearTrap");
			jz.destroyJiazi();
		}
		if (otherObject.tag == "jiazilevel"){
			state = State.Damaged;
			HitSound.Play();
			StartCoroutine(speed());
			Jiazilevel jzl = (Jiazilevel)otherObject.gameObject.GetComponent ("Jiazilevel");
			jzl.destroyJiazi();
		}
		if (otherObject.tag == "eee"){ //碰到炮塔
			state = State.Damaged;
			HitSound.Play ();
			StartCoroutine(speed());
			DirectionalTurret e = (DirectionalTurret)otherObject.gameObject.GetComponent ("DirectionalTurret");
			e.destroyeee();
		}
		if (otherObject.tag == "eeelevel"){
			state = State.Damaged;
			HitSound.Play();
			StartCoroutine(speed());
			eeelevel eel = (eeelevel)otherObject.gameObject.GetComponent ("eeelevel");
			eel.destroyeee();
		}
		// Paired with OnTriggerExit, which adds the 3 back when the boss leaves the zone.
		if(otherObject.tag == "jiansu1"){ //速度减少
			Speed += -3;
		}
		// Reverses the current direction. Note that -Vector3.left equals Vector3.right.
		if (otherObject.tag == "shikuai"){ //撞到石块返回
			if(curDir == Vector3.left) {
				curDir = -Vector3.left;
			}else if(curDir == Vector3.right) {
				curDir = Vector3.left;
			}else if(curDir == Vector3.up) {
				curDir = Vector3.down;
			}else if(curDir == Vector3.down) {
				curDir = Vector3.up;
			}
		}
		if(otherObject.tag == "bd"){ //碰到路障
			state = State.Damaged;
			HitSound.Play();
			StartCoroutine(speed());
			Barricade b = (Barricade)otherObject.gameObject.GetComponent ("Barricade");
			// The barricade's state is set to close before Destroyzs runs.
			b.state = Barricade.State.close;
			b.Destroyzs();
		}
		// Each direction marker first snaps the boss to the marker's x and y while keeping its own
		// z, so the turn happens exactly on the marker. For this marker, a roll of 0.1 goes left,
		// 0.3 goes right and 0.7 goes up.
		if(otherObject.tag == "FRBL"){ //随机方向
			transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);
			currentP = Random.Range(minP,maxP);
			if(currentP < 0.25) {
				curDir = Vector3.left;
			}else if(currentP < 0.5) {
				curDir = Vector3.right;
			}else if(currentP <= 1) {
				curDir = Vector3.up;
			}		
		}
		if(otherObject.tag == "LLD"){ //随机方向
			transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);
			currentP = Random.Range(minP,maxP);
			if(currentP < 0.75) {
				curDir = Vector3.left;
			}else if(currentP <= 1) {
				curDir = Vector3.down;
			}		
		}
		if(otherObject.tag == "UURL"){ //随机方向
			transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);
			currentP = Random.Range(minP,maxP);
			if(currentP < 0.9) {
				curDir = Vector3.up;
			}else if(currentP < 0.95) {
				curDir = Vector3.left;
			}else if(currentP <= 1) {
				curDir = Vector3.right;
			}		
		}
		if(otherObject.tag == "UURD"){ //随机方向
			transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);
			currentP = Random.Range(minP,maxP);
			if(currentP < 0.9) {
				curDir = Vector3.up;
			}else if(currentP <= 1) {
				curDir = Vector3.right;
			}		
		}
		if(otherObject.tag == "UULD"){ //随机方向
			transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);
			currentP = Random.Range(minP,maxP);
			if(currentP <  0.8) {
				curDir = Vector3.up;
			}else if(currentP < 0.9) {
				curDir = Vector3.down;
			}else if(currentP <= 1) {
				curDir = Vector3.left;
			}		
		}
		if(otherObject.tag == "FRL"){ //随机方向
			transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);
			currentP = Random.Range(minP,maxP);
			if(currentP < 0.33) {
				curDir = Vector3.left;
			}else if(currentP < 0.66) {
				curDir = Vector3.up;
			}else if(currentP <= 1) {
				curDir = Vector3.right;
			}		
		}
		if(otherObject.tag == "FRB"){ //随机方向
			transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);
			currentP = Random.Range(minP,maxP);
			if(currentP < 0.5) {
				curDir = Vector3.right;
			}else if(currentP < 0.75) {
				curDir = Vector3.down;
			}else if(currentP <= 1) {
				curDir = Vector3.up;
			}		
		}
		// Thresholds 0.33 and 0.6 give about 33% right, 27% down and 40% left.
		if(otherObject.tag == "RBL"){ //随机方向
			transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);
			currentP = Random.Range(minP,maxP);
			if(currentP < 0.33) {
				curDir = Vector3.right;
			}else if(currentP < 0.6) {
				curDir = Vector3.down;
			}else if(currentP <= 1) {
				curDir = Vector3.left;
			}		
		}
		if(otherObject.tag == "FBL"){ //随机方向
			transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);
			currentP = Random.Range(minP,maxP);
			if(currentP < 0.25) {
				curDir = Vector3.up;
			}else if(currentP < 0.5) {
				curDir = Vector3.down;
			}else if(currentP <= 1) {
				curDir = Vector3.left;
			}		
		}
		if(otherObject.tag == "FB"){ //固定方向
			transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);
			currentP = Random.Range(minP,maxP);
			curDir = Vector3.up;
		}
		if(otherObject.tag == "FR"){ //随机方向
			transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);
			currentP = Random.Range(minP,maxP);
			if(currentP < 0.8) {
				curDir = Vector3.up;
			}else if(currentP <= 1) {
				curDir = Vector3.right;
			}		
		}
		if(otherObject.tag == "RB"){ //固定方向
			transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);
			currentP = Random.Range(minP,maxP);
			curDir = Vector3.right;
		}
		if(otherObject.tag == "BL"){ //固定方向
			transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);
			currentP = Random.Range(minP,maxP);
			curDir = Vector3.left;
		}
		if(otherObject.tag == "FL"){ //随机方向
			transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);
			currentP = Random.Range(minP,maxP);
			if(currentP < 0.8) {
				curDir = Vector3.up;
			}else if(currentP <= 1) {
				curDir = Vector3.left;
			}		
		}
		// Single-letter markers set a fixed direction with no roll: F up, R right, B down, L left.
		if(otherObject.tag == "F"){ //固定方向
			transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);
			curDir = Vector3.up;
		}
		if(otherObject.tag == "R"){ //固定方向
			transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);
			curDir = Vector3.right;
		}
		if(otherObject.tag == "B"){ //固定方向
			transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);
			curDir = Vector3.down;
		}
		if(otherObject.tag == "L"){ //固定方向
			transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);
			curDir = Vector3.left;
		}
	}
	
	/// <summary>
	/// Undoes the slow-down applied on entry, so Speed is restored once the boss is outside the
	/// zone.
	/// </summary>
	void OnTriggerExit(Collider otherObject) {
		if(otherObject.tag == "jiansu1"){ //速度减少
			Speed += 3;
		}
	}
		/// <summary>
		/// WorldToScreenPoint measures y from the bottom while GUI measures from the top, hence
		/// Screen.height minus y. The bar is 50 pixels wide, centered, and sits 40 pixels above the
		/// boss.
		/// </summary>
		void OnGUI() {
		Vector2 uiPosition = Camera.main.WorldToScreenPoint(gameObject.transform.position); 
		Vector2 position = new Vector2(uiPosition.x,Screen.height - uiPosition.y);
		GUI.DrawTexture(new Rect(position.x - 25, position.y -40, 50, 5), live01);
		// Fill width is 50 * live / 25, so at 12.5 health the bar is 25 pixels wide.
		GUI.DrawTexture(new Rect(position.x - 25, position.y -40, 50 * live/25, 5), live02);
	}
	
	/// <summary>
	/// Stops the boss for one second. Overlapping calls each subtract and restore their own 6, and
	/// pauses ensures that the first call to finish does not set Walking while another is still
	/// running.
	/// </summary>
	IEnumerator speed() { //延迟
		pauses++;
		Speed += -6;
		yield return new WaitForSeconds(1.0f);
		Speed += 6;
		pauses--;
		if (pauses==0) state = State.Walking;
	}
	
	/// <summary>
	/// Heal sequence: the boss stops for one second in total, spawns the skill effects at the
	/// halfway point, then restores speed and adds 10 health. If the object is destroyed before
	/// then, Unity stops the coroutine and the heal is never applied.
	/// </summary>
	IEnumerator lives() { //恢复血量
		pauses++;
		Speed += -6;
		yield return new WaitForSeconds(0.5f);
		Instantiate(fxskill,EffectAnchor.transform.position,Quaternion.identity);
		Instantiate(bflive, this.EffectAnchor.transform.position,Quaternion.identity);
		Instantiate(liveskill, transform.position, Quaternion.identity);
		yield return new WaitForSeconds(0.5f);
		Speed += 6;
		pauses--;
		if (pauses==0) state = State.Walking;
		live += 10;
	}
	/// <summary>
	/// Runs whenever the object is destroyed, whether through the death branch or otherwise, and
	/// undoes the increments made in Start.
	/// </summary>
	void OnDestroy() {
		GameProgress.killamount ++;
		shuamt.amount += -1;
		shuamt.bossamt += -1;
	}
}
