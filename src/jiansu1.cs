/*
 * At start, turns 90 degrees about world Z if the object ahead within 15 units is named TDR, TDL
 * or TDRL. After a 30 second wait it slides forward 7 units at 12 units per second and destroys
 * itself. When destroyed, it moves the object ahead to its own x and y at z = 1.
 */
using UnityEngine;
using System.Collections;

public class jiansu1 : MonoBehaviour {
	private float Speed = 12;
	private float moveD;

	void Start () {
		RaycastHit hit;
		if(Physics.Raycast(transform.position,Vector3.forward,out hit,15f)){
			if(hit.collider.name == "TDR" || hit.collider.name == "TDL" || hit.collider.name == "TDRL"){
				gameObject.transform.Rotate(0.0f,0.0f,90.0f,Space.World);
			}
		}
	}

	void Update () {
		// A new coroutine starts every frame, so once 30 s have passed, one of them finishes on
		// each later frame and moves the object one step.
		StartCoroutine(Destroy());
	}
	void OnDestroy(){
		RaycastHit hit;
		if(Physics.Raycast(transform.position,Vector3.forward,out hit,15f)){
			hit.transform.position = new Vector3(transform.position.x,transform.position.y,1.0f);
		}
	}
	IEnumerator Destroy(){
		// Destroy(gameObject) below calls Unity's Object.Destroy, not this coroutine, because the
		// argument lists differ.
		yield return new WaitForSeconds(30);
		float amtToMove = Speed * Time.deltaTime;
		moveD += amtToMove;
		// At 12 units per second, moveD reaches 7 after about 0.58 s of stepping.
		if(moveD >= 7){
			Destroy(gameObject);
		}
		else{
			transform.Translate(Vector3.forward * amtToMove);
		}
	}
}
