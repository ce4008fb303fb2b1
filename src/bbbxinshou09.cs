/*
 * Every 1.5 s, while shuamt.amount is under 80 and PauseState.Flag is 0, spawns one of three
 * prefabs chosen by a random roll and moving along +x.
 */
using UnityEngine;

public class bbbxinshou09 : MonoBehaviour {
	
	public ShuVariantA SmallBulletPrefab ;
	public mushu01 MediumBulletPrefab;
	public Bheishu LargeBulletPrefab;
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
		if (Time.time > nextFire && shuamt.amount<80&& PauseState.Flag == 0) {
			currentP = UnityEngine.Random.Range(minP,maxP);
			xyz = new Vector3 (transform.position.x , transform.position.y , transform.position.z - currentP /4);
			nextFire = Time.time + fireRate;
			
			// A roll below 0.5 spawns small, 0.5 to under 0.7 spawns medium, and the remaining 30%
			// spawn large. z drops by a quarter of the roll.
			if(currentP < 0.5){
				ShuVariantA sh = Instantiate(SmallBulletPrefab,xyz,transform.rotation)as ShuVariantA ;
				sh.curDir = -Vector3.left;
			}else if(currentP < 0.7f){
				mushu01 sh = Instantiate(MediumBulletPrefab,xyz,transform.rotation)as mushu01 ;
				sh.curDir = -Vector3.left;
			}else if(currentP <= 1){
				Bheishu sh = Instantiate(LargeBulletPrefab,xyz,transform.rotation)as Bheishu ;
				// Vector3.right equals -Vector3.left, so all three kinds move the same way.
				sh.curDir = Vector3.right;
			}
			
		}
		
		}

}
