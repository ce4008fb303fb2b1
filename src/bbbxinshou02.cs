/*
 * While PauseState.Flag is 0, spawns one small prefab moving along +x every fireRate seconds, with
 * no count limit. fireRate starts at 1.5 s.
 */
using UnityEngine;
using System.Collections;

public class bbbxinshou02 : MonoBehaviour {
	public ShuVariantA SmallBulletPrefab ;
	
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
		if (PauseState.Flag == 0) {
			// Every unpaused frame starts another coroutine, and each one sets fireRate to 1.2 s
			// after 10 s.
			StartCoroutine (time());
		}
		if (Time.time > nextFire &&PauseState.Flag == 0) {

									currentP = UnityEngine.Random.Range(minP,maxP);
									// z drops by a random 0 to 0.25.
									xyz = new Vector3 (transform.position.x , transform.position.y , transform.position.z-currentP/4);
									nextFire = Time.time +        fireRate;
										ShuVariantA sh = Instantiate(SmallBulletPrefab,xyz,transform.rotation)as ShuVariantA ;
										sh.curDir = -Vector3.left;
				
						}
		

	}
	IEnumerator time(){
		yield return new WaitForSeconds (10f);
		fireRate = 1.2f;
		
		
	
	}

}
