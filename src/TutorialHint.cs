/*
 * Holds PauseState.Flag at 1 while this hint exists, then clears it and destroys itself once
 * Help003.help goes above 1.
 */
using UnityEngine;

public class TutorialHint : MonoBehaviour {

	void Start () {
		PauseState.Flag = 1;
	}
	
	void Update () {
		if(Help003.help >1){
			PauseState.Flag = 0;
			Destroy(gameObject);
		}
	}
}
