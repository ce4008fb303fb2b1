using UnityEngine;

public class tishi : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Removes this hint once Help001.help passes 3.
		if(Help001.help >3){
			Destroy(gameObject);
		}
	}
}
