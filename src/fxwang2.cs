/*
 * Waits 35 seconds, then spawns swwang at its own position and destroys itself.
 */
using UnityEngine;
using System.Collections;

public class fxwang2 : MonoBehaviour {

	public GameObject swwang;
	void Start () {
		StartCoroutine(de());
	}
	
	IEnumerator de(){
		yield return new WaitForSeconds(35);
		
		Instantiate(swwang,transform.position,Quaternion.identity);
		Destroy(gameObject);
	}
}
