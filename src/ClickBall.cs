/*
 * Turns a click on this sprite into a random reward. A click inside a box around it plays a death
 * sound and rolls a number from 0 to 1. The roll spawns one of six drop prefabs with a swoosh and
 * a matching effect, or a burst of three, five or eight spiders, and then the object is destroyed.
 * If no click lands within 1.8 seconds, the Destory coroutine started in Start plays a return
 * sound and destroys it instead. All sounds come from the audio00 component on the object named
 * "sound", which Start must find before a click can be handled.
 */
using UnityEngine;
using System.Collections;

public class ClickBall : MonoBehaviour {
	
	/// <summary>
	/// Never assigned, so it stays 0; with maxP at 1 the roll in Update covers 0 to 1.
	/// </summary>
	private float minP;
	
	public float currentP;
	private float maxP=1;
	
	
	public GameObject Drop60Prefab;
	public GameObject Drop50Prefab;
	public GameObject Drop40Prefab;
	public GameObject Drop30Prefab;
	public GameObject Drop20Prefab;
	public GameObject Drop10Prefab;
	public GameObject SpiderPrefab;
	
	public Transform DropPoint;
	
	public Transform EffectPoint;
	public Transform SpawnPoint1;
	public Transform SpawnPoint2;
	public Transform SpawnPoint3;
	public Transform SpawnPoint4;
	public Transform SpawnPoint5;
	public Transform SpawnPoint6;
	public Transform SpawnPoint7;
	public Transform SpawnPoint8;
	
	public GameObject Drop60Effect;
	public GameObject Drop50Effect;
	public GameObject Drop40Effect;
	public GameObject Drop30Effect;
	public GameObject Drop20Effect;
	public GameObject Drop10Effect;
	public GameObject EffectPrefab;
	public GameObject SwooshEffect;
	
	public GameObject clickfx;
	
	GameObject sound;
	// Use this for initialization
	void Start () {
		
		// GameObject.Find returns null when no active object is named "sound", and the
		// GetComponent call below would then throw.
		sound = GameObject.Find("sound");
		sound.GetComponent<audio00>().mqchusheng.Play();	
		
		// Starts the 1.8 second lifetime. If a click destroys the object first, Unity stops the
		// coroutine with it, so the return sound is skipped.
		StartCoroutine(Destory());				
	}
	
