/*
 * Runs a turret-like object through open, fire, close and sleep states, and starts firing when the
 * player clicks near it or when a ray cast in the direction set by fangxiang hits one of eight
 * tagged colliders. While in the fire state it spawns a muzzle effect and a projectileEEL every
 * 0.25 s and sets star. This lets the star timer close it after about half a second, and the close
 * timer then reopens it. Other scripts can call sleepE or sleepEBoss to hold it shut for 25 or 35
 * seconds, or destroyeee to remove it. An upgrade icon floats above it for its first 0.8 seconds.
 */
using UnityEngine;
using System.Collections;
public class eeelevel : MonoBehaviour {
	public projectileEEL Projectile;
	/// <summary>
	/// Of these values, only levelUp is never assigned anywhere here; closetoopen is used only as
	/// an animation name.
	/// </summary>
	public enum State{open,fire,close,closetoopen,levelUp,sleep}
	public State state;
	private float fireRate = 0.25f;
	private float nextFire;
	private float nexttime;
	/// <summary>
	/// Values 1 to 4 make the ray go up, right, down or left; any other value leaves only mouse
	/// clicks able to start firing.
	/// </summary>
	public float fangxiang;
	public Transform fire;
	public Transform efire;
	public GameObject destoryfx;
	public Transform EffectPoint;
	public float time1;
	public float time2;
	/// <summary>
	/// Set to 1 by each shot and cleared when the close timer takes over, so the exact == 1.0f test
	/// only ever sees the literal values 0 and 1.
	/// </summary>
	private float star;
	private GameObject sound;
	public GameObject fxwang;
	public GameObject fxwang2;
	public GameObject clickfx;
	/// <summary>
	/// True for the first 0.8 s, set false by deui; while true, Update raises the icon and OnGUI
	/// draws it.
	/// </summary>
	private bool ui;
	public Texture UpIcon;
	private float iconRise;
	void Start () {
		ui = true;
		StartCoroutine(deui());
		// Requires an object named "sound" holding an audio00 component; every sound in this class
		// is played through it.
		sound = GameObject.Find("sound");
		sound.GetComponent<audio00>().jinbi.Play();
		sound.GetComponent<audio00>().shengji.Play ();
		gameObject.animation.Play("open");
	}

