using UnityEngine;

public class CwHelpDestroyer : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Removed only while Help006.cwhelp is exactly 2. Any other value leaves the object in
		// place.
		if (Help006.cwhelp==2){
			Destroy(gameObject);
		}
	}
}
