/*
 * Every 1.2 s, while shuamt.amount is under 100 and PauseState.Flag is 0, spawns one small prefab
 * moving along +x.
 */
using UnityEngine;

public class bbbxinshou03 : MonoBehaviour {
	public ShuVariantA SmallBulletPrefab ;
	
	Vector3 xyz;
	float minP = 0;
	public float currentP;
	float maxP = 1f;
	
	float fireRate = 1.2f;
	float nextFire = 0;
	
		// Use this for initialization
		void Start () {
		
				
		}
	
		// Update is called once per frame
		void Update () {
		if (Time.time > nextFire && shuamt.amount<100&& PauseState.Flag == 0) {
						currentP = UnityEngine.Random.Range (minP, maxP);
						// z drops by a quarter of the roll, so from 0 to 0.25.
						xyz = new Vector3 (transform.position.x, transform.position.y, transform.position.z - currentP / 4);
			nextFire = Time.time + fireRate;
									ShuVariantA sh = Instantiate (SmallBulletPrefab, xyz, transform.rotation) as ShuVariantA;
										sh.curDir = -Vector3.left;
						
				}
		
	}

}
