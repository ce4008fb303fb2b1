/*
 * Drives one enemy that walks in a straight line, turns at tagged marker triggers and loses health
 * from tagged hazards. Start and OnDestroy keep the shared shuamt totals, both amount and bossamt,
 * in step with how many of these enemies exist. OnTriggerEnter changes curDir, live, Speed and
 * state. Update reads those fields each frame to pick an animation, remove the enemy once live
 * drops below 1 and move it by Speed times frame time. The speed coroutine and OnTriggerExit undo
 * the speed changes made on entry, and OnGUI draws a health bar from live.
 */
using UnityEngine;
using System.Collections;

public class Bbaishu02 : MonoBehaviour {
	private float minP;
	public float currentP;
	private float Speed =9.0f;
	public Vector3 curDir;
	private float maxP= 1.0f;
	/// <summary>
	/// Health starts at 18, and OnGUI divides by the same 18 to size the bar.
	/// </summary>
	private float live = 18.0f;
	public GameObject ExplosionEffect;
	public GameObject siwang;
	public GameObject HitEffect;
	public GameObject baodai;
	
	public Texture live01;
	public Texture live02;
	/// <summary>
	/// Spawn point for hit effects, kept 2 units lower on z than the enemy.
	/// </summary>
	private Vector3 pos =new Vector3(0,0,0);
	/// <summary>
	/// Count of speed coroutines still waiting. The state returns to Walking only when this count
	/// falls back to 0.
	/// </summary>
	private int pauses = 0;
	
	
	public enum State{
		Walking,Broken,
	}
	
	public State state= State.Walking;
	
	void Start() {
		shuamt.amount++;
		shuamt.bossamt++;
	}
	
