/*
 * Removes its object when a left click lands strictly inside the 18 by 18 world-unit square
 * centred on it.
 */
using UnityEngine;

public class destorybz02 : MonoBehaviour {
	void Start () {

	}

	void Update () {
		if (Input.GetMouseButtonDown(0)) {
			Vector3 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		if (transform.position.x-9<mousePosition.x && mousePosition.x<transform.position.x+9) {
			if(transform.position.y-9<mousePosition.y && mousePosition.y<transform.position.y+9) {
					Destroy(gameObject);
				}
			}
		}
	}
}
