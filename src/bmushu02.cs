/*
 * A boss enemy that walks in straight lines, turns on tagged trigger markers, takes damage from
 * tagged hits and dies when its health drops below one. Update picks a sprite row from curDir and
 * state, moves the boss, and while Active fires one of two shot prefabs every few seconds. The fz
 * coroutine cycles the boss between Active and Dormant, and the speed coroutine briefly stops it
 * after a trap or turret. Start and OnDestroy keep the shared shuamt counters in step, and OnGUI
 * draws a health bar above the boss.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;


public class Bmushu02 : MonoBehaviour
{
	
/// <summary>
/// Only Active fires shots. Active and Dormant share the walking animation rows, and Broken uses
/// its own rows.
/// </summary>
public enum State { Active, Dormant, Broken };
	public State state;
	
	/// <summary>
	/// Base speed in units per second along curDir. Slow zones and the speed coroutine add to and
	/// subtract from it, so it can go below zero.
	/// </summary>
	private float Speed = 10f;

	private float minP = 0;//随机数最小值
	private float maxP = 1;//随机数最大值
	public float currentP; // Current random value
	/// <summary>
	/// Drawn in Start and again at the end of each fz cycle. It picks the shot type and the shot's
	/// z offset, so both stay fixed for a whole Active/Dormant cycle.
	/// </summary>
	public float currentP2;
	/// <summary>
	/// Unit direction of travel. It is rewritten by the marker triggers, by shikuai reversals and
	/// by the lives collision, and each fired shot copies it.
	/// </summary>
	public Vector3 curDir;

	public Bheishu BlackShotPrefab;
	public Bbaishu WhiteShotPrefab;

	/// <summary>
	/// Both this and siwang are spawned at the boss's position on the frame its health drops below
	/// one.
	/// </summary>
	public GameObject baodai;
	public GameObject siwang;
	public GameObject BloodEffect;
	public Texture live01;
	public Texture live02;
	private float fireRate = 4f;
	/// <summary>
	/// Absolute Time.time of the next allowed shot. Time.time counts from game start, not from
	/// spawn, so a boss spawned after 7 seconds can fire on its first Active frame.
	/// </summary>
	private float nextFire = 7f;
	private bool fzRunning = false;
	Vector3  xyz;
	/// <summary>
	/// Health. The 18 here must match the divisor in OnGUI, or the bar will not read full at spawn.
	/// </summary>
	private float live = 18f;
	/// <summary>
	/// Recomputed every Update two units lower on z than the boss, and used as the spawn point for
	/// blood effects in the trigger handlers.
	/// </summary>
	Vector3 pos = new Vector3(0f,0f,0f);

    void Start()
    {
		// Random.Range with floats includes both ends, so the later `<= 1F` checks also catch a
		// value of exactly 1.
		currentP2 = UnityEngine.Random.Range (minP,maxP);
		
		// Each increment here is undone in OnDestroy, so the counters track live bosses.
		shuamt.amount+=1;
		shuamt.bossamt+=1;
		
    }
    
    

	void Update()
	{
		 pos = new Vector3(this.transform.position.x,this.transform.position.y,this.transform.position.z-2);

		// Only the fourth PlayAnimation argument differs between directions. A direction outside
		// these four, such as forward after the lives collision, matches no branch, so no
		// animation call is made.
		if (curDir == Vector3.up)
		{
			if (state == State.Active|| state == State.Dormant)
				GetComponent<aniSprite>().PlayAnimation(8, 6, 0,5, 8, 8, 1);
			
		}
		if (curDir == Vector3.right)
		{
			if (state == State.Active|| state == State.Dormant)
				GetComponent<aniSprite>().PlayAnimation(8, 6, 0,0, 8, 8, 1);
		
		}
		if (curDir == Vector3.left)
		{
			if (state == State.Active|| state == State.Dormant)
				GetComponent<aniSprite>().PlayAnimation(8, 6, 0,1, 8, 8, 1);
		


		}
		if (curDir == Vector3.down)
		{
			if (state == State.Active|| state == State.Dormant)
				GetComponent<aniSprite>().PlayAnimation(8, 6, 0,4, 8, 8, 1);
		
		}
		// Broken shares sprite rows: up and left both use 2, and right and down both use 3.
		if (curDir == Vector3.up&&state == State.Broken)
		{
			
				GetComponent<aniSprite>().PlayAnimation(8, 6, 0,2, 8, 8, 1);
			

		}
		if (curDir == Vector3.right&&state == State.Broken)
		{
			
				GetComponent<aniSprite>().PlayAnimation(8, 6, 0,3, 8, 8, 1);
		
		}
		if (curDir == Vector3.left&&state == State.Broken)
		{
		
				GetComponent<aniSprite>().PlayAnimation(8, 6, 0,2, 8, 8, 1);

		}
		if (curDir == Vector3.down&&state == State.Broken)
		{
			
				GetComponent<aniSprite>().PlayAnimation(8, 6, 0,3, 8, 8, 1);
		
		}

		
		// Destroy takes effect at the end of the frame, so the rest of this Update still runs and
		// the two prefabs are spawned at the current transform.
		if (live<1)
		{
			Destroy(gameObject);
			Instantiate(baodai,transform.position, Quaternion.identity);
			Instantiate(siwang,transform.position,transform.rotation);
		}
		
        float distance = Speed * Time.deltaTime;
        // Speed can go negative, for example 10 - 6 in a slow zone - 10 from a trap gives -6.
        // Clamping to 0 stops the boss instead of moving it backwards.
        if (distance < 0) distance = 0;
        transform.Translate(curDir * distance);
        // Dormant and Broken never fire. Together with the fz cycle, shots come every fireRate (4)
        // seconds only during the 16-second Active window.
        if (state == State.Active)
				if (Time.time > nextFire) {
                    // currentP2 / 4 lifts the shot between 0 and 0.25 along z.
                    xyz= new Vector3(this.transform.position.x,this.transform.position.y,this.transform.position.z+currentP2/4);
				
					nextFire = Time.time + fireRate;
					// About 20% of cycles use the black shot. For example, currentP2 = 0.15 gives
					// black shots at z + 0.0375, while 0.6 gives white shots at z + 0.15.
					if (currentP2 <0.2F )
					{
						Bheishu bullet =	Instantiate(BlackShotPrefab, xyz , transform.rotation)as Bheishu;
						bullet.curDir = curDir;
				
					}
					else if (currentP2 <= 1F)
					{
						Bbaishu bullet =	Instantiate(WhiteShotPrefab,xyz , transform.rotation)as Bbaishu;
				
						bullet.curDir = curDir;
					}
					
					// fz is started only from the Active branch, and only when no fz is already
					// running, so only one fz is running at a time.
					if (!fzRunning)
					{
						fzRunning = true;
						StartCoroutine ("fz");
					}
					
   
				}
		
    
       }
    
	  

	 void OnCollisionEnter(Collision collision)
	 {

        // This zeroes both lives counters and sends the boss along forward, out of the plane that
        // the four-way turns use.
        if (collision.gameObject.tag == "lives")
        {

            GameHud.lives = 0;
            taskJB.lives = 0;
            curDir = Vector3.forward;
        }
		// A barricade only stops the boss for the speed coroutine's second. Unlike the trap
		// triggers, it does not set Broken.
		if(collision.gameObject.tag=="bd")
		{
			StartCoroutine("speed");
			Barricade bb = (Barricade)collision.gameObject.GetComponent("Barricade");
			bb.state=Barricade.State.close;
			bb.Destroyzs();
		}
  	 }


	void OnTriggerEnter (Collider otherObject) 
	{
		// Crawler contact hurts only while that crawler's move equals 1. Otherwise the touch does
		// nothing.
		if(otherObject.tag== "ciwei")
		{
			Crawler wv = (Crawler)otherObject.gameObject.GetComponent("Crawler");
			if(wv.move ==1)
			{
            live+=-5f;
			Instantiate(BloodEffect,pos,transform.rotation);
			}
		}
		if(otherObject.tag== "DQprojectile")
		{
           live+=-0.8f;		
			Instantiate(BloodEffect,pos,transform.rotation);
		}
		// Either of these kills outright. Update sees live < 1 on the next frame.
		if(otherObject.tag== "jxshukill"||otherObject.tag== "szskill")
		{
		   live=0;	
		    Instantiate(BloodEffect,pos,transform.rotation);
		}
		// For example, from 18 four projectile hits leave 2, which is still alive, and a fifth
		// gives -2 and death. Mixed hits add up the same way.
		if(otherObject.tag== "projectile" )
		{
           live+=-4f;			
		   Instantiate(BloodEffect,pos,transform.rotation);		
		}
		if(otherObject.tag== "proEEL" )
		{
           live+=-1.1f;			
		   Instantiate(BloodEffect,pos,transform.rotation);		
		}
		if(otherObject.tag== "projectileEE" )
		{
           live+=-0.8f;			
		   Instantiate(BloodEffect,pos,transform.rotation);		
		}
        // A shikuai block reverses the current direction on the same axis.
        if (otherObject.tag == "shikuai")
        {
            if(curDir == Vector3.left)
            {
                curDir = Vector3.right;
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
       // These four trap and turret tags all tell the other object to remove itself, set Broken,
       // and start speed. That coroutine sets Active again a second later.
       if(otherObject.tag== "jiazi")
		{
			StartCoroutine("speed");
			BearTrap hh = (BearTrap)otherObject.gameObject.GetComponent("BearTrap");
			hh.destroyJiazi();
			state = State.Broken;
		}
	   if(otherObject.tag== "jiazilevel")
		{
			StartCoroutine("speed");
			Jiazilevel whh = (Jiazilevel)otherObject.gameObject.GetComponent("Jiazilevel");
			whh.destroyJiazi();
			state = State.Broken;
		}
   	    if(otherObject.tag== "eee")
		{
			StartCoroutine("speed");
			DirectionalTurret ee = (DirectionalTurret)otherObject.gameObject.GetComponent("DirectionalTurret");
			ee.destroyeee();
			state = State.Broken;
		}
		 if(otherObject.tag== "eeelevel")
		{
			StartCoroutine("speed");
			eeelevel whe = (eeelevel)otherObject.gameObject.GetComponent("eeelevel");
			whe.destroyeee();
			state = State.Broken;
		}
		// Paired with the +6 in OnTriggerExit. Inside the zone the base speed falls from 10 to 4.
		if(otherObject.tag== "jiansu1")
		{
			
			Speed +=-6f;
			
		}
		// Each multi-way marker snaps the boss's x and y onto the marker, keeping z, so the turn
		// starts from the marker's centre. It then draws currentP to pick a new direction. Here
		// each of the four directions has a 25% chance.
		if(otherObject.tag== "FRBL")
		{ 
		  this.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, this.transform.position.z);
			currentP = UnityEngine.Random.Range (minP,maxP);
			if(currentP<0.25F)
			{
				curDir = Vector3.left;
			}
			else if(currentP<0.5F)
			{
				curDir = Vector3.up;
			}
			else if(currentP<0.75F)
			{
				curDir = Vector3.right;
			}
			else if(currentP<=1F)
			{
				curDir = Vector3.down;
			}
  
		}
		if(otherObject.tag== "LLD")
		{ 
		  this.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, this.transform.position.z);
			currentP = UnityEngine.Random.Range (minP,maxP);
			// Left with 75% chance, down with 25%.
			if(currentP<0.75F)
			{
				curDir = Vector3.left;
			}
			else if(currentP<=1F)
			{
				curDir = Vector3.down;
			}
  
		}
		if(otherObject.tag== "UURL")
		{ 
		  this.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, this.transform.position.z);
			currentP = UnityEngine.Random.Range (minP,maxP);
			// The UU markers send the boss up 80% of the time and split the other 20% between two
			// other directions.
			if(currentP<0.8F)
			{
				curDir = Vector3.up;
			}
			else if(currentP<0.9F)
			{
				curDir = Vector3.left;
			}
			else if(currentP<=1F)
			{
				curDir = Vector3.right;
			}
  
		}
		if(otherObject.tag== "UURD")
		{ 
		  this.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, this.transform.position.z);
			currentP =UnityEngine.Random.Range (minP,maxP);
			if(currentP<0.8F)
			{
				curDir = Vector3.up;
			}
			else if(currentP<0.9F)
			{
			curDir = Vector3.down;
			}
			else if(currentP<=1F)
			{
				curDir = Vector3.right;
			}
  
		}
		if(otherObject.tag== "UULD")
		{ 
		  this.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, this.transform.position.z);
			currentP = UnityEngine.Random.Range (minP,maxP);
			if(currentP<0.8F)
			{
				curDir = Vector3.up;
			}
			else if(currentP<0.9F)
			{
			curDir = Vector3.down;
			}
			else if(currentP<=1F)
			{
				curDir = Vector3.left;
			}
  
		}
		if(otherObject.tag== "FRL")
		{ 
		  this.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, this.transform.position.z);
			currentP = UnityEngine.Random.Range (minP,maxP);
			// Thresholds of 0.33 and 0.66 give about a third each, and the last direction gets the
			// extra 0.01.
			if(currentP<0.33F)
			{
				curDir = Vector3.left;
			}
			else if(currentP<0.66F)
			{
				curDir = Vector3.up;
			}
			else if(currentP<=1F)
			{
				curDir = Vector3.right;
			}
  
		}
		if(otherObject.tag== "FRB")
		{
 		  this.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, this.transform.position.z);
			currentP = UnityEngine.Random.Range (minP,maxP);
			if(currentP<0.33F)
			{
				curDir = Vector3.up;
			}
			else if(currentP<0.66F)
			{
				curDir = Vector3.right;
			}
			else if(currentP<=1F)
			{
				curDir = Vector3.down;
			}
  
		}
		if(otherObject.tag== "RBL")
		{
 		  this.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, this.transform.position.z);
			currentP = UnityEngine.Random.Range (minP,maxP);
			if(currentP<0.33F)
			{
				curDir = Vector3.right;
			}
			else if(currentP<0.66F)
			{
				curDir = Vector3.down;
			}
			else if(currentP<=1F)
			{
				curDir = Vector3.left;
			}
		}
		if(otherObject.tag== "FBL")
		{ 
		  this.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, this.transform.position.z);
			currentP = UnityEngine.Random.Range (minP,maxP);
			if(currentP<0.33F)
			{
				curDir = Vector3.up;
			}
			else if(currentP<0.66F)
			{
				curDir = Vector3.down;
			}
			else if(currentP<=1F)
			{
				curDir = Vector3.left;
			}
  
		}
		if(otherObject.tag== "FB")
		{ 
		  this.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, this.transform.position.z);
			currentP = UnityEngine.Random.Range (minP,maxP);
			if(currentP<0.5F)
			{
				curDir = Vector3.up;
			}
			else if(currentP<=1F)
			{
				curDir = Vector3.down;
			}
  
		}
		if(otherObject.tag== "FR")
		{ 
		  this.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, this.transform.position.z);
			currentP = UnityEngine.Random.Range (minP,maxP);
			if(currentP<0.5F)
			{
				curDir = Vector3.up;
			}
			else if(currentP<=1F)
			{
				curDir = Vector3.right;
			}
  
		}
		if(otherObject.tag== "RB")
		{ 
		  this.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, this.transform.position.z);
			currentP = UnityEngine.Random.Range (minP,maxP);
			if(currentP<0.5F)
			{
				curDir = Vector3.right;
			}
			else if(currentP<=1F)
			{
				curDir = Vector3.down;
			}
		}
		if(otherObject.tag== "BL")
		{ 
		  this.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, this.transform.position.z);
			currentP = UnityEngine.Random.Range (minP,maxP);
			if(currentP<0.5F)
			{
				curDir = Vector3.down;
			}
			else if(currentP<=1F)
			{
				curDir = Vector3.left;
			}
		}
		if(otherObject.tag== "FL")
		{
 		  this.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, this.transform.position.z);
			currentP = UnityEngine.Random.Range (minP,maxP);
			if(currentP<0.5F)
			{
				curDir = Vector3.up;
			}
			else if(currentP<=1F)
			{
				curDir = Vector3.left;
			}
		}
		// Single-letter markers snap the boss in the same way but always force one direction: F
		// up, R right, B down, L left.
		if(otherObject.tag== "F")
		{
 		  this.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, this.transform.position.z);
			curDir = Vector3.up;
		}
		if(otherObject.tag== "R")
		{
 		  this.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, this.transform.position.z);
			curDir = Vector3.right;
		}
		if(otherObject.tag== "B")
		{
 		  this.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, this.transform.position.z);
			curDir = Vector3.down;
		}
		if(otherObject.tag== "L")
		{
 		  this.transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, this.transform.position.z);
			curDir = Vector3.left;
		}
		
	}

 	void OnGUI()
	{
		
	// WorldToScreenPoint measures y from the bottom of the screen, while GUI measures from the
	// top, hence the flip on the next line.
	Vector3 screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
 	// Convert the position to a 2D position for the GUI system
	Vector2 guiPos = new Vector2(screenPoint.x, Screen.height - screenPoint.y);
	// Draw the Objects UI
	GUI.DrawTexture( new Rect( guiPos.x - 25, guiPos.y - 40, 50, 5 ),live01);
	// Fill width scales with health. For example, live = 9 gives 50 * 9 / 18 = 25 pixels drawn
	// over the 50-pixel background.
	GUI.DrawTexture( new Rect( guiPos.x - 25, guiPos.y - 40, 50*live/18, 5 ), live02);
	}
	
	 /// <summary>
	 /// One cycle is 16 seconds Active, then 15 seconds Dormant, then Active again with a new
	 /// currentP2. The next shot after that starts a fresh cycle.
	 /// </summary>
	 IEnumerator fz()	
	{
			// If speed() puts the boss back into Active during the Dormant wait, Update can fire
			// again, but no second fz starts while this one runs.
			if(state == State.Active)
			{
			yield return new WaitForSeconds(16f);
			state = State.Dormant;
			yield return new WaitForSeconds(15f);
			state = State.Active;
			currentP2 = UnityEngine.Random.Range (minP,maxP);
			}
			fzRunning = false;
			
	}

	/// <summary>
	/// Restores the 6 taken on entering the slow zone, so Speed returns to its earlier value once
	/// the boss leaves.
	/// </summary>
	void OnTriggerExit (Collider otherObject) 
	{
		if(otherObject.tag== "jiansu1")
			{
			
			Speed +=6;
			
			}
    }
	/// <summary>
	/// Each trap or turret hit lowers Speed by 10 for one second. With the base of 10 the boss
	/// stops; overlapping hits or a slow zone can push Speed below zero, which Update holds at a stop.
	/// Every exit from this coroutine sets the state to Active, whatever it was before.
	/// </summary>
	IEnumerator speed()
	{
		
		Speed +=-10f;
		yield return new WaitForSeconds(1f);
		Speed +=10f;
		state = State.Active;
	}
	/// <summary>
	/// Runs on any destruction of this object, not only death from health. Each run removes this
	/// boss from the counters raised in Start and adds one to killamount.
	/// </summary>
	void  OnDestroy (){
		shuamt.bossamt+=-1;
		GameProgress.killamount++;
		shuamt.amount+=-1;
	}
	
}
