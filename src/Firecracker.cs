/*
 * Places a firecracker that reads its surroundings once, blinks a prompt and explodes when
 * clicked. Start casts a ray 15 units along +z and turns the hit collider's name into a code from
 * 1 to 15. The first click inside a square reaching 12 units on each side of it starts the
 * explosion. The coroutine spawns fire at the points that code selects, then four projectiles
 * along the four axis directions, and destroys the object. Its OnDestroy then moves the object
 * found along +z onto this position.
 */
using UnityEngine;
using System.Collections;

public class Firecracker : MonoBehaviour {
	public projectile ForwardProjectile, BackwardProjectile, RightProjectile, LeftProjectile;
	/// <summary>
	/// Stays 0 when the ray hits nothing or the name matches none below. The explosion then spawns
	/// no fire but still fires all four projectiles.
	/// </summary>
	private float URDL;
	public Transform lfire, rfire, ufire, dfire ,LeftSpawnPoint, RightSpawnPoint, UpSpawnPoint, DownSpawnPoint, ExplosionPoint;
	public GameObject fire,ExplosionEffect;
	/// <summary>
	/// xx counts 0.2 s ticks for the blink in OnGUI; next holds the time of the next tick.
	/// </summary>
	private float xx,next; 
	public Texture dianji,dianji02;
	/// <summary>
	/// Set on the first accepted click, so later clicks can't start a second explosion.
	/// </summary>
	private bool exploded;
	 GameObject sound;

