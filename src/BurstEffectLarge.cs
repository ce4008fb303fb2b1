/*
 * Plays a sprite animation on this object every frame through aniSprite, then destroys the object
 * 0.6 seconds after it starts.
 */
using UnityEngine;
using System.Collections;

public class BurstEffectLarge : MonoBehaviour {

	void Start () {
		StartCoroutine(de());
	}

	void Update () {
		GetComponent<aniSprite>().PlayAnimation(8,1,0,0,8,12,1);
	}

	IEnumerator de(){
		yield return new WaitForSeconds(0.6f);
		Destroy(gameObject);
	}
}
