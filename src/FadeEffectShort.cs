/*
 * Destroys its own object 0.4 seconds after it starts; its Update does nothing.
 */
using UnityEngine;
using System.Collections;

public class FadeEffectShort : MonoBehaviour {

	void Start () {
		StartCoroutine(de());
	}

	void Update () {
	
	}

	IEnumerator de(){
		yield return new WaitForSeconds(0.4f);
		Destroy(gameObject);
	}
}
