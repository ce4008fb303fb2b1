/*
 * Runs the upgraded trap that BearTrap spawns. On Start it plays the level-up sounds, floats a
 * badge upward for 0.8 s and pushes whatever lies in front of it back to z=10. It has no input of
 * its own and reacts only to the same close, sleep and destroy calls as BearTrap, each ending in a
 * timed coroutine.
 */
using UnityEngine;
using System.Collections;

public class Jiazilevel : MonoBehaviour {
	
	public enum State
	{
		open, close, cooldown, sleep
	};	
	
	public State state;
	public GameObject chentu;
	public Transform snapPoint;
	public GameObject fxwang;
	public GameObject fxwang2;
	GameObject sound;
	bool ui;
	public Texture upgradeBadge;
	float a;
	
	
	
	void Start () {
		ui=true;
		StartCoroutine (deui());
		sound=GameObject.Find("sound");
		sound.GetComponent<audio00>().shengji.Play();
		sound.GetComponent<audio00>().jinbi.Play();
		state=State.open;
		gameObject.animation.Play("open");	
		RaycastHit hit;
		// A 20-unit ray along +z finds the object behind the trap and moves it to z=10 at the
		// trap's x and y.
		if(Physics.Raycast(transform.position, Vector3.forward , out hit,20)){
			hit.transform.position=new Vector3(transform.position.x,transform.position.y,10);
		}
	}
	void Update(){
		if(ui){
			// The badge rises 0.5 pixels per frame, so its climb depends on frame rate: 0.8 s at
			// 60 fps is 48 frames, or 24 pixels.
			a+=0.5f;
		}
	}
	void OnGUI(){
		if(ui){
			Vector3 lp=Camera.main.WorldToScreenPoint(gameObject.transform.position);		
			Vector3 lp1=new Vector3(lp.x,Screen.height-lp.y,0);
			// The badge is a tenth of the screen width wide and half that tall, centred on the
			// trap and lifted by a.
			GUI.DrawTexture(new Rect(lp1.x-Screen.width/20f,lp1.y-Screen.width/20f-a,Screen.width/10f,Screen.width/20f), upgradeBadge);
			}
	}
	IEnumerator deui()
	{			
		
		yield return new WaitForSeconds(0.8f);
		ui=false;
	}

	public void closeJiazi(){
		state=State.cooldown;		
		gameObject.animation.Play("cooldown");
		sound.GetComponent<audio00>().ArmorDropSound.Play();
		StartCoroutine (cooldown());
	}
	public void destroyJiazi(){
			state=State.cooldown;
			StartCoroutine (de());
	}
	public void sleepJZ(){
			state=State.sleep;
			StartCoroutine (sleep());
			StartCoroutine (wang());
	}
	public void sleepJZBS(){
			state=State.sleep;
			StartCoroutine (sleep02());
			StartCoroutine (wang2());
	}
	IEnumerator sleep()
	{			
		
		yield return new WaitForSeconds(20.5f);
		state=State.open;
		gameObject.animation.Play("open");
	}	

	IEnumerator sleep02()
	{			
		
		yield return new WaitForSeconds(30.5f);
		state=State.open;
		gameObject.animation.Play("open");
	}
	IEnumerator wang()
	{			
		
		yield return new WaitForSeconds(0.5f);
		gameObject.animation.Play("close");
		Instantiate (fxwang, snapPoint.transform.position, Quaternion.identity);
	}
	IEnumerator wang2()
	{			
		
		yield return new WaitForSeconds(0.5f);
		gameObject.animation.Play("close");
		Instantiate (fxwang2, snapPoint.transform.position, Quaternion.identity);
	}
	IEnumerator de()
	{			
		
		yield return new WaitForSeconds(0.4f);
		gameObject.animation.Play("destory");
		sound.GetComponent<audio00>().RetreatSound.Play();
		Instantiate (chentu, snapPoint.transform.position, snapPoint.transform.rotation);
		
		yield return new WaitForSeconds(0.7f);
		// Destroy is deferred to the end of the frame, so the raycast below still uses this
		// position.
		Destroy (gameObject);
		
			RaycastHit hit;
			if(Physics.Raycast(transform.position, Vector3.forward , out hit,15)){
				hit.transform.position=new Vector3(transform.position.x,transform.position.y,1);
			}

	}

	
	IEnumerator cooldown()
	{			
		// Half the 1.2 s cooldown of BearTrap.
		yield return new WaitForSeconds(0.6f);
		state=State.open;
		gameObject.animation.Play("open");
		
	}
}
