/*
 * Destroys its own object 2 seconds after it starts and does nothing else in between.
 */
using UnityEngine;
using System.Collections;

public class TimedEffect : MonoBehaviour {

	void Start () {
		StartCoroutine(de());
	}

	IEnumerator de(){
		yield return new WaitForSeconds(2);
		Destroy(gameObject);
	}
}
