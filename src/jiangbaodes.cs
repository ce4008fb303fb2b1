/*
 * After 0.6 seconds it destroys itself, spawns RewardEffect at its position and adds 500 to
 * GameProgress.goldcoin.
 */
using UnityEngine;
using System.Collections;

public class jiangbaodes : MonoBehaviour {

	public GameObject RewardEffect;

	void Start () {
		StartCoroutine(de());
	}

	void Update () {

	}

	IEnumerator de(){
		yield return new WaitForSeconds(0.6f);
		Destroy(gameObject);
		// Still runs after Destroy, because removal happens at the end of the frame and the
		// transform is still readable.
		Instantiate(RewardEffect,transform.position,transform.rotation);
		GameProgress.goldcoin += 500;
	}
}
