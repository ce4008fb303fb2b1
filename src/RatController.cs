/*
 * Runs one wandering enemy on a grid. Each frame it picks a walking animation from curDir, moves
 * along curDir at Speed plus speedOffset, and checks damageStage and DQlives to remove itself with
 * effects. Collisions and triggers with tagged objects change its state: markers snap it into
 * place and pick a new direction at random, hazards kill it, and contact with other enemy types
 * passes a damage stage along. After 15 seconds bianshen swaps it for one of three prefab types,
 * carrying over its direction and stages, and shuamt.amount counts live instances between Start
 * and OnDestroy.
 */
using UnityEngine;
using System.Collections;

public class RatController : MonoBehaviour {
	
	
	/// <summary>
	/// Added to Speed each frame; Update sets it to -7 while stop1.st is 1 and back to 0 while it
	/// is 0, and any other value leaves it as it was.
	/// </summary>
	float speedOffset;//偏移量；
	
	/// <summary>
	/// Base speed, lowered by 3 on entering a "jiansu1" trigger and raised by 3 on leaving, so
	/// being inside two at once gives 6-3-3 = 0.
	/// </summary>
	private float Speed = 6f;
	private float currentSpeed;
	/// <summary>
	/// Bounds for Random.Range, whose float overload can return the maximum itself, which is why
	/// the last branch of each random choice tests &lt;= 1.
	/// </summary>
	private float minP = 0f;
	private float maxP = 1f;
	
	/// <summary>
	/// Holds the latest random draw, shared by the marker direction choices and by bianshen.
	/// </summary>
	public float currentP;
	
	/// <summary>
	/// Update compares this for exact equality with the four axis vectors, so Vector3.forward (set
	/// by "lives") plays no animation but still moves the object along z.
	/// </summary>
	public Vector3 curDir;
	
	/// <summary>
	/// Prefabs used by bianshen; the draw picks basic, wood or armored.
	/// </summary>
	public GridMover basicRatPrefab;
	
	public mushu woodRatPrefab;
	
	public RatController2 armoredRatPrefab;
	//DQ生命；
	public float DQlives = 3f;
	
	/// <summary>
	/// 0 means untouched, 1 comes from an open barricade, 2-4 are handed over by contact, and 5
	/// comes from projectiles; every contact handler requires 0, so a staged rat takes no further
	/// stages.
	/// </summary>
	public float damageStage=0;
	
	public GameObject explosionEffect;
	public GameObject siwang;
	public GameObject siwang1;
	public GameObject bloodSplatterEffect;
	
	Vector3 xyz;
	
	void Start () {
		
		// Paired with the decrement in OnDestroy, so every removal path lowers the count.
		shuamt.amount+=1;
		
		StartCoroutine(bianshen());
		
	}
	
