/*
 * Spawns CoinPrefab at its own position, two every 0.05 s, then destroys itself.
 */
using UnityEngine;

public class globa30 : MonoBehaviour {
	private float timeRate = 0.05f;
	private float nexttime;
	public GameObject CoinPrefab;
	private float ms;
	
	void Start () {
		ms = 0;
	}
	
	void Update () {
		if(Time.time > nexttime && ms < 20){
			nexttime = Time.time + timeRate;
			// Counts two per tick, so 10 ticks over about half a second make 20 coins before ms
			// reaches 20 and the object is removed.
			ms += 2;
			Instantiate(CoinPrefab,transform.position,transform.rotation);
			Instantiate(CoinPrefab,transform.position,transform.rotation);
		}
		if(ms > 19){
			Destroy(gameObject);
		}
	}
}
