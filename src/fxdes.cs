/*
 * Plays a sprite animation on this object every frame through aniSprite, then destroys the object
 * 0.5 seconds after it starts.
 */
using UnityEngine;
using System.Collections;

public class fxdes : MonoBehaviour {

	void Start () {
		StartCoroutine(de());
	}

	void Update () {
		GetComponent<aniSprite>().PlayAnimation(2,4,0,0,8,16,10);
	}

	IEnumerator de(){
		yield return new WaitForSeconds(0.5f);
		Destroy(gameObject);
	}
}
