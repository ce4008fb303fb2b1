using UnityEngine;

public class destory0 : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Disappears once the Help001 hint step passes 2.
		if (Help001.help>2){
			Destroy(gameObject);
		}
	}
}
