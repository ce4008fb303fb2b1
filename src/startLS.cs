/*
 * Spawns an enemy at this object's position each time fireRate seconds pass. It picks a
 * ShuVariantA when the roll is below 0.7 and a mushu01 otherwise, and gives either one a curDir of
 * +x. The time coroutine changes the interval.
 */
using UnityEngine;
using System.Collections;
 public class startLS : MonoBehaviour
{

	float minP ;

	float maxP = 1;

	float currentP ;

	float fireRate = 5;//射击频率变量

	float nextFire= 0;//射击控制变量
      public ShuVariantA SmallEnemyPrefab;
	public mushu01 MushroomEnemyPrefab;
	// Use this for initialization
	void Start () {
		nextFire = 0;
		StartCoroutine(time());
		Time.timeScale = 1;
	}
	
	// Update is called once per frame
	void Update () {
		if( Time.time>nextFire ){
			currentP = Random.Range(minP,maxP);
			nextFire=Time.time+fireRate;
			if (currentP < 0.7f) {
				ShuVariantA bullet = Instantiate(SmallEnemyPrefab,transform.position,transform.rotation) as ShuVariantA;
				bullet.curDir = -Vector3.left;
			}
			else if(currentP <= 1){
				mushu01 mu = Instantiate(MushroomEnemyPrefab,transform.position,transform.rotation)as mushu01;
				mu.curDir=-Vector3.left;
				}
		}
	}

	/// <summary>
	/// Interval schedule counted from Start: 5 s at first, then 2 s after 5 s, 5 s after 10 s, 2 s
	/// after 15 s, and 3 s from 25 s on.
	/// </summary>
	IEnumerator time (){
		yield return new WaitForSeconds(5);
		fireRate = 2f;
		if(fireRate == 2f){
			yield return new WaitForSeconds(5);
			fireRate = 5f;
		}
		if(fireRate == 5f){
			yield return new WaitForSeconds(5);
			fireRate = 2f;
		}
		if(fireRate == 2f){
			yield return new WaitForSeconds(10);
			fireRate = 3;
		}

	}
}
