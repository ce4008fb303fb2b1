/*
 * A tutorial form of the clickable ball. Start plays the mqchusheng sound, sets stop1.st to 1 and
 * spawns the help prefab on the ball. A click inside the box below plays the death sound, spawns
 * three spiders and an effect, sets stop1.st back to 0 and destroys the ball. Unlike ClickBall it
 * has no timer, so it stays until clicked.
 */
using UnityEngine;

public class TutorialBall : MonoBehaviour {
	
	public GameObject HelpPrefab;
	
	public Transform EffectPoint;
	public GameObject EffectPrefab;
	public GameObject clickfx;

	GameObject sound;
	public Transform SpawnPoint1;
	public Transform SpawnPoint2;
	public Transform SpawnPoint3;
	public GameObject SpiderPrefab;
	// Use this for initialization
	void Start () {
		
		sound = GameObject.Find("sound");
		sound.GetComponent<audio00>().mqchusheng.Play();	
		
		stop1.st=1;
		Instantiate(HelpPrefab,transform.position,Quaternion.identity);
		
	}
	
	void Update () {
		GetComponent<aniSprite>().PlayAnimation(8,2,0,0,15,7,0);
		if(Input.GetMouseButtonDown (0)){

			Vector3 addpos=Camera.main.ScreenToWorldPoint(Input.mousePosition);
			// All four bounds are strict, so a click exactly 9 units from the centre on either
			// axis misses.
			if(transform.position.x-9<addpos.x){
				if(addpos.x<transform.position.x+9){
					if(transform.position.y-9<addpos.y){
						if(addpos.y<transform.position.y+9){
							
			sound.GetComponent<audio00>().MqDeathSound.Play();	
			Instantiate(SpiderPrefab,SpawnPoint1.transform.position,SpawnPoint1.transform.rotation);
			Instantiate(SpiderPrefab,SpawnPoint2.transform.position,SpawnPoint1.transform.rotation);
			Instantiate(SpiderPrefab,SpawnPoint3.transform.position,SpawnPoint1.transform.rotation);
			Instantiate(EffectPrefab,EffectPoint.transform.position,EffectPoint.transform.rotation);
			stop1.st=0;
			Destroy(gameObject);
						}
					}
				}
			}
		}
	}
}
