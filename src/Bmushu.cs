/*
 * Runs a boss enemy that moves on a grid in one of four directions, turns at tagged waypoint
 * triggers, fires one of two shot prefabs on a timer and loses health when hit. Update handles
 * animation, death, pause-aware movement and firing. The trigger and collision handlers change
 * curDir, state, Speed and live. The coroutines fz and speed move state between Ready, Cooldown
 * and Broken over time. Start adds one to the shared counters in shuamt and OnDestroy takes it
 * back, so each live boss is counted once.
 */
using UnityEngine;
using System.Collections;

public class Bmushu : MonoBehaviour {
	
	/// <summary>
	/// Ready walks and fires, Cooldown walks without firing, and Broken shows the stunned frames
	/// until the speed coroutine sets Ready again after one second.
	/// </summary>
	public enum State{
		Ready=0,
		Cooldown=1,
		Broken=2,
	}

	public Bheishu smallShotPrefab;
	public Bbaishu largeShotPrefab;

	/// <summary>
	/// Spawned where the boss stood once live drops below 1.
	/// </summary>
	public GameObject siwang;
	public GameObject hitEffect;
	public Texture live01;
	public Texture live02;
	/// <summary>
	/// Spawn point for hit effects, 2 units lower on z than the boss, refreshed every Update.
	/// </summary>
	Vector3 pos=new Vector3(0,0,0);
	/// <summary>
	/// Shot spawn point, with z shifted by currentP2/4, so between 0 and 0.25 units.
	/// </summary>
	Vector3 xyz;


	/// <summary>
	/// Paired with OnDestroy, which undoes both increments.
	/// </summary>
	void Start(){
		currentP2 = Random.Range (minP, maxP);
		shuamt.amount++;
		shuamt.bossamt++;
	}
	
	public State state;
	/// <summary>
	/// The jiansu1 trigger lowers this by 7 and each speed coroutine lowers it by 10, and the two
	/// can overlap, so it can fall below zero.
	/// </summary>
	private float Speed=12f;//移动速度
	private float a;
	private bool fzRunning;
	float currentSpeed;
	public Vector3 curDir;


	float minP = 0f;
	float maxP = 1f;
	private float currentP;
	/// <summary>
	/// Chooses the shot type: below 0.6 gives smallShotPrefab, and 0.6 up to 1 gives
	/// largeShotPrefab. For example, 0.42 fires a Bheishu offset 0.105 on z.
	/// </summary>
	public float currentP2;

	private float fireRate = 4f;
	/// <summary>
	/// Time.time counts from game start, so the first shot comes no earlier than 4 seconds in, and
	/// then 4 seconds apart.
	/// </summary>
	private float nextFire = 4f;

