/*
 * Draws the title screen: a banner, two buttons that load scenes 14 and 15, an image, and a corner
 * close button. The close button switches to a confirmation window whose buttons hide it again or
 * quit. showwindow decides which of the two is drawn on each OnGUI pass. Start must run first
 * because it caches the "sound" object that every button uses. Post sends a form, and a coroutine
 * stores the reply text in info.
 */
using UnityEngine;
using System.Collections;
public class startUI : MonoBehaviour {
	public GUISkin mySkin;
	public Texture closeButton;
	public Texture okButton;
	public Texture window;
	public Texture tiaozhan;
	public Texture RegionTexture;
	public Texture BannerTexture;
	bool showwindow=false;
	GameObject sound;
	string imei;//手机唯一标识
	public string info;
	// Use this for initialization
	void Start () {
		sound =GameObject.Find("sound");
		sound.GetComponent<audio00>().beijing.Play();
		// Kept for the form that is built when the first button is pressed.
		imei=SystemInfo.deviceUniqueIdentifier;
	}

	void OnGUI () {
		GUI.skin=mySkin;

		GUI.DrawTexture(new Rect((Screen.width-Screen.width/1.1f)/2,0,Screen.width/1.1f,Screen.height/(6.5f)),BannerTexture);
		if(showwindow){
			GUI.Window(0,new Rect(0,Screen.height/(3f),Screen.width,Screen.width/2.5f),DoMyWindow,string.Empty);
				}
		else{
		// Loads scene 14 and puts the device identifier into a form field named imei.
		if(GUI.Button(new Rect(Screen.width/4,Screen.height/2.8f,Screen.width/2,Screen.height/10),string.Empty,GUI.skin.GetStyle("start01"))){
				Application.LoadLevel(14);
				sound.GetComponent<audio00>().dianji.Play();
				WWWForm form = new WWWForm();
				form.AddField("imei", imei);

			}
		if(GUI.Button(new Rect(Screen.width/4,Screen.height/2.1f,Screen.width/2,Screen.height/10),string.Empty,GUI.skin.GetStyle("start02"))){
				Application.LoadLevel(15);
				sound.GetComponent<audio00>().dianji.Play();
			}
			GUI.DrawTexture(new Rect(Screen.width/4,Screen.height/(1.7f),Screen.width/2,Screen.height/10),RegionTexture);
			// Only opens the confirmation window; quitting happens in DoMyWindow.
			if(GUI.Button(new Rect(Screen.width-Screen.width/6f,Screen.height-Screen.width/6f,Screen.width/6f,Screen.width/6f),string.Empty,GUI.skin.GetStyle("close")))
			{
				showwindow=true;
				sound.GetComponent<audio00>().click.Play();
			}
		}
	}

	void DoMyWindow(int windowID){//显示窗口
		GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/(3.6f),0,Screen.width/1.8f,Screen.width/2.5f),window);
		if(GUI.Button(new Rect(Screen.width/2-Screen.width/(4.5f),Screen.width/4f,Screen.width/4.6f,Screen.width/9),string.Empty,GUI.skin.GetStyle("false"))){
			showwindow=false;
			sound.GetComponent<audio00>().click.Play();
		}
		if(GUI.Button(new Rect(Screen.width/2f,Screen.width/4f,Screen.width/4.6f,Screen.width/9),string.Empty,GUI.skin.GetStyle("true"))){
			Application.Quit();
			sound.GetComponent<audio00>().click.Play();
		}
	} 

	/// <summary>
	/// Starts the request and returns at once. WaitForRequest writes the reply into info when it
	/// arrives, or logs the error case and leaves info as it was.
	/// </summary>
	public void Post(string url,WWWForm form)
	{
		WWW www = new WWW(url, form);
		StartCoroutine(WaitForRequest(www));
	}

	IEnumerator WaitForRequest(WWW www)
	{
		yield return www;
		// check for errors
		if (www.error == null)
		{
			info = www.text;
		}
		else {
			Debug.Log("网断了？");

		}
	}
}
