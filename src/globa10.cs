/*
 * Spawns CoinPrefab at its own position, one every 0.05 s, until 10 are made, then destroys
 * itself.
 */
using UnityEngine;

public class globa10 : MonoBehaviour {
	private float timeRate = 0.05f;
	private float nexttime;
	public GameObject CoinPrefab;
	private float ms;

	void Start () {
		ms = 0;
	}

	void Update () {
		if(Time.time > nexttime && ms < 10){
			nexttime = Time.time + timeRate;
			ms += 1;
			Instantiate(CoinPrefab,transform.position,transform.rotation);
		}
		// Checked right after spawning, so the object is removed on the same frame as the tenth
		// coin.
		if(ms > 9){
			Destroy(gameObject);
		}
	}
}
