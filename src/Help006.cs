using UnityEngine;

/// <summary>
/// Hedgehog hint of task level 6. cwhelp is 0 until the first hedgehog (Crawler) shows its trail
/// hint, 1 while the hint waits, and 2 after the first roll, when CwHelpDestroyer removes the hint.
/// </summary>
public class Help006: MonoBehaviour {
	
	public static int cwhelp=0;
	
	void Start () {
		// Static, so it outlives scenes; each start of the level shows the hint again.
		cwhelp=0;
	}
	
	void Update () {
	}
}
