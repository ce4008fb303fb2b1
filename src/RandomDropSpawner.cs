/*
 * Drops a BallPrefab at one of seven spawn points picked at random, first after 70 seconds and
 * then at most every 40 seconds, and only while custom.t1 equals 2.
 */
using UnityEngine;

public class RandomDropSpawner : MonoBehaviour {
	private float minP;
	private float maxP = 7f;
	public float currentP;
	private float fireRate = 40f;
	private float nextFire;
	public ClickBall BallPrefab;
	public Transform SpawnPoint1;
	public Transform SpawnPoint2;
	public Transform SpawnPoint3;
	public Transform SpawnPoint4;
	public Transform SpawnPoint5;
	public Transform SpawnPoint6;
	public Transform SpawnPoint7;
	void Start () {
		// The first drop cannot happen until 70 seconds after this object starts.
		nextFire = Time.time + 70;
	}

	void Update () {
		// If custom.t1 is not 2 when the time passes, nextFire stays in the past, so a drop
		// happens on the first frame the value becomes 2.
		if(Time.time > nextFire && custom.t1 == 2){
			// Random.Range with floats can return either end, so currentP is from 0 to 7; for
			// example 3.4 fails the first three tests and spawns at SpawnPoint4.
			currentP = Random.Range(minP,maxP);
			nextFire = Time.time + fireRate;
			if(currentP < 1){
				Instantiate(BallPrefab,SpawnPoint1.transform.position,SpawnPoint1.transform.rotation);
			}
			else if(currentP < 2){
				Instantiate(BallPrefab,SpawnPoint2.transform.position,SpawnPoint2.transform.rotation);
			}
			else if(currentP < 3){
				Instantiate(BallPrefab,SpawnPoint3.transform.position,SpawnPoint3.transform.rotation);
			}
			else if(currentP < 4){
				Instantiate(BallPrefab,SpawnPoint4.transform.position,SpawnPoint4.transform.rotation);
			}
			else if(currentP < 5){
				Instantiate(BallPrefab,SpawnPoint5.transform.position,SpawnPoint5.transform.rotation);
			}
			else if(currentP < 6){
				Instantiate(BallPrefab,SpawnPoint6.transform.position,SpawnPoint6.transform.rotation);
			}
			else if(currentP <= 7){
				Instantiate(BallPrefab,SpawnPoint7.transform.position,SpawnPoint7.transform.rotation);
			}
		}
	}
}
