/*
 * Spawns one of three prefabs every fireRate seconds and sends it along +x. It spawns only while
 * shuamt.bossamt is 0, shuamt.amount is under 80 and stop1.Flag is 0. A coroutine started in Start
 * changes the rate over time.
 */
using UnityEngine;
using System.Collections;
using System;


public class EnemySpawner2 : MonoBehaviour {
	public GridMover SmallBulletPrefab ;
	public mushu MediumBulletPrefab;
	public RatController2 LargeBulletPrefab;
	Vector3 xyz;
	float minP = 0;
	public float currentP;
	float maxP = 1f;
	
	float fireRate = 3f;
	float nextFire = 0;
	
	// Use this for initialization
	void Start () {
		
		StartCoroutine (time ());
	}
	
	// Update is called once per frame
	void Update () {
		if ( shuamt.bossamt == 0 && Time.time > nextFire && shuamt.amount<80 &&stop1.Flag == 0 ) {
			// A roll below 0.7 spawns small, 0.7 to under 0.9 spawns medium, and the rest spawn
			// large, but only once GameProgress.TitleLevel is at least 2. Below that level those
			// rolls spawn nothing.
			currentP = UnityEngine.Random.Range(minP,maxP);
			nextFire = Time.time + fireRate;
			// z is lowered by half the roll, so from 0 to 0.5.
			xyz = new Vector3 (transform.position.x , transform.position.y, transform.position.z-currentP/2);
						if (currentP < 0.7f) {
								GridMover sh = Instantiate (SmallBulletPrefab, xyz, transform.rotation) as GridMover;
								sh.curDir = -Vector3.left;
						} else if (currentP < 0.9f) {
								mushu sh = Instantiate (MediumBulletPrefab, xyz, transform.rotation)as mushu;
								sh.curDir = -Vector3.left;
						} else if (currentP <= 1f && GameProgress.TitleLevel >= 2) {
								RatController2 sh = Instantiate (LargeBulletPrefab, xyz, transform.rotation)as RatController2;
								sh.curDir = -Vector3.left;
								
						}
		
		}
		
	}
	/// <summary>
	/// The interval starts at 3 s, drops to 2 s after 20 s, to 1.5 s after 30 s more, and returns
	/// to 2 s after another 30 s.
	/// </summary>
	IEnumerator time(){
		yield return new WaitForSeconds (20);
		 fireRate = 2f;
		
		if (fireRate == 2f) {
			yield return new WaitForSeconds (30);
			
			fireRate = 1.5f;
		}
		
		if (fireRate == 1.5f) {
			yield return new WaitForSeconds (30);
			fireRate = 2f;
			
		}
	
	}

}
