/*
 * Switches a shared coin icon between two sprite animations, driven by the static CoinState flag
 * that other scripts set when a coin arrives.
 */
using UnityEngine;
using System.Collections;

public class EffectState : MonoBehaviour {

	/// <summary>
	/// Static, so every instance reads the same value; 0 plays the idle animation and 1 plays the
	/// other one until the reset coroutine runs.
	/// </summary>
	public static int CoinState = 0;
	void Start () {
	
	}
	
	void Update () {
		if(CoinState == 0){
			GetComponent<aniSprite>().PlayAnimation(4,2,0,0,1,1,1);
		}
		if(CoinState == 1){
			GetComponent<aniSprite>().PlayAnimation(4,2,0,0,8,16,0);
			// A new reset coroutine starts on every frame while the flag stays 1, and the first
			// one to finish puts it back to 0 after 0.4 s.
			StartCoroutine(de());
		}
	}
	
	IEnumerator de(){
		yield return new WaitForSeconds(0.4f);
		CoinState = 0;
	}
}
