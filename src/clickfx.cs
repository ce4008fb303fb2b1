using UnityEngine;
using System.Collections;

/// <summary>
/// One-shot click sprite effect that destroys itself after 0.5 s.
/// </summary>
public class clickfx : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		StartCoroutine(de());
	
	}
	// Update is called once per frame
	void Update () {
	
		GetComponent<aniSprite>().PlayAnimation(8,1,0,0,8,16,1);
	
	}
	IEnumerator de()
	{
		yield return new WaitForSeconds(0.5f);
		Destroy(gameObject);
		
	}
	
	
}
