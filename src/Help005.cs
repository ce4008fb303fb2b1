using UnityEngine;

/// <summary>
/// Tutorial step of task level 5. 0 -> 1 when a rat (ShuVariantA, mushu01) walks into the "Help05"
/// zone. The hint objects destory1, destory2 and destory3 read it; nothing else moves it.
/// </summary>
public class Help005: MonoBehaviour {
	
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
