/*
 * Plays a sprite animation on this object every frame through aniSprite, then destroys the object
 * 0.8 seconds after it starts.
 */
using UnityEngine;
using System.Collections;

public class AshEffect : MonoBehaviour {

	void Start () {
		StartCoroutine(de());
	}
	
	void Update () {
		GetComponent<aniSprite>().PlayAnimation(6,2,0,0,12,14,1);
	}
	
	IEnumerator de(){
		yield return new WaitForSeconds(0.8f);
		Destroy(gameObject);
	}
}
