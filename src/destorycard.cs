using UnityEngine;

public class destorycard : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Sets stop1.Flag to 1 as soon as this object starts. Nothing here sets it back.
		stop1.Flag=1;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
