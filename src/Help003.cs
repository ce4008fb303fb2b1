using UnityEngine;

/// <summary>
/// Tutorial step of task level 3 (UIxinshou03), the turret upgrade. 0 -> 1 a rat walks into the
/// "Help03" zone (ShuVariantA) or the first opened turret shows its hint (WallTurret); 1 -> 2 the
/// turret is upgraded (WallTurret), which TutorialHint and HelpWatcher wait for. While it is 1 the
/// HUD and the tutorial items keep their own placing and upgrading shut.
/// </summary>
public class Help003: MonoBehaviour {
	
	public static int help=0;
	
	void Start () {
		// Static, so it outlives scenes; each start of the level begins the tutorial again.
		help=0;
		// Level 2's block step outlives its scene too; left at 1 it would hold play at the first block.
		Help002.skhelp=0;
	}
	
	void Update () {
	}
}
