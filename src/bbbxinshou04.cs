/*
 * Every 1.5 s, while shuamt.amount is under 60 and PauseState.Flag is 0, spawns a small or medium
 * prefab chosen by a random roll and moving along +x.
 */
using UnityEngine;

public class bbbxinshou04 : MonoBehaviour {
	
	public ShuVariantA SmallBulletPrefab ;
	public mushu01 MediumBulletPrefab;
	
	Vector3 xyz;
	float minP = 0;
	public float currentP;
	float maxP = 1f;
	
	float fireRate = 1.5f;
	float nextFire = 0;
		// Use this for initialization
		void Start () {
		
		}
	
		// Update is called once per frame
		void Update () {
		if (Time.time > nextFire && shuamt.amount<60 && PauseState.Flag == 0) {
			currentP = UnityEngine.Random.Range(minP,maxP);
			xyz = new Vector3 (transform.position.x , transform.position.y , transform.position.z - currentP /4);
			nextFire = Time.time + fireRate;
			// A roll below 0.5 spawns small and 0.5 to under 1 spawns medium. A roll of exactly 1
			// matches neither, so that tick spawns nothing.
			if(currentP < 0.5){
				ShuVariantA sh = Instantiate(SmallBulletPrefab,xyz,transform.rotation)as ShuVariantA ;
				sh.curDir = -Vector3.left;
			}else if(currentP < 1){
				mushu01 sh = Instantiate(MediumBulletPrefab,xyz,transform.rotation)as mushu01 ;
				sh.curDir = -Vector3.left;
			}
			
		}
		
		}

}
