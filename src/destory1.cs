using UnityEngine;

public class destory1 : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Any of these four hint counters passing 2 removes this object.
		if (Help002.help>2||Help003.help>2||Help004.help>2||Help005.help>2){
			Destroy(gameObject);
		}
	}
}
