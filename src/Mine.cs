/*
 * Reads at start which sides are open from the name of the collider a forward raycast hits. A left
 * click near the closed mine opens it and spawns fire prefabs on those sides. Once open, it fires
 * four projectiles each second until a coroutine destroys it. While it is closed, OnGUI blinks a
 * hint image above it, timed by the tick counter that Update advances. When destroyed, it raycasts
 * forward again and moves the hit object to the mine's x and y.
 */
using UnityEngine;
using System.Collections;

public class Mine : MonoBehaviour {

	public enum State{open, close};
	/// <summary>
	/// Starts closed, and this class never sets it back, so the click reaction happens once.
	/// </summary>
	public State state = State.close;
	
	/// <summary>
	/// Counts 0.2-second ticks; OnGUI uses its parity to switch between the two hint textures.
	/// </summary>
	float xx;
	float next;
	public Texture dianji;
	public Texture dianji02;
	/// <summary>
	/// Starts at 0, so the first volley fires in the same frame the click opens the mine; later
	/// volleys wait fireRate seconds.
	/// </summary>
	float nextFire;
	float fireRate = 1.0f;

	public projectile forwardShot;
	public projectile backShot;
	public projectile rightShot;
	public projectile leftShot;
	/// <summary>
	/// Side code from the Start raycast: 1 to 4 is one side, 5 to 8 two adjacent sides, 9 and 10
	/// two opposite sides, 11 to 14 three sides, and 15 all four. It stays 0 when nothing is hit or
	/// no name matches, and then a click spawns no fire.
	/// </summary>
	float URDL;
	
	public Transform lfire;
	public Transform rfire;
	public Transform ufire;
	public Transform dfire;
	public GameObject fire;
	GameObject sound;
	public GameObject fxbz;
	
