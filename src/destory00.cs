using UnityEngine;

public class destory00 : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Removed when any listed hint counter sits exactly at one of these step values.
		if (Help001.help==5||Help001.help==8||Help09.help==5||Help010.help==5){
			Destroy(gameObject);
		}
	}
}
