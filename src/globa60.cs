/*
 * Spawns CoinPrefab at its own position, three every 0.05 s, then destroys itself.
 */
using UnityEngine;

public class globa60 : MonoBehaviour {
	private float timeRate = 0.05f;
	private float nexttime;
	public GameObject CoinPrefab;
	private float ms;
	
	void Start () {
		ms = 0;
	}
	
	void Update () {
		if(Time.time > nexttime && ms < 60){
			nexttime = Time.time + timeRate;
			// Counts three per tick, so 20 ticks over about a second make 60 coins before ms
			// reaches 60 and the object is removed.
			ms += 3;
			Instantiate(CoinPrefab,transform.position,transform.rotation);
			Instantiate(CoinPrefab,transform.position,transform.rotation);
			Instantiate(CoinPrefab,transform.position,transform.rotation);
		}
		if(ms > 59){
			Destroy(gameObject);
		}
	}
}
