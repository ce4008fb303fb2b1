/*
 * Moves at 80 units per second along a direction fixed in Start from its own position and the
 * world point of a fixed top-right screen spot. It destroys itself below that point's negated y.
 */
using UnityEngine;

public class Projectile : MonoBehaviour {
	
	
	
	public Vector3 curDir;
	private float x,y;
	private float Speed=80;
	Vector3 screenPos=new Vector3(0,0,0);
	void Start () {
		screenPos=Camera.main.ScreenToWorldPoint(new Vector3((Screen.width/7)*5.1f+Screen.width/16f,Screen.height-Screen.width/16f,0));
		x=screenPos.x-transform.position.x;
		y=-screenPos.y-transform.position.y;
		
	

		curDir=new Vector3(-x/100,y/100,0);

	}
	
	// Update is called once per frame
	void Update () {
		 float dis=Speed*Time.deltaTime;
		transform.Translate(curDir*dis);
		if(transform.position.y<-screenPos.y)
		{
			Destroy(gameObject);
		}
		
	}
	
	
}
