/*
 * Destroys its own object 12 seconds after it starts and does nothing else in between.
 */
using UnityEngine;
using System.Collections;

public class LongTimedEffect : MonoBehaviour {

	void Start () {
		StartCoroutine(de());
	}

	IEnumerator de(){
		yield return new WaitForSeconds(12);
		Destroy(gameObject);
	}
}
