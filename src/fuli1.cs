/*
 * When GameProgress.TitleLevel is 1, waits 25 seconds, spawns one TutorialBall at SpawnPoint and
 * then destroys itself. At any other level it does nothing and the object stays.
 */
using UnityEngine;
using System.Collections;

public class fuli1 : MonoBehaviour {

	public TutorialBall BallPrefab;

	public Transform SpawnPoint;

	void Start () {
		if(GameProgress.TitleLevel == 1){
			StartCoroutine(time());
		}
	}

	void Update () {

	}

	IEnumerator time(){
		yield return new WaitForSeconds(25.0f);
		Instantiate(BallPrefab,SpawnPoint.transform.position,SpawnPoint.transform.rotation);
		Destroy(gameObject);
	}
}
