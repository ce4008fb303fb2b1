using UnityEngine;

public class stop1 : MonoBehaviour {
	public static int Flag = 0;
	public static int st { get { return Flag; } set { Flag = value; } }
	// Use this for initialization

	void Start () {
		// Static, so it outlives scenes; this resets it to 0 in each scene that holds the object.
		Flag=0;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