	// Use this for initialization
	void Start () {

		sound = GameObject.Find ("sound");
		// This lookup is reused by baozha for the explosion sound, so it must succeed here.
		sound.GetComponent<audio00> ().fangzhi.Play ();

		RaycastHit hit;
		
		if (Physics.Raycast (transform.position, Vector3.forward, out hit, 15)) {
			
			// Each name maps to one code; baozha decides which fire points each code uses.
			if (hit.collider.name == "TDU")
				URDL = 1;
			
			if (hit.collider.name == "TDR")
				URDL = 2;
			
			if (hit.collider.name == "TDD")
				URDL = 3;
			
			if (hit.collider.name == "TDL")
				URDL = 4;
			
			if (hit.collider.name == "TDUR")
				URDL = 5;
			
			if (hit.collider.name == "TDRD")
				URDL = 6;
			
			if (hit.collider.name == "TDDL")
				URDL = 7;
			
			if (hit.collider.name == "TDUL")
				URDL = 8;
			
			if (hit.collider.name == "TDUD")
				URDL = 9;
			
			if (hit.collider.name == "TDRL")
				URDL = 10; 
			
			if (hit.collider.name == "TDURL")
				URDL = 11;
			
			
			
			if (hit.collider.name == "TDURD")
				URDL = 12;
			
			
			
			if (hit.collider.name == "TDRDL")
				URDL = 13;
			
			if (hit.collider.name == "TDUDL")
				URDL = 14;
			
			if (hit.collider.name == "TDURDL")
				URDL = 15;
			
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (Time.time > next) {
			next = Time.time + 0.2f;
			// The parity of xx picks the texture that OnGUI draws, so the prompt alternates every
			// 0.2 s.
			xx++;
		}
		if (Input.GetMouseButtonDown (0)) {
			Vector3 Mouse = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			// The hit test uses only world x and y, with 12 units on each side of the object; z is
			// ignored.
			if(transform.position.x-12f < Mouse.x && Mouse.x<transform.position.x+12f
				&& transform.position.y-12f < Mouse.y && Mouse.y<transform.position.y+12f && !exploded)
			{
			exploded = true;
			Instantiate (ExplosionEffect, ExplosionPoint.transform.position, ExplosionPoint.transform.rotation);
			StartCoroutine (baozha());
			}
		}
	}
	void OnGUI(){
		Vector3 tupos = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		// GUI y grows downward, so the screen y is flipped.
		Vector3 tt = new Vector3 (tupos.x, Screen.height - tupos.y, 0) ;
		
		if (xx % 2 == 0) {
			// The rect is Screen.width/10 wide and centred on the object horizontally. On a
			// 1000-pixel-wide screen it is 100 by about 77 pixels, with its top about 139 pixels
			// above the object.
			GUI.DrawTexture (new Rect (tt.x -Screen.width/ 20f, tt.y - Screen.width /7.2f,
			                           Screen.width/10f, Screen.width/13f), dianji02);
			}
		
		if (xx % 2 >0) {
			// Divides by 7 instead of 7.2, so on odd ticks the prompt sits slightly higher: about
			// 143 pixels on a 1000-pixel screen.
			GUI.DrawTexture (new Rect (tt.x -Screen.width/ 20f, tt.y - Screen.width /7f,
			                           Screen.width/10f, Screen.width/13f), dianji);
		}
	}
	
	
	IEnumerator baozha () {
		
		yield return new WaitForSeconds (0.2f);
		sound.GetComponent<audio00> ().GemSound.Play ();
		
		if (URDL == 1)
			Instantiate (fire, ufire.transform.position, ufire.transform.rotation);
		
		if (URDL == 2)
			Instantiate (fire, rfire.transform.position, rfire.transform.rotation);
		
		if (URDL == 3)
			Instantiate (fire, dfire.transform.position, dfire.transform.rotation);
		
		if (URDL == 4)
			Instantiate (fire, lfire.transform.position, lfire.transform.rotation);
		
		// Codes 1 to 4 spawn one fire, 5 to 10 spawn two, 11 to 14 spawn three, and 15 spawns all
		// four points.
		if (URDL == 5) {
			Instantiate (fire, ufire.transform.position, ufire.transform.rotation);
			Instantiate (fire, rfire.transform.position, rfire.transform.rotation);		
		}
		
		if (URDL == 6) {
			Instantiate(fire,rfire.transform.position,rfire.transform.rotation);
			Instantiate(fire,dfire.transform.position,dfire.transform.rotation);		
		}
		
		if (URDL == 7) {
			Instantiate(fire,dfire.transform.position,dfire.transform.rotation);
			Instantiate(fire,lfire.transform.position,lfire.transform.rotation);		
		}
		
		if (URDL == 8) {
			Instantiate(fire,ufire.transform.position,ufire.transform.rotation);
			Instantiate(fire,lfire.transform.position,lfire.transform.rotation);		
		}
		
		if (URDL == 9) {
			Instantiate(fire,ufire.transform.position,ufire.transform.rotation);
			Instantiate(fire,dfire.transform.position,dfire.transform.rotation);		
		}
		
		if (URDL == 10) {
			Instantiate(fire,rfire.transform.position,rfire.transform.rotation);
			Instantiate(fire,lfire.transform.position,lfire.transform.rotation);		
		}
		
		if (URDL == 11) {
			Instantiate (fire, ufire.transform.position, ufire.transform.rotation);
			Instantiate (fire, rfire.transform.position, rfire.transform.rotation);	
			Instantiate (fire, lfire.transform.position, lfire.transform.rotation);
			
		}
		
		if (URDL == 12) {
			Instantiate(fire,rfire.transform.position,rfire.transform.rotation);
			Instantiate(fire,ufire.transform.position,ufire.transform.rotation);
			Instantiate(fire,dfire.transform.position,dfire.transform.rotation);		
		}
		
		if (URDL == 13) {
			Instantiate(fire,lfire.transform.position,lfire.transform.rotation);
			Instantiate(fire,rfire.transform.position,rfire.transform.rotation);
			Instantiate(fire,dfire.transform.position,dfire.transform.rotation);		
		}
		
		if (URDL == 14) {
			Instantiate(fire,lfire.transform.position,lfire.transform.rotation);
			Instantiate(fire,ufire.transform.position,ufire.transform.rotation);
			Instantiate(fire,dfire.transform.position,dfire.transform.rotation);		
		}
		
		if (URDL == 15) {
			Instantiate (fire, lfire.transform.position, lfire.transform.rotation);
			Instantiate (fire, rfire.transform.position, rfire.transform.rotation);
			Instantiate (fire, ufire.transform.position, ufire.transform.rotation);
			Instantiate (fire, dfire.transform.position, dfire.transform.rotation);
			
		}
		
		// The projectiles go out whatever the code is: along +z, -z, +x and -x.
		projectile ff = Instantiate(ForwardProjectile, UpSpawnPoint.transform.position, transform.rotation) as projectile;
		ff.curDir = new Vector3(0,0,1f);
		
		projectile bb = Instantiate(BackwardProjectile, DownSpawnPoint.transform.position, transform.rotation) as projectile;
		bb.curDir = new Vector3(0,0,-1f);
		
		projectile rr = Instantiate(RightProjectile, RightSpawnPoint.transform.position, transform.rotation) as projectile;
		rr.curDir = new Vector3 (1f, 0, 0);
		
		projectile ll = Instantiate(LeftProjectile, LeftSpawnPoint.transform.position, transform.rotation	) as projectile;
		ll.curDir = new Vector3 (-1f, 0, 0);
		Destroy (gameObject);
	}
	
	void OnDestroy(){
		
		RaycastHit hit;
		// This is the same 15-unit +z ray as in Start; the hit object is moved to this x and y,
		// with z set to 1.
		if (Physics.Raycast (transform.position, Vector3.forward,out hit ,15)) {
				
			hit.transform.position = new Vector3(transform.position.x,transform.position.y,1);
				
		}
		
	}
}
