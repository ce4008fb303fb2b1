using UnityEngine;

public class beijing : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		// Integer math, so on a 1280 by 720 screen the x scale is 476.
		transform.localScale = new Vector3 (268*Screen.width/Screen.height, 268,1);
	
	}
}
