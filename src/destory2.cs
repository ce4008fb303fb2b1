using UnityEngine;

public class destory2 : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Removed when Help002, Help003 or Help005 advance beyond step 4.
		if (Help002.help>4||Help003.help>4||Help005.help>4){
			Destroy(gameObject);
		}
	}
}
