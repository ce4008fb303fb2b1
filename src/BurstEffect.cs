/*
 * Plays a sprite animation on this object every frame through aniSprite, then destroys the object
 * 0.5 seconds after it starts.
 */
using UnityEngine;
using System.Collections;

public class BurstEffect : MonoBehaviour {

	void Start () {
		StartCoroutine(de());
	}

	void Update () {
		GetComponent<aniSprite>().PlayAnimation(5,1,0,0,5,10,1);
	}

	IEnumerator de(){
		yield return new WaitForSeconds(0.5f);
		Destroy(gameObject);
	}
}
