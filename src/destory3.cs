using UnityEngine;

public class destory3 : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// The thresholds differ per counter: Help002 must pass 6, Help005 must pass 5.
		if (Help002.help>6||Help005.help>5){
			Destroy(gameObject);
		}
	}
}
