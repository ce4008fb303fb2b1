using UnityEngine;

public class GameStart : MonoBehaviour {
	void Awake()
	{
		// If the GameGlobal prefab gameController doesn't exist, it was not instantiated yet, lets do that now
		if (GameGlobal.Instance() == null)
		{
			// Loads the prefab named GameGlobal from a Resources folder; its Awake sets the
			// instance so later scenes skip this.
			Instantiate(Resources.Load("GameGlobal"));
		}
	}
}
