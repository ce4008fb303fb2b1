/*
 * Moves the object each frame along a direction set at start from its offset to a point near the
 * top-right of the screen, and destroys it once it drops below that point's negated height.
 */
using UnityEngine;

public class FallingSprite : MonoBehaviour {
	public Vector3 curDir;
	float x;
	float y;
	Vector3 screenPos = new Vector3(0,0,0);
	
	float Speed = 80.0f ;
	
	// Use this for initialization
	void Start () {
		// Screen.width/7 divides as integers before the 6.1f scale.
		screenPos = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width/7*6.1f + Screen.width/16f, Screen.height-Screen.width/16f, 0));
		x = screenPos.x-transform.position.x;
		y = -screenPos.y-transform.position.y;
		curDir = new Vector3(-x/100, y/100, 0);
	}
	
	// Update is called once per frame
	void Update () {
		float distance = Speed*Time.deltaTime ;
		transform.Translate (curDir*distance) ;
		
		if (transform.position.y < -screenPos.y){
			Destroy(gameObject);
		}
	}
}
