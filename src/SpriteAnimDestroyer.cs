/*
 * Plays the aniSprite animation every frame and destroys its own object 0.8 s after Start.
 */
using UnityEngine;
using System.Collections;

public class SpriteAnimDestroyer : MonoBehaviour {
 
 private void Start() {
	StartCoroutine(de());
	}
	private void Update () {
	 GetComponent<aniSprite>().PlayAnimation(10,1,0,0,10,12,1);
	}
		private IEnumerator de(){
		yield return new WaitForSeconds(0.8f);
		Destroy(gameObject);
	}
	}
