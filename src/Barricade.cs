/*
 * Plays a placement sound and an opening animation when it starts. On request it either removes
 * itself at once or spawns a debris effect, plays a second animation and sound, and removes itself
 * 0.8 s later.
 */
using UnityEngine;
using System.Collections;

public class Barricade : MonoBehaviour {
	public enum State {open,close};
	public State state;
	public GameObject chentu;
	public Transform ExplosionPoint;
	GameObject sound;

	// Use this for initialization
	void Start () {
		sound = GameObject.Find ("sound");
		sound.GetComponent<audio00> ().fangzhi.Play ();

		animation.Play("bd01");
	}


	void OnDestroy(){
		
		RaycastHit hit;
		// On removal, the object hit within 15 units along world +z is moved to this object's x
		// and y, with z set to 1.
		if (Physics.Raycast (transform.position, Vector3.forward,out hit ,15)) {
				
			hit.transform.position = new Vector3(transform.position.x,transform.position.y,1);
				
		}
		
	}
	
	public void Destroy () {
		Destroy( gameObject);
	}
	public void  Destroyzs(){
		Instantiate (chentu, ExplosionPoint.transform.position, ExplosionPoint.transform.rotation);
		animation.Play ("bd02");
		sound.GetComponent<audio00> ().RetreatSound.Play ();
		
	
			StartCoroutine( de());

	}
	IEnumerator de () {
		yield return new WaitForSeconds(0.8f);
		Destroy( gameObject);
	}
}
