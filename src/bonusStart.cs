/*
 * At startup, posts the device identifier to a register endpoint and then to the bonus endpoint
 * with type 1. Each reply runs through the same parser. A reply of two comma-separated integers
 * sets bonus.count and bonus.time, which bonus's timer then reads.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class bonusStart : MonoBehaviour {
	
	public string info;
	public string imei;
	// Use this for initialization
	void Start () {
		
		imei=SystemInfo.deviceUniqueIdentifier;
		
		string url = "http://game-server.example/register.php";
		
		WWWForm form = new WWWForm();
		
		
		
		form.AddField("imei", imei);


		Post(url,form);
		
		string url2 = "http://game-server.example/bonus.php";
		
		WWWForm form2 = new WWWForm();
		
		
		
		form2.AddField("imei", imei);
		form2.AddField("type", 1);
		Post(url2,form2);
	}
	
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void Post(string url,WWWForm form){
		WWW www = new WWW(url, form); 
		StartCoroutine(WaitForRequest(www));
	}
	
		
	IEnumerator WaitForRequest(WWW www)
	{
		yield return www;
		
		if (www.error == null)
		{
			info=www.text;
			if(info.Length>0)
			{
				
				string[] str=info.Split(',');
				
				int newCount=0,newTime=0;
				bool parsed=str.Length>=2&&int.TryParse(str[0],out newCount)&&int.TryParse(str[1],out newTime);
				if(parsed)
				{
					bonus.count=newCount;
				}

				if(parsed)
				{
					bonus.time=newTime;
				}
				
				
			}
			
		
		} else {
			
			// An error reply sets count to 3, so bonus never shows its reward button until a later
			// reply lowers it.
			bonus.count=3;
			bonus.time=0;
		}   
	}

}
