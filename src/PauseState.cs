using UnityEngine;

public class PauseState : MonoBehaviour {
	public static int Flag = 0;
	public static int st { get { return Flag; } set { Flag = value; } }
	// Use this for initialization

	void Start () {
		// Static, so it outlives scenes; loading a scene with this object sets it to 1, and
		// PlacedCard clears it.
		Flag=1;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