	void Update () {
		// Refreshed every frame so that hits in OnTriggerEnter place effects at the position from
		// the latest Update.
		pos=new Vector3(gameObject.transform.position.x,gameObject.transform.position.y, gameObject.transform.position.z-2.0f);
		
		if (state ==State.Broken){
			// While Broken there are only two clips: right and down share one, and left and up
			// share the other. Any other direction, such as forward, plays neither.
			if (curDir==Vector3.right || curDir==Vector3.down){
				GetComponent<aniSprite>().PlayAnimation(10,6,1,3,8,10,1); //右
			}
		}
		if (state ==State.Broken){
			if (curDir==Vector3.left || curDir==Vector3.up){ 
				GetComponent<aniSprite>().PlayAnimation(10,6,1,4,8,10,1);//左
			}
		}
		
		// Each of the four directions has its own walking clip. Forward matches none, so this
		// block leaves the animation unchanged.
		if (state==State.Walking){
			if (curDir==Vector3.up){
				GetComponent<aniSprite>().PlayAnimation(10,6,0,2,6,7,0); //上
			}
			if (curDir==Vector3.right){ 
				GetComponent<aniSprite>().PlayAnimation(10,6,0,0,10,10,0);  //右
			}
			if (curDir==Vector3.left){
				GetComponent<aniSprite>().PlayAnimation(10,6,0,1,10,10,0); //左
			}
			if (curDir==Vector3.down){  
				GetComponent<aniSprite>().PlayAnimation(10,6,0,5,6,7,0); //下
			}
			
		}
		
		//小兵死亡
		if (live <1.0f) {
			// Destroy takes effect at the end of the frame, so the Instantiate calls below can
			// still read transform.position.
			Destroy (gameObject);
			Instantiate(baodai, transform.position, Quaternion.identity);
			Instantiate(ExplosionEffect,transform.position,transform.rotation);
			Instantiate(siwang,transform.position,transform.rotation);
		}
		
		
		
		float move =Speed * Time.deltaTime;
		// Speed can go below zero. For example, a slow zone and a pause together give 9 - 4 - 9 =
		// -4, and this clamp stops the enemy instead of moving it backward.
		if (move<0) move=0;
		transform.Translate(curDir*move);
	}
	void OnTriggerEnter(Collider otherObject){
		if (otherObject.tag=="lives"){
			// Zeroes GameHud.lives and sends the enemy along forward (z), a direction that no
			// marker below ever sets.
			GameHud.lives=0;
			curDir=Vector3.forward;			
		}
		//受到雌围辅助攻击
		if (otherObject.tag=="ciwei"){	
			Crawler cw =(Crawler)otherObject.gameObject.GetComponent("Crawler");
			
			// The enemy takes damage only when the Crawler's move equals exactly 1.0.
			if (cw.move ==1.0f){
				live +=-5;
				Instantiate (HitEffect,pos,transform.rotation);
			}
		}
		//受到技能伤害
		if (otherObject.tag=="jxshukill"  || otherObject.tag=="szskill" ){
			
			// Setting live to 0 means the next Update removes the enemy.
			live =0.0f;
			Instantiate (HitEffect,pos,transform.rotation);
		}
		//攻击塔					
		if (otherObject.tag=="DQprojectile"){ 
			// From full health, 35 of these hits are needed to get below 1: after 34 hits live is
			// exactly 1. Projectile hits need 5: 18, 14, 10, 6, 2, then -2.
			live +=-0.5f;
			Instantiate (HitEffect,pos,transform.rotation);
		}
		if (otherObject.tag=="projectile"){ 
			live +=-4.0f;
			Instantiate (HitEffect,pos,transform.rotation);
		}
		if (otherObject.tag=="proEEL"){ 
			live +=-0.8f;
			Instantiate (HitEffect,pos,transform.rotation);
		}
		if (otherObject.tag=="projectileEE"){ 
			live +=-0.5f;
			Instantiate (HitEffect,pos,transform.rotation);
		}
		//破坏甲
		if (otherObject.tag=="jiazi"){
			// Every obstacle branch follows the same pattern: mark the enemy Broken, pause it
			// through speed(), then call the obstacle's own destroy method.
			state=State.Broken;
			StartCoroutine(speed());
			BearTrap jiazi =(BearTrap)otherObject.gameObject.GetComponent("BearTrap");
			jiazi.destroyJiazi();
		}
		if (otherObject.tag=="jiazilevel"){
			state=State.Broken;
			StartCoroutine(speed());
			Jiazilevel jiazilevel =(Jiazilevel)otherObject.gameObject.GetComponent("Jiazilevel");
			jiazilevel.destroyJiazi();
		}
		//破坏e
		if (otherObject.tag=="eee"){
			state=State.Broken;
			StartCoroutine(speed());
			DirectionalTurret e =(DirectionalTurret)otherObject.gameObject.GetComponent("DirectionalTurret");
			e.destroyeee();
		}
		if (otherObject.tag=="eeelevel"){
			state=State.Broken;
			StartCoroutine(speed());
			eeelevel eL =(eeelevel)otherObject.gameObject.GetComponent("eeelevel");
			eL.destroyeee();
		}
		
		//影响特殊效果
		if (otherObject.tag=="jiansu1"){ 
			// Cuts Speed from 9 to 5. OnTriggerExit adds the 4 back when the enemy leaves the
			// zone.
			Speed +=-4.0f;
		}
		if (otherObject.tag=="shikuai"){
			// Reverses the current direction. Forward matches no case and is left as it is.
			if (curDir==Vector3.left) curDir=-Vector3.left;
			else if (curDir==Vector3.right) curDir= Vector3.left;
			else if (curDir==Vector3.up) curDir= Vector3.down;
			else if (curDir==Vector3.down) curDir= Vector3.up;
		}
		//障碍物
		if (otherObject.tag=="bd"){
			state=State.Broken;
			StartCoroutine(speed());
			Barricade bd =(Barricade)otherObject.gameObject.GetComponent("Barricade");
			// The barricade's state is set to close before Destroyzs is called on it.
			bd.state=Barricade.State.close;
			bd.Destroyzs();
		}
		//方向设定
		if (otherObject.tag=="FRBL"){
			// Snaps x and y to the marker's position and keeps z, so each turn starts from the
			// marker's centre.
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y, transform.position.z);
			// Random.Range on floats returns a value from minP (0) to maxP (1), both ends
			// included. Here the odds are about 25% left, 25% right and 50% up; for example, 0.3
			// becomes right.
			currentP =Random.Range(minP,maxP);
			if (currentP <0.25) curDir =Vector3.left;
			else if (currentP <0.5) curDir =Vector3.right;
			else if (currentP <=1.0f) curDir =Vector3.up;
			
		}
		
