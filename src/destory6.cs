using UnityEngine;

public class destory6 : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Either Help001 passing 9 or Help002.skhelp equalling 3 removes it.
		if (Help001.help>9||Help002.skhelp==3){
			Destroy(gameObject);
		}
	}
}
