using UnityEngine;

/// <summary>
/// Tutorial step of task level 4. Only destory1 reads it (it goes once help passes 2); nothing in
/// the scripts moves it, so it stays at 0.
/// </summary>
public class Help004: MonoBehaviour {
	
	public static int help=0;
	
	void Start () {
		// Static, so it outlives scenes; each start of the level begins from 0.
		help=0;
		// Level 2's block step outlives its scene too; left at 1 it would hold play at the first block.
		Help002.skhelp=0;
	}
	
	void Update () {
	}
}