	/// <summary>
	/// Full health is 15, the same value that OnGUI divides by to size the bar.
	/// </summary>
	float live = 15f;
			

	
	void Update(){
		//攻击自己残影//		
		pos=new Vector3(transform.position.x,transform.position.y,transform.position.z-2);

		//动画//

		if(curDir==Vector3.up){
			if(state==State.Ready||state==State.Cooldown){
				// Only the fourth argument changes with the direction: 5 up, 0 right, 1 left and 4
				// down. Broken uses 2 or 3 instead.
				GetComponent<aniSprite>().PlayAnimation(8,6,0,5,8,8,1);}
		}
		if(curDir==Vector3.right){
			if(state==State.Ready||state==State.Cooldown){
				GetComponent<aniSprite>().PlayAnimation(8,6,0,0,8,8,1);}
		}
		if(curDir==Vector3.left){
			if(state==State.Ready||state==State.Cooldown){
				GetComponent<aniSprite>().PlayAnimation(8,6,0,1,8,8,1);}
		}
		if(curDir==Vector3.down){
			if(state==State.Ready||state==State.Cooldown){
				GetComponent<aniSprite>().PlayAnimation(8,6,0,4,8,8,1);}
		}

		if(curDir==Vector3.up&&state==State.Broken){GetComponent<aniSprite>().PlayAnimation(8,6,0,2,8,8,1);}
		if(curDir==Vector3.right&&state==State.Broken){GetComponent<aniSprite>().PlayAnimation(8,6,0,3,8,8,1);}
		if(curDir==Vector3.left&&state==State.Broken){GetComponent<aniSprite>().PlayAnimation(8,6,0,2,8,8,1);}
		if(curDir==Vector3.down&&state==State.Broken){GetComponent<aniSprite>().PlayAnimation(8,6,0,3,8,8,1);}
	

		// Death is live below 1, not at 0. Destroy waits until the end of the frame, so
		// transform.position is still valid for the Instantiate.
		if(live<1){
			Destroy(gameObject);
			Instantiate(siwang,transform.position,transform.rotation);
		}
	

		// While paused, a cancels Speed, so the boss stands still.
		if(PauseState.st==1){
			a=-Speed;		
		}
		if(PauseState.st==0){
			a=0;		
		}
		
		currentSpeed=Speed+a;
		// Speed 12 − 7 − 10 = −5 is clamped to 0, so the boss stops instead of walking backwards.
		if(currentSpeed<0){currentSpeed=0;}//限制最小值

				
		// Scales by frame time. At 12 units per second and 0.02 s per frame, it moves 0.24 units.
		float frame1=currentSpeed*Time.deltaTime;


		// Translate uses local space by default, so curDir is taken relative to the boss's
		// rotation.
		transform.Translate (curDir * frame1);//前行

		if(state==State.Ready){
			if(Time.time > nextFire ){
				xyz=new Vector3(transform.position.x,transform.position.y,transform.position.z+currentP2/4);
				nextFire = Time.time + fireRate;
				if(currentP2<0.6f){
					Bheishu c=Instantiate(smallShotPrefab,xyz, transform.rotation) as Bheishu;
					c.curDir=curDir;
				}else{
					if(currentP2<=1f){
						Bbaishu d=Instantiate(largeShotPrefab,xyz, transform.rotation) as Bbaishu;
						d.curDir=curDir;
					}
				}			
				// Only the first shot starts fz. The state stays Ready for 16 seconds after the
				// first shot, so shots keep coming every 4 seconds until then.
				if(!fzRunning){
					fzRunning=true;
					StartCoroutine(fz());
				}
			}
		}
	}
	
	void OnCollisionEnter(Collision collision) {
		if (collision.gameObject.tag=="lives"){
			// Contact zeroes the lives counters held by GameHud and taskJB. It then sends the boss
			// along forward, which matches none of the four animation branches.
			GameHud.lives=0;
			taskJB.lives=0;
			curDir=Vector3.forward;		
		}
		if (collision.gameObject.tag=="bd"){
			// A barricade stuns the boss for one second through speed, then closes and removes the
			// barricade.
			state=State.Broken;
			StartCoroutine(speed());
			Barricade a=collision.gameObject.GetComponent("Barricade")as Barricade;
			a.state=Barricade.State.close;
			a.Destroyzs();		
		}
	}

