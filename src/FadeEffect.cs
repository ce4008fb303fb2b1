/*
 * Destroys its own object 0.3 seconds after it starts; its Update does nothing.
 */
using UnityEngine;
using System.Collections;

public class FadeEffect : MonoBehaviour {

	void Start () {
		StartCoroutine(de());
	}

	void Update () {
	
	}

	IEnumerator de(){
		yield return new WaitForSeconds(0.3f);
		Destroy(gameObject);
	}
}