	// Update is called once per frame
	void Update () {
		if(curDir==Vector3.up)
		{
			// Only the fourth argument differs between directions: 2 for up, 0 for right, 1 for
			// left, 3 for down.
			GetComponent<aniSprite>().PlayAnimation(5,4,0,2,5,8,0);
		}
		if(curDir==Vector3.right)
		{
			GetComponent<aniSprite>().PlayAnimation(5,4,0,0,5,8,0);
		}
		if(curDir==Vector3.left)
		{
			GetComponent<aniSprite>().PlayAnimation(5,4,0,1,5,8,0);
		}
		if(curDir==Vector3.down)
		{
			GetComponent<aniSprite>().PlayAnimation(5,4,0,3,5,8,0);
		}
		
		// Only the projectile tags set a value above 4. Destroy takes effect at the end of the
		// frame, so the Instantiate calls after it still read this transform.
		if(damageStage>4)
		{
			Destroy(gameObject);
			Instantiate(explosionEffect, transform.position,transform.rotation);
			
			Instantiate(siwang1, transform.position, transform.rotation);
			GameProgress.killamount++;
		}
		if(DQlives<1)
		{
			Destroy(gameObject);
			Instantiate(explosionEffect, transform.position,transform.rotation);
			Instantiate(siwang, transform.position, transform.rotation);
			GameProgress.killamount++;
		}
		
		
		
		// A staged rat is tinted grey-blue and BDDestory removes it after 20 seconds unless
		// something else does first.
		if(damageStage!=0)
		{
			StartCoroutine(BDDestory());
			gameObject.renderer.material.color=new Color(0.3f,0.3f,0.4f,1f);
		}
		
		// Example: Speed 6 with stop1.st at 1 gives 6-7 = -1, clamped to 0, so the rat halts;
		// inside a "jiansu1" trigger with offset 0 it moves 3 units per second.
		currentSpeed = Speed + speedOffset;
		
		if (currentSpeed < 0)
		{
			currentSpeed = 0;
		}
		
		float distanceChange = currentSpeed * Time.deltaTime;
		
		// Translate works in local space by default, so curDir is applied relative to the object's
		// rotation.
		transform.Translate(curDir * distanceChange);
		
		// The offset is set after moving, so a change in stop1.st takes effect on the next frame.
		if(stop1.st==1)
		{
			speedOffset=-7;
		}
		if(stop1.st==0)
		{
			speedOffset=0;
		}
		
	}
	
	void OnCollisionEnter( Collision collision )
	{
		// The same handling is repeated in OnTriggerEnter, so a "lives" object works with either
		// collider kind.
		if (collision.gameObject.tag == "lives")
		{
			curDir=Vector3.forward;
			
			GameHud.lives+=-1;
		}
		// Only an open barricade counts; it is removed and this rat takes stage 1.
		if (collision.gameObject.tag == "bd"&& damageStage==0)
		{
			Barricade barricade=(Barricade)collision.gameObject.GetComponent("Barricade");
			
			if(barricade.state==Barricade.State.open)
			{
				barricade.Destroy();
				damageStage=1;
			}
		}
		// Handoff: a wood rat at hitStage n (1 to 3) advances to n+1 and this rat takes n+1, e.g.
		// 2 gives both 3; at 4 the other goes to 5 and this rat is removed after 0.2s; hitStage 0
		// or above 4 does nothing.
		if (collision.gameObject.tag == "mushu"&& damageStage==0)
		{
			mushu woodRat=(mushu)collision.gameObject.GetComponent("mushu");
			
			if(woodRat.hitStage==1)
			{
				woodRat.hitStage+=1;
				damageStage=2;
			}
			else if(woodRat.hitStage==2)
			{
				woodRat.hitStage+=1;
				
				damageStage=3;
				
			}
			else if(woodRat.hitStage==3)
			{
				woodRat.hitStage+=1;
				
				damageStage=4;
				
			}
			else if(woodRat.hitStage==4)
			{
				woodRat.hitStage+=1;
				
				
				StartCoroutine(Destorybd());
			}
			
		}
		// Same handoff with another RatController; pushing its damageStage to 5 makes its own
		// Update remove it.
		if (collision.gameObject.tag == "xiaoshu"&& damageStage==0)
		{
			RatController otherRat=(RatController)collision.gameObject.GetComponent("RatController");
			
			if(otherRat.damageStage==1)
			{
				otherRat.damageStage+=1;
				
				damageStage=2;
			}
			else if(otherRat.damageStage==2)
			{
				otherRat.damageStage+=1;
				
				damageStage=3;
				
			}
			else if(otherRat.damageStage==3)
			{
				otherRat.damageStage+=1;
				
				damageStage=4;
				
			}
			else if(otherRat.damageStage==4)
			{
				otherRat.damageStage+=1;
				
				StartCoroutine(Destorybd());
			}
			
		}

		
	}
	