		if (otherObject.tag=="LLD"){
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y, transform.position.z);
			currentP =Random.Range(minP,maxP);
			if (currentP <0.75) curDir =Vector3.left;
			else if (currentP <=1.0f) curDir =Vector3.down;			
		}
		
		if (otherObject.tag=="UURL"){
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y, transform.position.z);
			currentP =Random.Range(minP,maxP);
			// Gives about 90% up, 5% left and 5% right. For example, 0.92 becomes left.
			if (currentP <0.9) curDir =Vector3.up;
			else if (currentP <0.95) curDir =Vector3.left;
			else if (currentP <=1.0f) curDir =Vector3.right;
		}
		
		if (otherObject.tag=="UURD"){
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y, transform.position.z);
			currentP =Random.Range(minP,maxP);
			if (currentP <0.9) curDir =Vector3.up;
			else if (currentP <=1.0f) curDir =Vector3.right;
		}
		if (otherObject.tag=="UULD"){
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y, transform.position.z);
			currentP =Random.Range(minP,maxP);
			if (currentP <0.8) curDir =Vector3.up;
			else if (currentP <0.9) curDir =Vector3.down;
			else if (currentP <=1.0f) curDir =Vector3.left;
		}
		
		if (otherObject.tag=="FRL"){
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y, transform.position.z);
			currentP =Random.Range(minP,maxP);
			if (currentP <0.33) curDir =Vector3.left;
			else if (currentP <0.66) curDir =Vector3.up;
			else if (currentP <=1.0f) curDir =Vector3.right;
		}
		if (otherObject.tag=="FRB"){
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y, transform.position.z);
			currentP =Random.Range(minP,maxP);
			if (currentP <0.33) curDir =Vector3.right;
			else if (currentP <=1.0f) curDir =Vector3.up;
		}
		if (otherObject.tag=="RBL"){
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y, transform.position.z);
			currentP =Random.Range(minP,maxP);
			if (currentP <0.33) curDir =Vector3.right;
			else if (currentP <=1.0f) curDir =Vector3.left;
		}
		if (otherObject.tag=="FBL"){
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y, transform.position.z);
			currentP =Random.Range(minP,maxP);
			if (currentP <0.8) curDir =Vector3.up;
			else if (currentP <=1.0f) curDir =Vector3.left;
		}
		
		// The direction here is fixed. currentP is still drawn but does not affect the choice.
		if (otherObject.tag=="FB"){
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y, transform.position.z);
			currentP =Random.Range(minP,maxP);
			curDir =Vector3.up;
		}
		
		if (otherObject.tag=="FR"){
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y, transform.position.z);
			currentP =Random.Range(minP,maxP);     
			if (currentP <0.8f) curDir =Vector3.up;
			else if (currentP <=1.0f) curDir =Vector3.right;
		}
		
		if (otherObject.tag=="RB"){
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y, transform.position.z);
			currentP =Random.Range(minP,maxP);
			curDir =Vector3.right;
		}
		
		if (otherObject.tag=="BL"){
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y, transform.position.z);
			currentP =Random.Range(minP,maxP);
			curDir =Vector3.left;
		}
		
		if (otherObject.tag=="FL"){
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y, transform.position.z);
			currentP =Random.Range(minP,maxP);
			if (currentP <0.8) curDir =Vector3.up;
			else if (currentP <=1.0f) curDir =Vector3.left;
		}
		
		
		// The single-letter tags F, R, B and L snap the enemy and set a fixed direction without
		// drawing currentP.
		if (otherObject.tag=="F"){
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y, transform.position.z);
			curDir =Vector3.up;
		}
		if (otherObject.tag=="R"){	
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y, transform.position.z);
			curDir =Vector3.right;
		}
		if (otherObject.tag=="B"){

			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y, transform.position.z);
			curDir =Vector3.down;
		}
		if (otherObject.tag=="L"){
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y, transform.position.z);
			curDir =Vector3.left;

		}		
	}
	void OnTriggerExit(Collider otherObject){
		if (otherObject.tag=="jiansu1"){ 
			// Restores the 4 taken off on entering the slow zone.
			Speed +=4.0f;
		}
	}
	
	
	void OnGUI () {
		//显示血量
		Vector3 screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		// GUI coordinates measure y from the top of the screen, so the screen-space y is flipped.
		Vector3 screenv = new Vector3(screenPoint.x,Screen.height-screenPoint.y,0.0f);
		// The background bar is always 40 px wide, centred and placed 40 px above the enemy's
		// screen point.
		GUI.DrawTexture(new Rect(screenv.x-20.0f,screenv.y-40.0f,40.0f,4.0f),live01);
		// The bar's width scales with live: at live 9 it is 40 × 9 / 18 = 20 px.
		GUI.DrawTexture(new Rect(screenv.x-20.0f,screenv.y-40.0f,40.0f*live/18.0f,4.0f),live02);
	}
	
	
	/// <summary>
	/// Each obstacle hit starts its own copy, and each copy takes 9 off and later gives 9 back, so
	/// overlapping pauses stack, the move is held at 0 meanwhile, and only the last copy to finish
	/// leaves the speed where it began and the enemy walking.
	/// With no slowdown active, a single copy stops the enemy for 1 second.
	/// </summary>
	IEnumerator speed(){
		pauses++;
		Speed +=-9.0f;
		yield return new WaitForSeconds (1.0f);
		Speed +=9.0f;
		pauses--;
		if (pauses==0) state=State.Walking;
	}
	
	void OnDestroy(){
		
		// OnDestroy runs whenever the object is destroyed, not only when live runs out. Each run
		// adds one to killamount and undoes Start's increments.
		GameProgress.killamount++;
		shuamt.amount +=-1;
		shuamt.bossamt +=-1;
	}
	
	
}