	void OnTriggerEnter(Collider otherObject){
		if(otherObject.tag=="ciwei"){
			Crawler a=otherObject.gameObject.GetComponent("Crawler") as Crawler;
			// A crawler hurts the boss only while its move field is 1.
			if(a.move==1){
				live+=-5;
				Instantiate(hitEffect,pos,transform.rotation);
			}
		}
		
		if(otherObject.tag=="jxshukill"||otherObject.tag=="szskill"){
			live=0;
			Instantiate(hitEffect,pos,transform.rotation);
		}
		
		if(otherObject.tag=="DQprojectile"){
			// Damage per hit differs by tag. At 0.5 per hit, 29 hits leave 0.5, which is below 1,
			// so the boss dies. Three hits of 5 give 15→10→5→0.
			live+=-0.5f;
			Instantiate(hitEffect,pos,transform.rotation);
		}
		if(otherObject.tag=="projectile"){
			live+=-5;
			Instantiate(hitEffect,pos,transform.rotation);
		}
		if(otherObject.tag=="proEEL"){
			live+=-1;
			Instantiate(hitEffect,pos,transform.rotation);
		}
		if(otherObject.tag=="projectileEE"){
			live+=-0.8f;
			Instantiate(hitEffect,pos,transform.rotation);
		}

		if (otherObject.tag=="shikuai"){	
			// The else chain makes sure only one flip happens, so a left move becomes right and is
			// not flipped back in the same call.
			if(curDir==Vector3.left){curDir=Vector3.right;}
			else{
				if(curDir==Vector3.right){curDir=Vector3.left;}
				else{
					if(curDir==Vector3.up){curDir=Vector3.down;}
					else{
						if(curDir==Vector3.down){curDir=Vector3.up;}
					}}}
		}

		if (otherObject.tag=="jiazi"){
			// A trap stuns the boss the same way a barricade does, then is removed through its own
			// component.
			state=State.Broken;
			StartCoroutine(speed());
			BearTrap d=otherObject.gameObject.GetComponent("BearTrap") as BearTrap;
			d.destroyJiazi();
		}
		
		if (otherObject.tag=="jiazilevel"){
			state=State.Broken;
			StartCoroutine(speed());
			Jiazilevel d=otherObject.gameObject.GetComponent("Jiazilevel") as Jiazilevel;
			d.destroyJiazi();
		}
		
		if (otherObject.tag=="jiansu1"){
			// Undone in OnTriggerExit when the boss leaves the zone.
			Speed+=-7;
		}
		if(otherObject.tag=="FRBL"){
			// Snaps x and y to the waypoint centre and keeps z, so the boss stays on the grid
			// line. It then picks a weighted direction, here four equal quarters.
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP = Random.Range (minP, maxP);
			if(currentP<0.25f){curDir=Vector3.left;}
			else{
				if(currentP<0.5f){curDir=Vector3.up;}
				else{
					if(currentP<0.75f){curDir=Vector3.right;}
					else{
						if(currentP<=1f){curDir=Vector3.down;}}}}
		}

		if(otherObject.tag=="LLD"){
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP = Random.Range (minP, maxP);
			// Left three times in four, otherwise down. Random.Range with floats can return maxP,
			// which is why the last test is <=1f.
			if(currentP<0.75f){curDir=Vector3.left;}else{
				if(currentP<=1f){curDir=Vector3.down;}}
		}
		
		if(otherObject.tag=="UURL"){
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP = Random.Range (minP, maxP);
			// Up 80 percent, left 10 percent and right 10 percent.
			if(currentP<0.8f){curDir=Vector3.up;}
			else{
				if(currentP<0.9f){curDir=Vector3.left;}
				else{
					if(currentP<=1f){curDir=Vector3.right;}}}
		}
		
		if(otherObject.tag=="UURD"){
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP = Random.Range (minP, maxP);
			if(currentP<0.8f){curDir=Vector3.up;}
			else{
				if(currentP<0.9f){curDir=Vector3.down;}
				else{
					if(currentP<=1f){curDir=Vector3.right;}}}
		}
		
		if(otherObject.tag=="UULD"){
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP = Random.Range (minP, maxP);
			if(currentP<0.8f){curDir=Vector3.up;}
			else{
				if(currentP<0.9f){curDir=Vector3.down;}
				else{
					if(currentP<=1f){curDir=Vector3.left;}}}
		}
		
		if(otherObject.tag=="FRL"){
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP = Random.Range (minP, maxP);
			// Three choices at about one third each. Values from 0.66 up go to the last direction.
			if(currentP<0.33f){curDir=Vector3.left;}
			else{
				if(currentP<0.66f){curDir=Vector3.up;}
				else{
					if(currentP<=1f){curDir=Vector3.right;}}}
		}
		
		if(otherObject.tag=="FRB"){
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP = Random.Range (minP, maxP);
			if(currentP<0.33f){curDir=Vector3.up;}
			else{
				if(currentP<0.66f){curDir=Vector3.right;}
				else{
					if(currentP<=1f){curDir=Vector3.down;}}}
		}
		
		if(otherObject.tag=="RBL"){
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP = Random.Range (minP, maxP);
			if(currentP<0.33f){curDir=Vector3.right;}
			else{
				if(currentP<0.66f){curDir=Vector3.down;}
				else{
					if(currentP<=1f){curDir=Vector3.left;}}}
		}
		
		if(otherObject.tag=="FBL"){
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP = Random.Range (minP, maxP);
			if(currentP<0.33f){curDir=Vector3.up;}
			else{
				if(currentP<0.66f){curDir=Vector3.down;}
				else{
					if(currentP<=1f){curDir=Vector3.left;}}}
		}
		
		if(otherObject.tag=="FB"){
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP = Random.Range (minP, maxP);
			// Two choices at 50 percent each.
			if(currentP<0.5f){curDir=Vector3.up;}
			else{
				if(currentP<=1f){curDir=Vector3.down;}}
		}
		
		if(otherObject.tag=="FR"){
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP = Random.Range (minP, maxP);
			if(currentP<0.5f){curDir=Vector3.up;}
			else{
				if(currentP<=1f){curDir=Vector3.right;}}
		}
		
		if(otherObject.tag=="RB"){
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP = Random.Range (minP, maxP);
			if(currentP<0.5f){curDir=Vector3.right;}
			else{
				if(currentP<=1f){curDir=Vector3.down;}}
		}
		
		if(otherObject.tag=="BL"){
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP = Random.Range (minP, maxP);
			if(currentP<0.5f){curDir=Vector3.down;}
			else{
				if(currentP<=1f){curDir=Vector3.left;}}
		}
		
		if(otherObject.tag=="FL"){
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			currentP = Random.Range (minP, maxP);
			if(currentP<0.5f){curDir=Vector3.up;}
			else{
				if(currentP<=1f){curDir=Vector3.left;}}
		}
		if(otherObject.tag=="F"){
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			// Tags of a single letter snap the boss and set one fixed direction with no roll.
			curDir=Vector3.up;
		}	
		if(otherObject.tag=="R"){
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			curDir=Vector3.right;
		}		
		if(otherObject.tag=="B"){
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			curDir=Vector3.down;
		}
		if(otherObject.tag=="L"){
			transform.position=new Vector3(otherObject.gameObject.transform.position.x,otherObject.gameObject.transform.position.y,transform.position.z);
			curDir=Vector3.left;
		}


		

	}	