	void OnTriggerEnter(Collider otherObject)
	{
		
		
		
		// Same handoff through the trigger, reading GridMover.burnStage.
		if (otherObject.tag == "shu"&& damageStage==0)
		{
			GridMover gridMover=(GridMover)otherObject.gameObject.GetComponent("GridMover");
			
			if(gridMover.burnStage==1)
			{
				gridMover.burnStage+=1;
				
				
				damageStage=2;
				
			}
			else if(gridMover.burnStage==2)
			{
				
				
				damageStage=3;
				gridMover.burnStage+=1;
				
			}
			else if(gridMover.burnStage==3)
			{
				
				
				damageStage=4;
				gridMover.burnStage+=1;
				
			}
			else if(gridMover.burnStage==4)
			{
				gridMover.burnStage+=1;
				
				StartCoroutine(Destorybd());
			}
			
		}
		if (otherObject.tag == "lives")
		{
			curDir=Vector3.forward;
			
			GameHud.lives+=-1;
		}
		
		if (otherObject.tag == "ciwei")
		{
			// Only a Crawler with move equal to 1 kills on contact; other values are ignored.
			Crawler crawler=(Crawler)otherObject.gameObject.GetComponent("Crawler");
			
			if(crawler.move==1)
			{
				Destroy(gameObject);
				
				GameProgress.killamount++;
				
				Instantiate(explosionEffect, transform.position,transform.rotation);
				Instantiate(siwang, transform.position, transform.rotation);
				
			}
			
		}
		if (otherObject.tag == "DQprojectile")
		{
			
			DQlives+=-1;
			
			// Starts a 4-second reset to 3 for this hit.
			StartCoroutine(dqlives());
		}
		//扭转时空/时空涡流；
		//DQ技能；
		//减速衔尾；
		if (otherObject.tag == "projectile"||otherObject.tag == "projectileEE"||otherObject.tag == "proEEL"||otherObject.tag == "szskill")
		{
			// 5 exceeds 4, so the next Update removes the rat with siwang1 and counts a kill.
			damageStage=5;
		}
		
		// Immediate removal with a blood splatter at identity rotation instead of siwang.
		if (otherObject.tag == "jxshukill")
		{
			Destroy(gameObject);
			Instantiate(explosionEffect, transform.position,transform.rotation);
			GameProgress.killamount++;
			
			Instantiate(bloodSplatterEffect, transform.position,Quaternion.identity);
			
		}
		
		if (otherObject.tag == "shikuai")
		{
			// -Vector3.left equals Vector3.right, so each axis direction is reversed;
			// Vector3.forward is left as it is.
			if(curDir==Vector3.left)
			{
				curDir=-Vector3.left;
			}
			else if(curDir==Vector3.right)
			{
				curDir=Vector3.left;
			}
			else if(curDir==Vector3.up)
			{
				curDir=Vector3.down;
			}
			else if(curDir==Vector3.down)
			{
				curDir=Vector3.up;
			}
			
		}
		
		if (otherObject.tag == "jiazi")
		{
			// The kill is counted now, while removal follows 0.3s later through Destory.
			BearTrap trap=(BearTrap)otherObject.gameObject.GetComponent("BearTrap");
			if(trap.state==BearTrap.State.open)
			{
				
				StartCoroutine(Destory());
				trap.closeJiazi();
				GameProgress.killamount++;
			}
		}
		//甲子级兽；
		if (otherObject.tag == "jiazilevel")
		{
			// Same as "jiazi" but no kill is counted on this path.
			Jiazilevel levelTrap=(Jiazilevel)otherObject.gameObject.GetComponent("Jiazilevel");
			if(levelTrap.state==Jiazilevel.State.open)
			{
				
				StartCoroutine(Destory());
				levelTrap.closeJiazi();
				
			}
		}
		if (otherObject.tag == "jiansu1")
		{
			Speed+=-3;
			
		}
		
		if (otherObject.tag == "FRBL")
		{
			// Markers snap x and y to the marker's centre, keep z, then draw the new direction;
			// here each of left, up, right and down gets 25%, e.g. 0.6 gives right.
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP = Random.Range(minP, maxP);
			if(currentP < 0.25f)
			{
				curDir = Vector3.left;
			}
			else if(currentP < 0.5f)
			{
				curDir = Vector3.up;
			}
			else if(currentP < 0.75f)
			{
				curDir = Vector3.right;
			}
			else if(currentP <= 1)
			{
				curDir = Vector3.down;
			}
		}
		if (otherObject.tag == "LLD")
		{
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP = Random.Range(minP, maxP);
			// 75% left, 25% down.
			if(currentP < 0.75f)
			{
				curDir = Vector3.left;
			}
			else if(currentP <= 1)
			{
				curDir = Vector3.down;
			}
		}
		if (otherObject.tag == "UURL")
		{
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP = Random.Range(minP, maxP);
			// 80% up, then 10% left and 10% right.
			if(currentP < 0.8f)
			{
				curDir = Vector3.up;
			}
			else if(currentP < 0.9f)
			{
				curDir = Vector3.left;
			}
			else if(currentP <= 1)
			{
				curDir = Vector3.right;
			}
		}
		if (otherObject.tag == "UURD")
		{
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP = Random.Range(minP, maxP);
			// 80% up, 10% down, 10% right.
			if(currentP < 0.8f)
			{
				curDir = Vector3.up;
			}
			else if(currentP < 0.9f)
			{
				curDir = Vector3.down;
			}
			else if(currentP <= 1)
			{
				curDir = Vector3.right;
			}
		}
		if (otherObject.tag == "UULD")
		{
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			// 80% up, 10% down, 10% left.
			currentP = Random.Range(minP, maxP);
			if(currentP < 0.8f)
			{
				curDir = Vector3.up;
			}
			else if(currentP < 0.9f)
			{
				curDir = Vector3.down;
			}
			else if(currentP <= 1)
			{
				curDir = Vector3.left;
			}
		}
		if (otherObject.tag == "FRL")
		{
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP = Random.Range(minP, maxP);
			// Thirds split at 0.33 and 0.66, so the last choice gets about 34%.
			if(currentP < 0.33f)
			{
				curDir = Vector3.left;
			}
			else if(currentP < 0.66f)
			{
				curDir = Vector3.up;
			}
			else if(currentP <= 1)
			{
				curDir = Vector3.right;
			}
		}
		if (otherObject.tag == "FRB")
		{
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP = Random.Range(minP, maxP);
			if(currentP < 0.33f)
			{
				curDir = Vector3.up;
			}
			else if(currentP < 0.66f)
			{
				curDir = Vector3.right;
			}
			else if(currentP <= 1)
			{
				curDir = Vector3.down;
			}
		}
		if (otherObject.tag == "RBL")
		{
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP = Random.Range(minP, maxP);
			if(currentP < 0.33f)
			{
				curDir = Vector3.right;
			}
			else if(currentP < 0.66f)
			{
				curDir = Vector3.down;
			}
			else if(currentP <= 1)
			{
				curDir = Vector3.left;
			}
		}
		if (otherObject.tag == "FBL")
		{
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP = Random.Range(minP, maxP);
			if(currentP < 0.33f)
			{
				curDir = Vector3.up;
			}
			else if(currentP < 0.66f)
			{
				curDir = Vector3.down;
			}
			else if(currentP <= 1)
			{
				curDir = Vector3.left;
			}
		}
		if (otherObject.tag == "FB")
		{
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP = Random.Range(minP, maxP);
			// Two-way markers split evenly at 0.5.
			if(currentP < 0.5f)
			{
				curDir = Vector3.up;
			}
			else if(currentP <= 1)
			{
				curDir = Vector3.down;
			}
		}
		if (otherObject.tag == "FR")
		{
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP = Random.Range(minP, maxP);
			if(currentP < 0.5f)
			{
				curDir = Vector3.up;
			}
			else if(currentP <= 1)
			{
				curDir = Vector3.right;
			}
		}
		if (otherObject.tag == "RB")
		{
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP = Random.Range(minP, maxP);
			if(currentP < 0.5f)
			{
				curDir = Vector3.right;
			}
			else if(currentP <= 1)
			{
				curDir = Vector3.down;
			}
		}
		if (otherObject.tag == "BL")
		{
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP = Random.Range(minP, maxP);
			if(currentP < 0.5f)
			{
				curDir = Vector3.down;
			}
			else if(currentP <= 1)
			{
				curDir = Vector3.left;
			}
		}
		if (otherObject.tag == "FL")
		{
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP = Random.Range(minP, maxP);
			if(currentP < 0.5f)
			{
				curDir = Vector3.up;
			}
			else if(currentP <= 1)
			{
				curDir = Vector3.left;
			}
		}
		if (otherObject.tag == "F")
		{
			// Fixed markers snap into place and always set the same direction.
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
			// Undoes the -3 from entering, so Speed returns to its base once the trigger is left.
			Speed+=3;
			
		}
		
	}
	/// <summary>
	/// After 15 seconds, spawns a replacement carrying curDir, DQlives and the stage, then removes
	/// itself. Draw 0.7 or below picks basic (70%), up to 0.85 picks wood (15%), and the rest picks
	/// armored only when GameProgress.TitleLevel is at least 2; otherwise nothing spawns.
	/// </summary>
	public IEnumerator bianshen()
	{
		yield return new WaitForSeconds(15);
		
		currentP = Random.Range(minP, maxP);
		// The spawn sits up to 0.25 lower on z, e.g. a draw of 0.9 gives z - 0.225.
		xyz=new Vector3(transform.position.x,transform.position.y,transform.position.z-(currentP/4));
		
		if(currentP < 0.7f)
		{
			GridMover ssb = Instantiate(basicRatPrefab, xyz, transform.rotation) as GridMover;
			ssb.curDir=curDir;
			ssb.burnStage=damageStage;
			ssb.DQlives=DQlives;
		}
		else if(currentP < 0.85f)
		{
			mushu mms = Instantiate(woodRatPrefab, xyz, transform.rotation) as mushu;
			mms.curDir=curDir;
			mms.hitStage=damageStage;
			mms.DQlives=DQlives;
		}
		else if(currentP <= 1&&GameProgress.TitleLevel>=2)
		{
			// The armored type takes no damage stage, only direction and DQlives.
			RatController2 zzs = Instantiate(armoredRatPrefab, xyz, transform.rotation) as RatController2;
			zzs.curDir=curDir;
			zzs.DQlives=DQlives;
		}
		
		Destroy(gameObject);
	}
	
	
	private IEnumerator dqlives()
	{
		
		yield return new WaitForSeconds(4);
		
		// Every hit starts its own timer, so the earliest one to finish restores 3.
		DQlives=3;
		
	}
	
	
	/// <summary>
	/// 0.3-second delay that lets the trap callers close the trap before removal; no kill is
	/// counted here.
	/// </summary>
	private IEnumerator Destory()
	{
		yield return new WaitForSeconds(0.3f);
		
		Destroy(gameObject);
		Instantiate(explosionEffect, transform.position,transform.rotation);
		
		Instantiate(siwang, transform.position, transform.rotation);
	}
	/// <summary>
	/// Removes the rat without an explosion or a kill count.
	/// </summary>
	private IEnumerator BDDestory()
	{
		yield return new WaitForSeconds(20);
		
		Destroy(gameObject);
		
		Instantiate(siwang1, transform.position, transform.rotation);
		
	}
	/// <summary>
	/// Counts the kill here, since the contact handoffs that call this don't.
	/// </summary>
	private IEnumerator Destorybd()
	{
		yield return new WaitForSeconds(0.2f);
		
		Instantiate(explosionEffect, transform.position,transform.rotation);
		GameProgress.killamount++;
		
		Destroy(gameObject);
		
		Instantiate(siwang1, transform.position, transform.rotation);
		
	}
	void OnDestroy()
	{
		// Runs on every removal, including the swap in bianshen.
		shuamt.amount+=-1;
	}
}
