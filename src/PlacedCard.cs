/*
 * A placed card that explodes a short time after it is clicked, spawning fire effects and
 * projectiles. Start reads the name of the object behind it to choose a URDL value. Update
 * advances a bob counter and detects the click, and OnGUI draws a bobbing dianji icon above the
 * card. baozha does the explosion and destroys the card, and OnDestroy then moves the object
 * behind it to z = 1. It depends on a scene object named "sound" carrying audio00.
 */
using UnityEngine;
using System.Collections;

public class PlacedCard : MonoBehaviour {
	public projectileSZS UpProjectile ;
	public projectileSZS DownProjectile ;
	public projectileSZS RightProjectile ;
	public projectileSZS LeftProjectile ;
	public projectileSZS02 UpVariantProjectile ;
	public projectileSZS02 DownVariantProjectile ;
	public projectileSZS02 RightVariantProjectile ;
	public projectileSZS02 LeftVariantProjectile ;
	float URDL;
	public Transform lfire;
	public Transform rfire;
	public Transform ufire;
	public Transform dfire;
	public Transform fire;
	public Transform EffectPoint ;
	public GameObject BlastEffect;
	float xx;
	public Texture dianji;
	float next;
	bool exploded;
	GameObject sound;
	// Use this for initialization

	void Start () {
		// Cached here and reused by baozha for the explosion sound.
		sound = GameObject.Find("sound");
		sound.GetComponent<audio00>().fangzhi.Play();
		RaycastHit raycastHit;
   		// Looks up to 15 units along +z from the card, and the hit collider's name picks one of 15
   		// fire patterns for baozha. No hit, or a name not listed, leaves URDL at 0, so baozha
   		// spawns no fire but still fires the projectiles.
   		if (Physics.Raycast(transform.position, Vector3.forward, out raycastHit, 15))
   		{
			if(raycastHit.collider.name == "TDU"){
				URDL=1;
			}
			if(raycastHit.collider.name == "TDR"){
				URDL=2;
			}
			if(raycastHit.collider.name == "TDD"){
				URDL=3;
			}
			if(raycastHit.collider.name == "TDL"){
				URDL=4;
			}
			if(raycastHit.collider.name == "TDUR"){
				URDL=5;
			}
			if(raycastHit.collider.name == "TDRD"){
				URDL=6;
			}
			if(raycastHit.collider.name == "TDDL"){
				URDL=7;
			}
			if(raycastHit.collider.name == "TDUL"){
				URDL=8;
			}
			if(raycastHit.collider.name == "TDUD"){
				URDL=9;
			}
			if(raycastHit.collider.name == "TDRL"){
				URDL=10;
			}
			if(raycastHit.collider.name == "TDURL"){
				URDL=11;
			}
			if(raycastHit.collider.name == "TDURD"){
				URDL=12;
			}
			if(raycastHit.collider.name == "TDRDL"){
				URDL=13;
			}
			if(raycastHit.collider.name == "TDUDL"){
				URDL=14;
			}
			if(raycastHit.collider.name == "TDURDL"){
				URDL=15;
			}
		}
	}
	// Update is called once per frame
	void Update () {
		// Every 0.2 s xx goes up by one, and OnGUI uses its parity to alternate the icon between
		// two heights.
		if(Time.time>next){
			next = Time.time + 0.2f;
			xx = xx + 1;
		}
		if(Input.GetMouseButtonDown(0)){
			Vector3 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);//获得鼠标在屏幕上的坐标值，并返回转换为世界坐标系上的x,y.z点
			// The click counts only inside the open 24-by-24 world-unit square centred on the
			// card. exploded makes a second click do nothing while baozha's delay runs.
			if(transform.position.x-12<pos.x){
				if(pos.x<transform.position.x+12){
					if(transform.position.y-12<pos.y){
						if(pos.y<transform.position.y+12&&!exploded){
							exploded=true;
							StartCoroutine(baozha());
						}
					}
				}
			}
		}
	}
	void OnGUI(){
		Vector3 pos = Camera.main.WorldToScreenPoint (gameObject.transform.position);
		Vector3 curPos = new Vector3(pos.x, Screen.height - pos.y, 0);
		// Even xx puts the icon Screen.width/7.5 above the card's screen point and odd xx puts it
		// at width/7, so it bobs; at 750 pixels wide that is 100 versus about 107 pixels. y is
		// flipped because GUI space counts down from the top.
		if(xx % 2 == 0){
			GUI.DrawTexture(new Rect(curPos.x-Screen.width/(20f), curPos.y - Screen.width/(7.5f), Screen.width/(10f), Screen.width/(13f)), dianji);
		}
		else if(xx % 2 > 0){
			GUI.DrawTexture(new Rect(curPos.x-Screen.width/(20f), curPos.y - Screen.width/(7f), Screen.width/(10f), Screen.width/(13f)), dianji);
		}
	}
	IEnumerator baozha(){
		yield return new WaitForSeconds(0.2f);
		sound.GetComponent<audio00>().ExplosionSound.Play();
		Instantiate (this.BlastEffect, this.EffectPoint.transform.position, this.EffectPoint.transform.rotation);
		// Each URDL value decides which fire points get a fire copy: 1 to 4 use one point (ufire,
		// rfire, dfire, lfire in that order), 5 to 10 use two, 11 to 14 use three, and 15 uses all
		// four.
		if(URDL == 1){
			Instantiate(fire,ufire.transform.position, ufire.transform.rotation );
		}
		if(URDL == 2){
			Instantiate(fire,rfire.transform.position, rfire.transform.rotation );
		}
		if(URDL == 3){
			Instantiate(fire,dfire.transform.position, dfire.transform.rotation );
		}
		if(URDL == 4){
			Instantiate(fire,lfire.transform.position, lfire.transform.rotation );
		}
		if(URDL == 5){
			Instantiate(fire,ufire.transform.position, ufire.transform.rotation );
			Instantiate(fire,rfire.transform.position, rfire.transform.rotation );
		}
		if(URDL == 6){
			Instantiate(fire,rfire.transform.position ,  rfire.transform.rotation );
			Instantiate(fire,dfire.transform.position, dfire.transform.rotation );
		}
		if(URDL == 7){
			Instantiate(fire,dfire.transform.position, dfire.transform.rotation );
			Instantiate(fire,lfire.transform.position ,  lfire.transform.rotation );
		}
		if(URDL == 8){
			Instantiate(fire,ufire.transform.position, ufire.transform.rotation );
			Instantiate(fire,lfire.transform.position ,lfire.transform.rotation );
		}
		if(URDL == 9){
			Instantiate(fire,ufire.transform.position, ufire.transform.rotation );
			Instantiate(fire,dfire.transform.position, dfire.transform.rotation );
		}
		if(URDL == 10){
			Instantiate(fire,rfire.transform.position, rfire.transform.rotation );
			Instantiate(fire,lfire.transform.position , lfire.transform.rotation );
		}
		if(URDL == 11){
			Instantiate(fire,ufire.transform.position, ufire.transform.rotation );
			Instantiate(fire,rfire.transform.position, rfire.transform.rotation );
			Instantiate(fire,lfire.transform.position  ,lfire.transform.rotation );
		}
		if(URDL == 12){
			Instantiate(fire,rfire.transform.position, rfire.transform.rotation );
			Instantiate(fire,ufire.transform.position, ufire.transform.rotation );
			Instantiate(fire,dfire.transform.position, dfire.transform.rotation );
		}
		if(URDL == 13){
			Instantiate(fire,lfire.transform.position  , lfire.transform.rotation );
			Instantiate(fire,rfire.transform.position, rfire.transform.rotation );
			Instantiate(fire,dfire.transform.position, dfire.transform.rotation );
		}
		if(URDL == 14){
			Instantiate(fire,lfire.transform.position  , lfire.transform.rotation );
			Instantiate(fire,ufire.transform.position, ufire.transform.rotation );
			Instantiate(fire,dfire.transform.position, dfire.transform.rotation );
		}
		if(URDL == 15){
			Instantiate(fire,lfire.transform.position , lfire.transform.rotation   );
			Instantiate(fire,rfire.transform.position, rfire.transform.rotation   );
			Instantiate(fire,ufire.transform.position, ufire.transform.rotation );
			Instantiate(fire,dfire.transform.position, dfire.transform.rotation );
		}

		// Whatever URDL is, four projectileSZS and four projectileSZS02 copies start at the card's
		// position with unit curDir up, down, right and left.
		projectileSZS ff = Instantiate(UpProjectile,transform.position,transform.rotation)as projectileSZS;
		ff.curDir=new Vector3(0,1,0);
		projectileSZS bb = Instantiate(DownProjectile,transform.position,transform.rotation)as projectileSZS;
		bb.curDir=new Vector3(0,-1,0);
		projectileSZS rr = Instantiate(RightProjectile,transform.position,transform.rotation)as projectileSZS;
		rr.curDir=new Vector3(1,0,0);
		projectileSZS ll = Instantiate(LeftProjectile,transform.position,transform.rotation)as projectileSZS;
		ll.curDir=new Vector3(-1,0,0);
		projectileSZS02 ff1 = Instantiate(UpVariantProjectile,transform.position,transform.rotation)as projectileSZS02;
		ff1.curDir=new Vector3(0,1,0);
		projectileSZS02 bb1 = Instantiate(DownVariantProjectile,transform.position,transform.rotation)as projectileSZS02;
		bb1.curDir=new Vector3(0,-1,0);
		projectileSZS02 rr1 = Instantiate(RightVariantProjectile,transform.position,transform.rotation)as projectileSZS02;
		rr1.curDir=new Vector3(1,0,0);
		projectileSZS02 ll1 = Instantiate(LeftVariantProjectile,transform.position,transform.rotation)as projectileSZS02;
		ll1.curDir=new Vector3(-1,0,0);
		// If Help010.help is at step 5, this explosion moves it to 6 and sets PauseState.Flag to
		// 0.
		if(Help010.help ==5){
			Help010.help = 6;
			PauseState.Flag = 0;
		}
		// Destroying the card runs OnDestroy below.
		Destroy(gameObject);
	}
	/// <summary>
	/// Casts the same 15-unit ray as Start and sets whatever it hits to the card's x and y at z =
	/// 1. This also runs when the scene unloads, not only after baozha.
	/// </summary>
	void OnDestroy(){
		RaycastHit raycastHit;
		if (Physics.Raycast(transform.position, Vector3.forward, out raycastHit, 15))
		{
			raycastHit.transform.position = new Vector3(transform.position.x,transform.position.y,1f);
		}
	}

}
