/*
 * Runs a timed reward button. Each second while jiang is false, time grows and the two-digit
 * countdown drops. Once the server-supplied count is below 3 and time passes 60, jiang turns on
 * and OnGUI shows a blinking button. Pressing it posts the device identifier and restarts the
 * countdown. The reply of two comma-separated integers overwrites count and time and spawns
 * jiangbao at posJ.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class bonus : MonoBehaviour {
	
	public static int count=0;
	public string info;
	public string imei;
	bool jiang;


	public GUISkin customSkin;
	public static int time=0;
	private float nexttime=0f;
	
	public Transform posJ;
	public GameObject jiangbao;
	
	GUIStyle style=new GUIStyle();
	
	public Texture jiangS;
	public Texture jiangL;
	public Texture jiangtou;
	public Texture mask02;
	float nexttime2=0;
	
	public static int countdownUnits,countdownTens;
	
	public float blinkTicks,next;
	// Use this for initialization
	void Start () {
		imei=SystemInfo.deviceUniqueIdentifier;
	
	}
	
	// Update is called once per frame
	void Update () {
		if(!jiang)
		{
			if(Time.time>nexttime2)
			{
				nexttime2=Time.time+1;
				// The countdown runs on its own timer. Units wrap from 0 to 9 and borrow from
				// tens, and tens stops at 0. For example, tens 6 and units 0 becomes 59 one tick
				// later.
				countdownUnits+=-1;
			}
			if(countdownUnits<0)
			{
				countdownUnits=9;
				countdownTens+=-1;
			}
			if(countdownTens<0)
			{
				countdownTens=0;
			}		
		}
		
	
		// Each 0.2 seconds flips blinkTicks' parity, which swaps the drawn texture between jiangS
		// and jiangL.
		if(jiang&Time.time>next)
		{
			next=Time.time+0.2f;
			blinkTicks++;	
		}
		
		// Count must come in under 3 from a server reply; an error reply sets it to 3, which keeps
		// the button off.
		if(count<3 && time>60)
		{
			jiang=true;

		}
		
		if(!jiang&&Time.time>nexttime)
		{
			nexttime=Time.time+1;
			time++;
			
				
			
		}
	
	}
	
	
	
	
	void OnGUI()
	
	{
		GUI.skin=customSkin;
		style.fontSize=Screen.height/50;
		style.normal.textColor=new Color(1, 1, 1, 0.8f);
		

		
		if(jiang)
		{
			if(blinkTicks%2==0)
			{
				GUI.DrawTexture(new Rect(Screen.width/2.1f,0,Screen.width/8f,Screen.width/8f),jiangS);
			}
			
			if(blinkTicks%2>0)
			{
				GUI.DrawTexture(new Rect(Screen.width/2.1f,0,Screen.width/8f,Screen.width/8f),jiangL);
			}
			
			
			// Sets the countdown to 60 to match the 60-second threshold on time. Help009.jiang is
			// set so the mask is no longer drawn.
			if(GUI.Button(new Rect(Screen.width/2.1f,0,Screen.width/8f,Screen.width/8f),string.Empty))
			{
				jiang=false;
				time=0;
				string url = "http://game-server.example/bonus.php";
			
				WWWForm form = new WWWForm();
			
		
			
				form.AddField("imei", imei);
				form.AddField("type", 0);

				Post(url,form);
				
				
				
				countdownUnits=0;
				countdownTens=6;
				
				Help009.jiang=1;
				
			}
			
			
			if(GameProgress.goldcoin<60&&Help009.jiang==0)
			{
				GUI.DrawTexture(new Rect(0f,0f,Screen.width,Screen.height),mask02);		
			}
		}
		
		if(!jiang)
		{
		
		if(count<3)
		{
			GUI.DrawTexture(new Rect(Screen.width/2.05f,2f,Screen.width/9f,Screen.width/9f),jiangtou);
			GUI.Label(new Rect(Screen.width/1.94f,Screen.height/40f,220, 40),""+countdownTens.ToString()+countdownUnits.ToString(),style);
		}
		
		
		}
		


		
		
		
	}
	
	
	
	
	public void Post(string url,WWWForm form){
		WWW www = new WWW(url, form); 
		StartCoroutine(WaitForRequest(www));
	}
	
		
	IEnumerator WaitForRequest(WWW www)
	{
		yield return www;
		
		// check for errors
		if (www.error == null)
		{
			info=www.text;
			if(info.Length>0)
			{
				
				string[] str=info.Split(',');
				
				int newCount=0,newTime=0;
				// A reply counts only if it holds at least two fields and both parse as integers.
				// Any other reply leaves count, time and the scene unchanged.
				bool parsed=str.Length>=2&&int.TryParse(str[0],out newCount)&&int.TryParse(str[1],out newTime);
				if(parsed)
				{
					count=newCount;
					time=newTime;
				}
				
				if(parsed)
				{
					Instantiate(jiangbao,posJ.transform.position,posJ.transform.rotation);
				}
				
				
			}
			
		
		} else {
			Debug.Log("wocao");
			count=3;
			time=0;
		}   
	}

	
	
	
	
}