	void Update () {
		GetComponent<aniSprite>().PlayAnimation(8,2,0,0,15,8,0);
		if(Input.GetMouseButtonDown (0)){

			Vector3 addpos=Camera.main.ScreenToWorldPoint(Input.mousePosition);
			// The hit box is asymmetric and strict. For a ball at (0,0) a click counts for x
			// between -10 and 10 and y between -9 and 12, so (5,11) hits and (5,12) misses.
			if(transform.position.x-10<addpos.x){
				if(addpos.x<transform.position.x+10){
					if(transform.position.y-9<addpos.y){
						if(addpos.y<transform.position.y+12){
							
			sound.GetComponent<audio00>().MqDeathSound.Play();	
			// The float overload of Random.Range includes both ends, so currentP can be exactly 1,
			// which the last branch's <= test still catches.
			currentP=Random.Range(minP,maxP);
			
			// Each branch tests only its upper bound, giving these bands: under 0.25 gives Drop10
			// (25%), then Drop20 20%, Drop30 15%, Drop40 15%, Drop50 10% and Drop60 7%. A roll of
			// 0.5, for example, fails the first two tests and spawns Drop30.
			if(currentP<0.25f){
				Instantiate(Drop10Prefab,DropPoint.transform.position,DropPoint.transform.rotation);
				Instantiate(SwooshEffect,DropPoint.transform.position,DropPoint.transform.rotation);
				Instantiate(Drop10Effect,DropPoint.transform.position,DropPoint.transform.rotation);
			}
			else if(currentP<0.45f){
				Instantiate(Drop20Prefab,DropPoint.transform.position,DropPoint.transform.rotation);
				Instantiate(SwooshEffect,DropPoint.transform.position,DropPoint.transform.rotation);
				Instantiate(Drop20Effect,DropPoint.transform.position,DropPoint.transform.rotation);
			}
			else if(currentP<0.60f){
				Instantiate(Drop30Prefab,DropPoint.transform.position,DropPoint.transform.rotation);
				Instantiate(SwooshEffect,DropPoint.transform.position,DropPoint.transform.rotation);
				Instantiate(Drop30Effect,DropPoint.transform.position,DropPoint.transform.rotation);
			}
			else if(currentP<0.75f){
				Instantiate(Drop40Prefab,DropPoint.transform.position,DropPoint.transform.rotation);
				Instantiate(SwooshEffect,DropPoint.transform.position,DropPoint.transform.rotation);
				Instantiate(Drop40Effect,DropPoint.transform.position,DropPoint.transform.rotation);
			}	
			
			else if(currentP<0.85f){
				Instantiate(Drop50Prefab,DropPoint.transform.position,DropPoint.transform.rotation);
				Instantiate(SwooshEffect,DropPoint.transform.position,DropPoint.transform.rotation);               
				Instantiate(Drop50Effect,DropPoint.transform.position,DropPoint.transform.rotation);
			}
			else if(currentP<0.92f){
				Instantiate(Drop60Prefab,DropPoint.transform.position,DropPoint.transform.rotation);
				Instantiate(SwooshEffect,DropPoint.transform.position,DropPoint.transform.rotation);
				Instantiate(Drop60Effect,DropPoint.transform.position,DropPoint.transform.rotation);
			}
			
			else if(currentP<0.96f){
				// Rolls from 0.92 up to 0.96 (4%) spawn three spiders at the first three spawn
				// points, with both effects placed at EffectPoint rather than DropPoint.
				Instantiate(SpiderPrefab,SpawnPoint1.transform.position,SpawnPoint1.transform.rotation);
				Instantiate(SpiderPrefab,SpawnPoint2.transform.position,SpawnPoint1.transform.rotation);
				Instantiate(SpiderPrefab,SpawnPoint3.transform.position,SpawnPoint1.transform.rotation);
				Instantiate(EffectPrefab,EffectPoint.transform.position,DropPoint.transform.rotation);
				Instantiate(SwooshEffect,EffectPoint.transform.position,DropPoint.transform.rotation);
			}
			else if(currentP<0.98f){
				// From 0.96 to 0.98 (2%) five spiders appear; the remaining 2% up to 1 spawns
				// eight.
				Instantiate(SpiderPrefab,SpawnPoint1.transform.position,SpawnPoint1.transform.rotation);
				Instantiate(SpiderPrefab,SpawnPoint2.transform.position,SpawnPoint1.transform.rotation);
				Instantiate(SpiderPrefab,SpawnPoint3.transform.position,SpawnPoint1.transform.rotation);
				Instantiate(SpiderPrefab,SpawnPoint4.transform.position,SpawnPoint1.transform.rotation);
				Instantiate(SpiderPrefab,SpawnPoint5.transform.position,SpawnPoint1.transform.rotation);
				Instantiate(EffectPrefab,EffectPoint.transform.position,DropPoint.transform.rotation);
				Instantiate(SwooshEffect,EffectPoint.transform.position,DropPoint.transform.rotation);
			}
			else if(currentP<=1f){
				Instantiate(SpiderPrefab,SpawnPoint1.transform.position,SpawnPoint1.transform.rotation);
				Instantiate(SpiderPrefab,SpawnPoint2.transform.position,SpawnPoint1.transform.rotation);
				Instantiate(SpiderPrefab,SpawnPoint3.transform.position,SpawnPoint1.transform.rotation);
				Instantiate(SpiderPrefab,SpawnPoint4.transform.position,SpawnPoint1.transform.rotation);
				Instantiate(SpiderPrefab,SpawnPoint5.transform.position,SpawnPoint1.transform.rotation);
				Instantiate(SpiderPrefab,SpawnPoint6.transform.position,SpawnPoint1.transform.rotation);
				Instantiate(SpiderPrefab,SpawnPoint7.transform.position,SpawnPoint1.transform.rotation);
				Instantiate(SpiderPrefab,SpawnPoint8.transform.position,SpawnPoint1.transform.rotation);
				Instantiate(EffectPrefab,EffectPoint.transform.position,DropPoint.transform.rotation);
				Instantiate(SwooshEffect,EffectPoint.transform.position,DropPoint.transform.rotation);
			}
			
			// Runs after whichever branch matched, so a hit always removes the ball, which
			// disappears at the end of the frame.
			Destroy(gameObject);
						}
					}
				}
			}
			
		}
	}

	/// <summary>
	/// WaitForSeconds counts scaled time, so while Time.timeScale is 0 the ball stays on screen
	/// until time resumes.
	/// </summary>
	IEnumerator Destory(){
		yield return new WaitForSeconds(1.8f);
		sound.GetComponent<audio00>().MqReturnSound.Play();	
		Destroy(gameObject);
	}

}
