using UnityEngine;

public class ZOrderOnHelpEight : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Once Help001.help is 8, this moves the object to z = 1 every frame.
		if(Help001.help==8)
		{
			transform.position=new Vector3(transform.position.x,transform.position.y,1);
		}
	}
}
