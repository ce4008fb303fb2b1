/*
 * Moves at 80 units per second along a direction fixed in Start from a point near the top of the
 * screen. It destroys itself once its y falls below that point's negated y.
 */
using UnityEngine;

public class bdcard : MonoBehaviour {
	 public Vector3 curDir ;
	float x;
	float y;
	float Speed = 80f;
	private Vector3 screenPos =new Vector3(0f,0f,0f);

	// Use this for initialization
	void Start () {
		// Screen.width/7 is integer division. On a 1280-pixel screen it gives 182, times 4.1 is
		// 746.2, plus 80 is 826.2.
		screenPos = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width/7*4.1f+Screen.width/16f,Screen.height-Screen.width/16f,0f));
		x =screenPos.x - transform.position.x;
		y = -screenPos.y - transform.position.y;;
		curDir = new Vector3 (-x/100, y/100, 0);
	}
	// Update is called once per frame
	void Update () {
		
		float moveSpt = Speed * Time.deltaTime;  
		transform.Translate (curDir * moveSpt);
		if (transform.position.y<-screenPos.y) {
			Destroy(gameObject);		
		}
	}
}
