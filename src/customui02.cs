/*
 * Plays the background track on start and draws a level menu. It has a bottom-right home button to
 * scene 0, a first slot that loads scene 12, and a second slot that loads scene 13 or shows a
 * locked image.
 */
using UnityEngine;

public class customUI02 : MonoBehaviour {
	
	public GUISkin mySkin;
	public Texture cus010a;
	GameObject sound;
	
	// Use this for initialization
	void Start () {
		sound = GameObject.Find("sound");
		sound.GetComponent<audio00>().beijing.Play();
	}
	
	void OnGUI () {
		
		GUI.skin = mySkin;
		
		if (GUI.Button(new Rect(Screen.width-Screen.width/6f, Screen.height-Screen.width/6f, Screen.width/6f, Screen.width/6f), string.Empty, GUI.skin.GetStyle("home"))){
			Application.LoadLevel(0);
			sound.GetComponent<audio00>().click.Play();
		}
		
		// Screen.width/3*1 divides as integers, so the row's y can round down.
		if (GUI.Button(new Rect(Screen.width/3f, Screen.width/3*1, Screen.width/3f, Screen.width/3f), string.Empty, GUI.skin.GetStyle("custom2"))){
			Application.LoadLevel(12);
			sound.GetComponent<audio00>().dianji.Play();
		}
		
		// The second slot depends on custom.t2: 0 shows cus010a, a positive value shows the
		// button, and a negative value shows nothing.
		if(custom.t2==0){
			GUI.DrawTexture(new Rect(Screen.width/3f, Screen.width/3*2, Screen.width/3f, Screen.width/3f), cus010a);
		}
		
		if (custom.t2>0){
		if (GUI.Button(new Rect(Screen.width/3f, Screen.width/3*2, Screen.width/3f, Screen.width/3f), string.Empty, GUI.skin.GetStyle("custom2"))){
			Application.LoadLevel(13);
			sound.GetComponent<audio00>().dianji.Play();
		}
		}
	}
}