	void Update () {
		if(ui == true){
			// Adds 0.5 pixels per frame, so the rise depends on frame rate, not on time.
			iconRise += 0.5f;
		}
		if(star == 1.0f){
			// nexttime is shared by the star timer and the close timer, so each one ticks time1 or
			// time2 by 0.1 at most once every 0.1 s.
			if(Time.time > nexttime){
				nexttime = Time.time + 0.1f;
				time1 += 0.1f;
			}
			// Takes roughly five or six 0.1 s ticks after firing before the object switches to
			// close.
			if(time1 > 0.5){
				state = State.close;
				gameObject.animation.Play("close");
				time1 = 0;
				star = 0;
			}
		}
		if(state == State.close){
			if(Time.time > nexttime){
				nexttime = Time.time + 0.1f;
				time2 += 0.1f;
			}
			// After about another half second closed, it plays the reopen animation and queues
			// open so the loop animation follows it.
			if(time2 > 0.5){
				state = State.open;
				gameObject.animation.Play("closetoopen");
				gameObject.animation.PlayQueued("open");
				time2 = 0;
			}
		}

		// A click only counts while the state is open, so a sleeping or closing object ignores
		// input.
		if(Input.GetMouseButtonDown(0) && state == State.open){
			Vector3 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			// Hit test is a square 18 world units wide centred on the object's position, not its
			// collider.
			if(transform.position.x - 9 < pos.x && pos.x <(transform.position.x+9) && transform.position.y-9<pos.y && pos.y <(transform.position.y+9)){
				Instantiate(clickfx,EffectPoint.transform.position,Quaternion.identity);
				state = State.fire;
				sound.GetComponent<audio00>().eepen.Play();
				sound.GetComponent<audio00>().EnemyFireSpraySound.Play();
			}
		}
		RaycastHit hit1;
		// Each direction block also requires the open state, so once one trigger switches to fire,
		// the others are skipped on the same frame.
		if(state == State.open && fangxiang == 1 && Physics.Raycast(fire.transform.position,Vector3.up,out hit1,15f)){
			if(hit1.collider.tag == "shu01"){
				state = State.fire;
				sound.GetComponent<audio00>().eepen.Play();
				sound.GetComponent<audio00>().EnemyFireSpraySound.Play();
			}
			else if(hit1.collider.tag == "shu"){
				state = State.fire;
				sound.GetComponent<audio00>().eepen.Play();
				sound.GetComponent<audio00>().EnemyFireSpraySound.Play();
			}
			else if(hit1.collider.tag == "xiaoshu"){
				state = State.fire;
				sound.GetComponent<audio00>().eepen.Play();
				sound.GetComponent<audio00>().EnemyFireSpraySound.Play();
			}
			else if(hit1.collider.tag == "xiaoshu01"){
				state = State.fire;
				sound.GetComponent<audio00>().eepen.Play();
				sound.GetComponent<audio00>().EnemyFireSpraySound.Play();
			}
			else if(hit1.collider.tag == "mushu"){
				state = State.fire;
				sound.GetComponent<audio00>().eepen.Play();
				sound.GetComponent<audio00>().EnemyFireSpraySound.Play();
			}
			else if(hit1.collider.tag == "mushu01"){
				state = State.fire;
				sound.GetComponent<audio00>().eepen.Play();
				sound.GetComponent<audio00>().EnemyFireSpraySound.Play();
			}
			else if(hit1.collider.tag == "zshu"){
				state = State.fire;
				sound.GetComponent<audio00>().eepen.Play();
				sound.GetComponent<audio00>().EnemyFireSpraySound.Play();
			}
			else if(hit1.collider.tag == "BOSS01"){
				state = State.fire;
				sound.GetComponent<audio00>().eepen.Play();
				sound.GetComponent<audio00>().EnemyFireSpraySound.Play();
			}
		}
		RaycastHit hit2;
		// Same eight tags as the upward ray, cast to the right within 15 units.
		if(state == State.open && fangxiang == 2 && Physics.Raycast(fire.transform.position,Vector3.right,out hit2,15f)){
			if(hit2.collider.tag == "shu01"){
				state = State.fire;
				sound.GetComponent<audio00>().eepen.Play();
				sound.GetComponent<audio00>().EnemyFireSpraySound.Play();
			}
			else if(hit2.collider.tag == "shu"){
				state = State.fire;
				sound.GetComponent<audio00>().eepen.Play();
				sound.GetComponent<audio00>().EnemyFireSpraySound.Play();
			}
			else if(hit2.collider.tag == "xiaoshu"){
				state = State.fire;
				sound.GetComponent<audio00>().eepen.Play();
				sound.GetComponent<audio00>().EnemyFireSpraySound.Play();
			}
			else if(hit2.collider.tag == "xiaoshu01"){
				state = State.fire;
				sound.GetComponent<audio00>().eepen.Play();
				sound.GetComponent<audio00>().EnemyFireSpraySound.Play();
			}
			else if(hit2.collider.tag == "mushu"){
				state = State.fire;
				sound.GetComponent<audio00>().eepen.Play();
				sound.GetComponent<audio00>().EnemyFireSpraySound.Play();
			}
			else if(hit2.collider.tag == "mushu01"){
				state = State.fire;
				sound.GetComponent<audio00>().eepen.Play();
				sound.GetComponent<audio00>().EnemyFireSpraySound.Play();
			}
			else if(hit2.collider.tag == "zshu"){
				state = State.fire;
				sound.GetComponent<audio00>().eepen.Play();
				sound.GetComponent<audio00>().EnemyFireSpraySound.Play();
			}
			else if(hit2.collider.tag == "BOSS01"){
				state = State.fire;
				sound.GetComponent<audio00>().eepen.Play();
				sound.GetComponent<audio00>().EnemyFireSpraySound.Play();
			}
		}
		RaycastHit hit3;
		// Same eight tags, cast downward within 15 units.
		if(state == State.open && fangxiang == 3 && Physics.Raycast(fire.transform.position,Vector3.down,out hit3,15f)){
			if(hit3.collider.tag == "shu01"){
				state = State.fire;
				sound.GetComponent<audio00>().eepen.Play();
				sound.GetComponent<audio00>().EnemyFireSpraySound.Play();
			}
			else if(hit3.collider.tag == "shu"){
				state = State.fire;
				sound.GetComponent<audio00>().eepen.Play();
				sound.GetComponent<audio00>().EnemyFireSpraySound.Play();
			}
			else if(hit3.collider.tag == "xiaoshu"){
				state = State.fire;
				sound.GetComponent<audio00>().eepen.Play();
				sound.GetComponent<audio00>().EnemyFireSpraySound.Play();
			}
			else if(hit3.collider.tag == "xiaoshu01"){
				state = State.fire;
				sound.GetComponent<audio00>().eepen.Play();
				sound.GetComponent<audio00>().EnemyFireSpraySound.Play();
			}
			else if(hit3.collider.tag == "mushu"){
				state = State.fire;
				sound.GetComponent<audio00>().eepen.Play();
				sound.GetComponent<audio00>().EnemyFireSpraySound.Play();
			}
			else if(hit3.collider.tag == "mushu01"){
				state = State.fire;
				sound.GetComponent<audio00>().eepen.Play();
				sound.GetComponent<audio00>().EnemyFireSpraySound.Play();
			}
			else if(hit3.collider.tag == "zshu"){
				state = State.fire;
				sound.GetComponent<audio00>().eepen.Play();
				sound.GetComponent<audio00>().EnemyFireSpraySound.Play();
			}
			else if(hit3.collider.tag == "BOSS01"){
				state = State.fire;
				sound.GetComponent<audio00>().eepen.Play();
				sound.GetComponent<audio00>().EnemyFireSpraySound.Play();
			}
		}
		RaycastHit hit4;
		// Same eight tags, cast to the left within 15 units.
		if(state == State.open && fangxiang == 4 && Physics.Raycast(fire.transform.position,Vector3.left,out hit4,15f)){
			if(hit4.collider.tag == "shu01"){
				state = State.fire;
				sound.GetComponent<audio00>().eepen.Play();
				sound.GetComponent<audio00>().EnemyFireSpraySound.Play();
			}
			else if(hit4.collider.tag == "shu"){
				state = State.fire;
				sound.GetComponent<audio00>().eepen.Play();
				sound.GetComponent<audio00>().EnemyFireSpraySound.Play();
			}
			else if(hit4.collider.tag == "xiaoshu"){
				state = State.fire;
				sound.GetComponent<audio00>().eepen.Play();
				sound.GetComponent<audio00>().EnemyFireSpraySound.Play();
			}
			else if(hit4.collider.tag == "xiaoshu01"){
				state = State.fire;
				sound.GetComponent<audio00>().eepen.Play();
				sound.GetComponent<audio00>().EnemyFireSpraySound.Play();
			}
			else if(hit4.collider.tag == "mushu"){
				state = State.fire;
				sound.GetComponent<audio00>().eepen.Play();
				sound.GetComponent<audio00>().EnemyFireSpraySound.Play();
			}
			else if(hit4.collider.tag == "mushu01"){
				state = State.fire;
				sound.GetComponent<audio00>().eepen.Play();
				sound.GetComponent<audio00>().EnemyFireSpraySound.Play();
			}
			else if(hit4.collider.tag == "zshu"){
				state = State.fire;
				sound.GetComponent<audio00>().eepen.Play();
				sound.GetComponent<audio00>().EnemyFireSpraySound.Play();
			}
			else if(hit4.collider.tag == "BOSS01"){
				state = State.fire;
				sound.GetComponent<audio00>().eepen.Play();
				sound.GetComponent<audio00>().EnemyFireSpraySound.Play();
			}
		}

		// State stays fire until the star timer sets close, so shots repeat every 0.25 s during
		// that window: at 0, 0.25 and 0.5 s in a typical run.
		if(state == State.fire && Time.time > nextFire){
			nextFire = Time.time + fireRate;
			star = 1;
			gameObject.animation.Play("fire");
			Instantiate(efire,fire.transform.position,fire.transform.rotation);
			projectileEEL pr1 = (projectileEEL)Instantiate(Projectile,fire.transform.position,fire.transform.rotation);
			// Overwrites the spawned projectile's curDir with the local forward axis for its
			// flight.
			pr1.curDir = new Vector3(0,0,1);
		}
	}
	void OnGUI(){
		if(ui == true){
			Vector3 gm = Camera.main.WorldToScreenPoint(gameObject.transform.position);
			// GUI coordinates start at the top left, so the screen y from WorldToScreenPoint is
			// flipped.
			Vector3 v0 = new Vector3(gm.x,Screen.height - gm.y,0);
			// Icon is Screen.width/10 wide and half that tall; with an 800 pixel width it is 80 by
			// 40, centred on the object and lifted 40 + iconRise pixels above it.
			GUI.DrawTexture(new Rect(v0.x - Screen.width/20f,v0.y - Screen.width/20f - iconRise,Screen.width/10f,Screen.width/20f),UpIcon);
		}
	}
	/// <summary>
	/// Entry point for removing this object, with a 0.4 s delay handled by de2.
	/// </summary>
	public void destroyeee(){
		StartCoroutine(de2());
	}
	/// <summary>
	/// Clearing star and time1 stops the star timer from switching the sleep state to close; state
	/// stays sleep until sleep3 reopens it after 35 s.
	/// </summary>
	public void sleepEBoss(){
		state = State.sleep;
		star = 0;
		time1 = 0;
		StartCoroutine(sleep3());
		StartCoroutine(wang2());
	}
	/// <summary>
	/// Same as sleepEBoss, but waits 25 s and spawns fxwang instead of fxwang2.
	/// </summary>
	public void sleepE(){
		state = State.sleep;
		star = 0;
		time1 = 0;
		StartCoroutine(sleep());
		StartCoroutine(wang());
	}
	IEnumerator wang(){
		yield return new WaitForSeconds(0.5f);
		gameObject.animation.Play("close");
		// fxwang waits 25 s before spawning its follow-up, the same span that sleep keeps this
		// object shut.
		Instantiate(fxwang,transform.position,Quaternion.identity);
	}
	IEnumerator wang2(){
		yield return new WaitForSeconds(0.5f);
		gameObject.animation.Play("close");
		Instantiate(fxwang2,transform.position,Quaternion.identity);
	}
	IEnumerator sleep(){
		yield return new WaitForSeconds(25.0f);
		// Reopens after 25 s even if another state was set in the meantime.
		state = State.open;
		gameObject.animation.Play("closetoopen");
		gameObject.animation.PlayQueued("open");
	}
	IEnumerator sleep3(){
		yield return new WaitForSeconds(35.0f);
		state = State.open;
		gameObject.animation.Play("closetoopen");
		gameObject.animation.PlayQueued("open");
	}
	IEnumerator de2(){
		yield return new WaitForSeconds(0.4f);
		sound.GetComponent<audio00>().eesiwang.Play();
		// Destroy takes effect at the end of the frame, so the effect spawn and the ray cast below
		// still run using this object's transform.
		Destroy(gameObject);
		Instantiate(destoryfx,EffectPoint.transform.position,EffectPoint.transform.rotation);
		RaycastHit hit;
		if(Physics.Raycast(transform.position,Vector3.forward,out hit,25.0f)){
			// Moves whatever the forward ray hits within 25 units to this object's x and y, at z =
			// 1.
			hit.transform.position = new Vector3(transform.position.x,transform.position.y,1.0f);
		}
	}
	IEnumerator deui(){
		yield return new WaitForSeconds(0.8f);
		// Ends the floating icon; from here, OnGUI draws nothing.
		ui = false;
	}
}
