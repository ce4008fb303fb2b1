using UnityEngine;

/// <summary>
/// Window state shared by every play scene.
/// window: 0 while no window is open, 1 while a window or popup (menus, sound, tips, quit) is
/// open, 2 while GameHud's side menu is open. GameHud's buttons and the items' own prompts
/// (shikuai, BearTrap, DirectionalTurret) only answer while it is 0 (2 for the side menu).
/// quit: 1 while the quit window of an endless map (quit, quit02) is open.
/// jiang: 0 until the bonus has been claimed once (bonus); the bonus hint mask shows only while 0.
/// </summary>
public class Help009: MonoBehaviour {
	
	public static int window=0;
	public static int quit=0;
	public static int jiang=0;
	
	void Start () {
		// Static, so it outlives scenes. A window that loads another scene while it is open
		// (the quit window's restart, for example) leaves window or quit at 1, so each scene
		// starts with no window open. jiang holds for the whole run.
		window=0;
		quit=0;
	}
	
	void Update () {
	}
}
