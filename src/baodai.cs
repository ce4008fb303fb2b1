using UnityEngine;

/// <summary>
/// Window state of the reward bag (the "baodai" drop of the bosses). GameHud keeps its shop,
/// level-select and card buttons shut while wind is not 0. Nothing in the scripts opens such a
/// window, so wind stays 0.
/// </summary>
public class baodai: MonoBehaviour {
	
	public static int wind=0;
	
}