	// Use this for initialization
	void Start () {
		sound = GameObject.Find("sound");
		
		RaycastHit hit;
		Vector3 dir = Vector3.forward;
		
		// The letters after TD name the open sides; for example TDURD gives 12, which later spawns
		// fire at rfire, ufire and dfire.
		if (Physics.Raycast(transform.position, dir, out hit, 15)) {
			if (hit.collider.name == "TDU") {
				URDL = 1;}
			if (hit.collider.name == "TDR") {
				URDL = 2;}
			if (hit.collider.name == "TDD") {
				URDL = 3;}
			if (hit.collider.name == "TDL") {
				URDL = 4;}

			if (hit.collider.name == "TDUR") {
				URDL = 5;}
			if (hit.collider.name == "TDRD") {
				URDL = 6;}
			if (hit.collider.name == "TDDL") {
				URDL = 7;}
			if (hit.collider.name == "TDUL") {
				URDL = 8;}
				
			if (hit.collider.name == "TDUD") {
				URDL = 9;}
			if (hit.collider.name == "TDRL") {
				URDL = 10;}
				
			if (hit.collider.name == "TDURL") {
				URDL = 11;}
			if (hit.collider.name == "TDURD") {
				URDL = 12;}
			if (hit.collider.name == "TDRDL") {
				URDL = 13;}
			if (hit.collider.name == "TDUDL") {
				URDL = 14;}
				
			if (hit.collider.name == "TDURDL") {
				URDL = 15;}
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (Time.time > next) {
			next = Time.time+0.2f;
			xx+=1;
		}	
		
		if (Input.GetMouseButtonDown(0)) {
			
			Vector3 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		// Hit test is a strict 24 by 24 world-unit square centred on the mine; the converted
		// point's z is ignored.
		if(transform.position.x-12<mousePosition.x && mousePosition.x<transform.position.x+12) {
			if(transform.position.y-12<mousePosition.y && mousePosition.y<transform.position.y+12) {
				if (state == State.close) {

					Instantiate(fxbz, transform.position, Quaternion.identity);
					sound.GetComponent<audio00>().PoisonSound.Play();
					state = State.open;

 if (URDL == 15) {
 	Instantiate(fire, lfire.transform.position, lfire.transform.rotation);
 	Instantiate(fire, rfire.transform.position, rfire.transform.rotation);
 	Instantiate(fire, ufire.transform.position, ufire.transform.rotation);
 	Instantiate(fire, dfire.transform.position, dfire.transform.rotation);
 	}
 if (URDL == 1) {
 	Instantiate(fire, ufire.transform.position, ufire.transform.rotation);}
 if (URDL == 2) {
 	Instantiate(fire, rfire.transform.position, rfire.transform.rotation);}
 if (URDL == 3) {
 	Instantiate(fire, dfire.transform.position, dfire.transform.rotation);}
 if (URDL == 4) {
 	Instantiate(fire, lfire.transform.position, lfire.transform.rotation);}

 if (URDL == 5) {
 	Instantiate(fire, ufire.transform.position, ufire.transform.rotation);
 	Instantiate(fire, rfire.transform.position, rfire.transform.rotation);}
 if (URDL == 6) {
 	Instantiate(fire, rfire.transform.position, rfire.transform.rotation);
 	Instantiate(fire, dfire.transform.position, dfire.transform.rotation);}
 if (URDL == 7) {
 	Instantiate(fire, dfire.transform.position, dfire.transform.rotation);
 	Instantiate(fire, lfire.transform.position, lfire.transform.rotation);}
 if (URDL == 8) {
 	Instantiate(fire, ufire.transform.position, ufire.transform.rotation);
 	Instantiate(fire, lfire.transform.position, lfire.transform.rotation);}

 if (URDL == 9) {
 	Instantiate(fire, ufire.transform.position, ufire.transform.rotation);
 	Instantiate(fire, dfire.transform.position, dfire.transform.rotation);}
 if (URDL == 10) {
 	Instantiate(fire, rfire.transform.position, rfire.transform.rotation);
 	Instantiate(fire, lfire.transform.position, lfire.transform.rotation);}

 if (URDL == 11) {
 	Instantiate(fire, ufire.transform.position, ufire.transform.rotation);
 	Instantiate(fire, rfire.transform.position, rfire.transform.rotation);
 	Instantiate(fire, lfire.transform.position, lfire.transform.rotation);}
 if (URDL == 12) {
 	Instantiate(fire, rfire.transform.position, rfire.transform.rotation);
 	Instantiate(fire, ufire.transform.position, ufire.transform.rotation);
 	Instantiate(fire, dfire.transform.position, dfire.transform.rotation);}
 if (URDL == 13) {
 	Instantiate(fire, lfire.transform.position, lfire.transform.rotation);
 	Instantiate(fire, rfire.transform.position, rfire.transform.rotation);
 	Instantiate(fire, dfire.transform.position, dfire.transform.rotation);}
 if (URDL == 14) {
 	Instantiate(fire, lfire.transform.position, lfire.transform.rotation);
 	Instantiate(fire, ufire.transform.position, ufire.transform.rotation);
 	Instantiate(fire, dfire.transform.position, dfire.transform.rotation);}

				}
			}
		}
		}

		// While open, each volley sends one projectile down, up, right and left.
		if (Time.time>nextFire){
			if (state == State.open) {
				nextFire = Time.time+fireRate;
				
				projectile clon1;
				clon1 = Instantiate(forwardShot, transform.position, transform.rotation) as projectile;
				clon1.curDir = new Vector3(0,-1,0);
				
				projectile clon2;
				clon2 = Instantiate(backShot, transform.position, transform.rotation) as projectile;
				clon2.curDir = new Vector3(0,1,0);
				
				projectile clon3;
				clon3 = Instantiate(rightShot, transform.position, transform.rotation) as projectile;
				clon3.curDir = new Vector3(1,0,0);
				
				projectile clon4;
				clon4 = Instantiate(leftShot, transform.position, transform.rotation) as projectile;
				clon4.curDir = new Vector3(-1,0,0);

				// Every volley starts another 12-second coroutine, so the one from the opening
				// volley destroys the mine about 12 seconds after the click.
				StartCoroutine(Destroy());
			}
		}
	}
	
	void OnGUI(){
		if (state == State.close) {
			Vector3 a = Camera.main.WorldToScreenPoint(gameObject.transform.position);
			// GUI y grows downward from the top while screen y grows upward, so the height is
			// flipped.
			Vector3 ScreenPos = new Vector3(a.x, Screen.height-a.y, 0);

			// Even ticks draw dianji02 at width/7.2 above the mine and odd ticks draw dianji at
			// width/7, so the image shifts slightly as it alternates.
			if (xx%2==0){
				GUI.DrawTexture(new Rect(
					ScreenPos.x-Screen.width/20f, ScreenPos.y-Screen.width/7.2f, 
					Screen.width/10f, Screen.width/13f), dianji02);}
			if (xx%2>0){
				GUI.DrawTexture(new Rect(
					ScreenPos.x-Screen.width/20f, ScreenPos.y-Screen.width/7f, 
					Screen.width/10f, Screen.width/13f), dianji);}
		}
	}
	
	IEnumerator Destroy () {
		yield return new WaitForSeconds (12);
		Destroy(gameObject);
		
	}
	
	void OnDestroy(){
		RaycastHit hit;
		Vector3 dir = Vector3.forward;
		
		if (Physics.Raycast(transform.position, dir, out hit, 15)) {
			// Moves the hit object, not the mine, setting its z to 1.
			hit.transform.position = new Vector3(transform.position.x, transform.position.y, 1);
		}
	}
}
