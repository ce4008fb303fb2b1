/*
 * Destroys its own object 10 seconds after it starts and does nothing else in between.
 */
using UnityEngine;
using System.Collections;

public class DelayedEffect : MonoBehaviour {

	void Start () {
		StartCoroutine(de());
	}

	IEnumerator de(){
		yield return new WaitForSeconds(10);
		Destroy(gameObject);
	}
}
