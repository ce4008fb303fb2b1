/*
 * Waits 0.6 seconds after start, then spawns one CoinPrefab at each of the ten spawn points, in
 * order from 01 to 10. The spawner object itself is not destroyed here, and the coroutine runs
 * only once. Each spawn point must be assigned, because the coroutine reads its position and
 * rotation, and the spawn copies both.
 */
using UnityEngine;
using System.Collections;

public class jinbi : MonoBehaviour {
	/// <summary>
	/// Prefab copied ten times, once for each spawn point.
	/// </summary>
	public GameObject CoinPrefab;
	/// <summary>
	/// First of ten spawn points, from SpawnPoint01 to SpawnPoint10, that set where the coins
	/// appear and which way they face.
	/// </summary>
	public Transform SpawnPoint01;
	public Transform SpawnPoint02;
	public Transform SpawnPoint03;
	public Transform SpawnPoint04;
	public Transform SpawnPoint05;
	public Transform SpawnPoint06;
	public Transform SpawnPoint07;
	public Transform SpawnPoint08;
	public Transform SpawnPoint09;
	public Transform SpawnPoint10;

	void Start () {
		StartCoroutine(JB());
	}

	IEnumerator JB(){
		// This single delay comes before all ten spawns, so the coins appear together on the same
		// frame.
		yield return new WaitForSeconds(0.6f);
		Instantiate(CoinPrefab,SpawnPoint01.transform.position,SpawnPoint01.transform.rotation);
		Instantiate(CoinPrefab,SpawnPoint02.transform.position,SpawnPoint02.transform.rotation);
		Instantiate(CoinPrefab,SpawnPoint03.transform.position,SpawnPoint03.transform.rotation);
		Instantiate(CoinPrefab,SpawnPoint04.transform.position,SpawnPoint04.transform.rotation);
		Instantiate(CoinPrefab,SpawnPoint05.transform.position,SpawnPoint05.transform.rotation);
		Instantiate(CoinPrefab,SpawnPoint06.transform.position,SpawnPoint06.transform.rotation);
		Instantiate(CoinPrefab,SpawnPoint07.transform.position,SpawnPoint07.transform.rotation);
		Instantiate(CoinPrefab,SpawnPoint08.transform.position,SpawnPoint08.transform.rotation);
		Instantiate(CoinPrefab,SpawnPoint09.transform.position,SpawnPoint09.transform.rotation);
		Instantiate(CoinPrefab,SpawnPoint10.transform.position,SpawnPoint10.transform.rotation);
	}
}
