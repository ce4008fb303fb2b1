using UnityEngine;
using System.Collections;

/// <summary>
/// Plays a short sprite animation and removes itself after half a second.
/// </summary>
public class TimedCardEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		StartCoroutine(de());
	
	}
	// Update is called once per frame
	void Update () {
	
		// Called every frame so the sprite frame tracks elapsed time.
		GetComponent<aniSprite>().PlayAnimation(4,2,0,0,8,16,1);
	
	}
	IEnumerator de()
	{
		yield return new WaitForSeconds(0.5f);
		Destroy(gameObject);
		
	}
	
	
}
