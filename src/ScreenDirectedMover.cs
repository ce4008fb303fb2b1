/*
 * Moves this object each frame along a direction worked out once at start from a point near the
 * top of the screen, and destroys it once it drops below a set height.
 */
using UnityEngine;

public class ScreenDirectedMover : MonoBehaviour {
	private Vector3 screenPos = new Vector3(0,0,0);
	private float Speed = 80;
	public Vector3 curDir;
	private float x;
	private float y;

	void Start () {
		// Screen.width/7 is integer division before the 3.1f multiply; with a width of 1280 that
		// gives 182 * 3.1 + 80 = 644.2 pixels across.
		screenPos = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width/7*3.1f + Screen.width/16f,Screen.height - Screen.width/16f,0));
		x = screenPos.x - transform.position.x;
		y = -screenPos.y -transform.position.y;
		curDir = new Vector3(-x/100,y/100,0);
	}
	
	void Update () {
		float amtToMove = Speed * Time.deltaTime;
		transform.Translate(curDir * amtToMove);
		// The same screenPos height, negated, also serves as the floor where the object is
		// removed.
		if(transform.position.y < -screenPos.y){
			Destroy(gameObject);
		}
	}
}
