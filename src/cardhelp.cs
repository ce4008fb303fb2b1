using UnityEngine;

/// <summary>
/// Setting stop1.st to 1 on start is its only effect.
/// </summary>
public class cardhelp : MonoBehaviour {
	
	
	
	// Use this for initialization
	void Start () {
		

		stop1.st=1;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
		
	}
}
