using UnityEngine;
using System.Collections;

/// <summary>
/// Thorn-tree card item. GameHud (for 3 gems) and UIxinshou09 (for a card) put it at z = -3 over
/// the tapped tile and leave the tile free. It carries the tag "jxshukill": every rat or boss that
/// touches it dies in its own OnTriggerEnter, so the item only announces itself when placed.
/// </summary>
public class ClampTrap : MonoBehaviour {
	
	GameObject sound;
	
	void Start () {
		sound = GameObject.Find("sound");
		sound.GetComponent<audio00>().fangzhi.Play();
	}
	
	void Update () {
	}
}
