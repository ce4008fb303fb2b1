/*
 * Moves a card each frame along a fixed direction toward a point near the top-left of the screen
 * and destroys it once its y falls below the negated target y.
 */
using UnityEngine;
public class skcard : MonoBehaviour
{
	
	
	public Vector3 curDir;
	
		float x;
		float y;
		float Speed =80f;
	Vector3 screenPos= new Vector3(0,0,0);
	
        void Start()
		
        {
		screenPos = Camera.main.ScreenToWorldPoint (new Vector3 (Screen.width/7 * 1.1f + Screen.width/16f, Screen.height - Screen.width/16f, 0));

				x = screenPos.x - transform.position.x;
		y = -screenPos.y - transform.position.y;

		// Offsets are divided by 100, then scaled by Speed times deltaTime in Update.
		curDir=new Vector3(-x/100,y/100,0);
						
        }
	
        void Update()
        {
		float moveDistance = Speed * Time.deltaTime;
		
		
				transform.Translate (curDir * moveDistance);
		
		if (transform.position.y < -screenPos.y) {
			Destroy(gameObject);
		}
	}
}