	void OnGUI() {
		Vector3 v2 = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		// Screen coordinates start at the bottom but GUI coordinates start at the top, so y is
		// flipped.
		Vector3 v3 = new Vector3 (v2.x, Screen.height - v2.y, 0);
		GUI.DrawTexture (new Rect (v3.x - 25, v3.y - 40, 50, 5),live01);
		// The bar is 50 pixels at full health. At live 7.5 the fill is 50*7.5/15 = 25 pixels.
		GUI.DrawTexture (new Rect (v3.x - 25, v3.y - 40, 50*live/15f, 5),live02);
	}
	
	/// <summary>
	/// Keeps Ready for 16 seconds, then Cooldown for 15 seconds, then rolls a new shot type.
	/// Clearing fzRunning lets the next shot start a new cycle.
	/// </summary>
	IEnumerator fz(){
		if(state==State.Ready){
			yield return new WaitForSeconds (16f);
			state=State.Cooldown;
			yield return new WaitForSeconds (15f);
			state=State.Ready;
			currentP2 = Random.Range (minP, maxP);}
		fzRunning=false;
	}

	
	void OnTriggerExit(Collider otherObject){	
		// Puts back the 7 taken away when the boss entered the zone.
		if (otherObject.tag=="jiansu1"){
			Speed+=7;
		}		
	}
	
	
	/// <summary>
	/// Each call takes away 10 for one second and then sets Ready. Overlapping calls add up, and
	/// each one restores its own 10.
	/// </summary>
	IEnumerator speed(){
		Speed+=-10;
		yield return new WaitForSeconds(1);
		Speed+=10;
		state=State.Ready;
	}

	/// <summary>
	/// OnDestroy also runs when the scene unloads, so killboss and killamount rise then as well.
	/// </summary>
	void OnDestroy(){
		shuamt.bossamt+=-1;
		taskJB.killboss++;
		GameProgress.killamount++;
		shuamt.amount+=-1;
	}

	

	
}
