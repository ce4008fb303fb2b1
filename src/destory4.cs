using UnityEngine;

public class destory4 : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Stays until Help003 advances past step 9.
		if (Help003.help>9){
			Destroy(gameObject);
		}
	}
}
