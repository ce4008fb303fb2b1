using UnityEngine;
using System.Collections;

public class UIxinshou011 : MonoBehaviour {
	public Firecracker orbPrefab;
	public shikuai01 rockPrefab;
	public EyeEnemy spikePrefab;
	public jiansu1 slowPrefab;
	public Mine poisonPrefab;
	public Crawler thornPrefab;
	public GameObject emptyMarker;
	public GameObject cardEffectLeft;
	
public GameObject cardEffectRight;
	
public Transform leftSpawn;
	
public Transform rightSpawn;
	public Texture closeButton;
	public Texture killwin;
	public Texture task1;
	public Texture task0;
	public Texture empty;
	public Texture orbIcon;
	public Texture uishikuai;
	public Texture slowIcon;
	public Texture spikeIcon;
	public Texture poisonIcon;
	public Texture thornIcon;
	public Texture zanting;
	public Texture kaishi;
	public Texture beiban;
	public Texture heiban;
	public Texture zhong;
	public Texture cang;
	public Texture shezhiban;
	public Texture audioOFF;
	public Texture audioON;
	public Texture liveban;
	public Texture shikuaiY;
	public Texture shikuaiX;
	public Texture spikeSlotActive;
	public Texture spikeSlotLocked;
	public Texture slowSlotActive;
	public Texture slowSlotLocked;
	public Texture orbSlotActive;
	public Texture orbSlotLocked;
	public Texture keng;
	public Texture progressBarFrame;
	public Texture progressBarFill;
	public Texture starD;
	public Texture poisonSlotActive;
	public Texture poisonSlotLocked;
	public Texture card;
	public Texture cardIcon;
	public Texture close;
	public Texture costBadge40;
	public Texture costBadge30;
	public Texture costBadge10;
	public Texture costBadge60;
	public Texture costBadge50;
	public Texture costBadge55;
	public Texture goalIcon;
	public Texture tsban;
	public Texture jumboRatIcon;
	public Texture whiteRatIcon;
	public Texture blackRatIcon;
	public Texture thornSlotActive;
	public Texture thornSlotLocked;
	public Texture trapIcon;
	public Texture newEnemyIcon;
	
	public Texture2D imgTexture;
	private bool capture = false;
	
	void Start(){
		sound=GameObject.Find("sound");
		sound.GetComponent<audio00>().beijing.Play();
		posy=Screen.height/2.7f;
		scaley=0;
		posy2=Screen.height/2.5f;
		scaley2=0;
		start1y=Screen.height/1.2f;
		start2y=Screen.height/1.2f;
		start3y=Screen.height/1.2f;
		caty=Screen.height/1.5f;
		star=0;
		taskJB.Stage=taskJB.Stage+300;
		shuamt.amount=0;
		cardCount=0;
		msOnes=0;
		msTens=0;
		second1=0;
		second2=16;
		Time.timeScale=1;
		tawindow=true;
	}
	
	void Update(){
		
		if(cardCount>0){
			 if (Time.time >next){
				next = Time.time +0.2f;
	                  tickCounter++;
			}
		if (!qps){
            if (tickCounter%2==0){
				cardX=Screen.width/10f;
				cardY=Screen.width/7f;
				cardposX=Screen.width/3.2f;
				cardposY=Screen.height/8f;
			}
			if (tickCounter%2>0){
				cardX=Screen.width/9.2f;
				cardY=Screen.width/6.2f;
				cardposX=Screen.width/3.25f;
				cardposY=Screen.height/8.3f;
			}
		}
		if (qps){
				cardX=Screen.width/10f;
				cardY=Screen.width/7f;
				cardposX=Screen.width/3.2f;
				cardposY=Screen.height/8f;
		}
		}
		if(taskJB.killboss==40&&st1==0){
			sound.GetComponent<audio00>().start.Play();
			st1=1;
			}
		if(taskJB.killboss==60&&st2==0){
			sound.GetComponent<audio00>().start.Play();
			st2=1;
			}
		if(taskJB.killboss==80&&st3==0){
			sound.GetComponent<audio00>().start.Play();
			st3=1;
			}


		 if (Time.time >next){
				next = Time.time + 0.25f;
	                  tickCounter++;
		}
	if (showwindow){
		if(beibanh<Screen.height/1.6f){
			beibanh=beibanh+30;
	}}
      if(!tawindow&&!taskwindow&&PauseState.Flag==0){
       if (Time.time >nexttime){
            nexttime = Time.time + timeRate;
              msOnes+=-1;
        }
		if(msOnes<0){
              msOnes=9;
              second1+=-1;
        }
		if(second1<0){
              second1=9;
              second2+=-1;
        }
	}
		 if(second2<1&&second1<1&&msOnes<1){
			taskwindow=true;
			PauseState.Flag=1;
			if (Time.time >next){
	      		next = Time.time + 0.2f;
	                  tickCounter++;
			}
	}
			if (taskJB.lives<1){
				killwindow=true;
				Time.timeScale=0;
		}

		if (tawindow){
			if (posy>Screen.height/4.3f){
					posy+=-20;
				}	
			if (scaley<Screen.height/3.8f){
					scaley+=40;
			}
		}
		if (taskwindow){
			if (posy2>Screen.height/4f){
					posy2+=-20;
				}	
			if (scaley2<Screen.height/2.4f){
					scaley2+=40;
			}	
			if(start1y>Screen.height/4.5f){
			    start1y+=-Screen.height/44f;
			}
			if(start2y>Screen.height/4.5f&&start1y<Screen.height/4.4f){
			    start2y+=-Screen.height/44f;
			}
			if(start3y>Screen.height/4.5f&&start2y<Screen.height/4.4f){
			    start3y+=-Screen.height/44f;
			}
			if(start1y<Screen.height/4.4f||start1y==Screen.height/4.4f){
				if(start1==0){
				sound.GetComponent<audio00>().start.Play();
				sound.GetComponent<audio00>().guoguan.Play();
					start1=1;
				}
			}
		}
		if(!showwindow&&!tawindow&&qps){
				 Instantiate(cardEffectLeft,leftSpawn.transform.position,leftSpawn.transform.rotation);
				Instantiate(cardEffectRight,rightSpawn.transform.position,rightSpawn.transform.rotation);
				cardCount+=-1;
				qps=false;
}
		if(!showwindow&&!tawindow&&!quit&&!audiowindow){
      if(ciwei){
            if (Input.GetMouseButtonDown(0)){ 
                   Vector3 v3 = camera.ScreenToWorldPoint (Input.mousePosition);
                   v3.z = 0f;
  RaycastHit hit;
                    if(Physics.Raycast(v3,Vector3.forward,out hit,2)){
                        Crawler obj = Instantiate(thornPrefab) as Crawler;
                        obj.transform.position = hit.transform.position;
                        hit.transform.position=new Vector3(obj.transform.position.x, obj.transform.position.y, 15);
                        ciwei=false; 
                        taskJB.Stage+=-55;
                            }
		
                    else{
						
                        Instantiate(emptyMarker,v3,Quaternion.identity);
                    }
                }
            }
				if(dq){
            if (Input.GetMouseButtonDown(0)){ 
                   Vector3 v3 = camera.ScreenToWorldPoint (Input.mousePosition);
                   v3.z = 0f;
  RaycastHit hit;
                    if(Physics.Raycast(v3,Vector3.forward,out hit,2)){
                        Mine obj = Instantiate(poisonPrefab) as Mine;
                        obj.transform.position = hit.transform.position;
                        hit.transform.position=new Vector3(obj.transform.position.x, obj.transform.position.y, 15);
                        dq=false; 
                          taskJB.Stage+=-50;

                            }
		
                    else{
						
                        Instantiate(emptyMarker,v3,Quaternion.identity);
                    }
                }
            }
			if(orbArmed){
            if (Input.GetMouseButtonDown(0)){ 
                   Vector3 v3 = camera.ScreenToWorldPoint (Input.mousePosition);
                   v3.z = 0f;
  RaycastHit hit;
                    if(Physics.Raycast(v3,Vector3.forward,out hit,2)){
                        Firecracker obj = Instantiate(orbPrefab) as Firecracker;
                        obj.transform.position = hit.transform.position;
                        hit.transform.position=new Vector3(obj.transform.position.x, obj.transform.position.y, 10);
                        taskJB.Stage+=-60;
                        orbArmed=false; 
                            }
		
                    else{
						
                        Instantiate(emptyMarker,v3,Quaternion.identity);
                    }
                }
            }
				if(rockArmed){
            if (Input.GetMouseButtonDown(0)){ 
                   Vector3 v3 = camera.ScreenToWorldPoint (Input.mousePosition);
                   v3.z = 0f;
  RaycastHit hit;
                    if(Physics.Raycast(v3,Vector3.forward,out hit,2)){
                        shikuai01 obj = Instantiate(rockPrefab) as shikuai01;
                        obj.transform.position = new Vector3(hit.transform.position.x, hit.transform.position.y, -5);
                        hit.transform.position=new Vector3(obj.transform.position.x, obj.transform.position.y, 10);
                        rockArmed=false; 
                          taskJB.Stage+=-30;
						sound.GetComponent<audio00>().WoodBlockSound.Play();
                            }
		
                    else{
						
                        Instantiate(emptyMarker,v3,Quaternion.identity);
                    }
                }
            }
						if(spikeArmed){
            if (Input.GetMouseButtonDown(0)){ 
                   Vector3 v3 = camera.ScreenToWorldPoint (Input.mousePosition);
                   v3.z = 0f;
  RaycastHit hit;
                    if(Physics.Raycast(v3,Vector3.forward,out hit,2)){
                        EyeEnemy obj = Instantiate(spikePrefab) as EyeEnemy;
                        obj.transform.position = new Vector3(hit.transform.position.x, hit.transform.position.y, -3);
                        hit.transform.position=new Vector3(obj.transform.position.x, obj.transform.position.y, 10);
                        spikeArmed=false; 
                          taskJB.Stage+=-40;
                            }
		
                    else{
						
                        Instantiate(emptyMarker,v3,Quaternion.identity);
                    }
                }
            }
						if (jiansu1){
            if (Input.GetMouseButtonDown(0)){ 
                   Vector3 v3 = camera.ScreenToWorldPoint (Input.mousePosition);
                   v3.z = 0f;
  RaycastHit hit;
                    if(Physics.Raycast(v3,Vector3.forward,out hit,2)){
                        jiansu1 obj = Instantiate(slowPrefab) as jiansu1;
                        obj.transform.position = hit.transform.position;
                        hit.transform.position=new Vector3(obj.transform.position.x, obj.transform.position.y, 15);
                        jiansu1=false; 
                       taskJB.Stage+=-10;
						sound.GetComponent<audio00>().WaterSound.Play();
                            }
		
                    else{
						
                        Instantiate(emptyMarker,v3,Quaternion.identity);
                    }
                }
            }
		}
       if (Input.GetKey(KeyCode.Escape))
       {
           quit=true;
       }
	}
	
	void OnApplicationFocus(bool focusStatus)
	{
		quit=true;
	}
	
private float timeRate=0.1f;
	float nexttime;
	float st1;
	float st2;
	float st3;
	public GUISkin customSkin;
	bool tawindow=false;
	bool taskwindow=false;
	bool showwindow=false;
    bool killwindow=false;
    public bool orbArmed=false;
    public bool rockArmed=false;
    public bool spikeArmed=false;
    public bool jiansu1=false;
    bool quit = false;
    bool audiowindow=false;
    bool dq=false;
    bool qps=false;
    bool ciwei;
    public float posy;
    public float scaley;
    public float posy2;
    public float scaley2;
	public float start1y;
	public float start2y;
	public float start3y;
	public float caty;
    public static int star;
	public static int msOnes;
	public static int msTens;
	public static int second1;
	public static int second2;
    public float beibanh;
	float start1;
	float start2;
	float start3;
    GUIStyle style0 = new GUIStyle();
    GUIStyle style = new GUIStyle();
    GUIStyle style2 = new GUIStyle();
    GUIStyle style3 = new GUIStyle();
	public float tickCounter;
	public float next;
	public float nextsize;
	public float nextButtonX;
    public float nextposy;
	float cardX;
	float cardY;
	float cardposX;
	float cardposY;
	public static int cardCount=0;
	private GameObject sound;
 //GUI显示部分 
void OnGUI(){
//绘制界面窗口	
		GUI.skin=customSkin;
		
		style0.fontSize=Screen.height/25; //绘制信息显示的文字大小
		style0.normal.textColor=new Color(0.8f,1,1,0.9f);
        style0.fontStyle = FontStyle.Italic;
        
		style.fontSize=Screen.width/25; //绘制信息显示的文字大小
		style.normal.textColor=new Color(1,0.9f,0.1f,0.9f);
        style.fontStyle = FontStyle.Italic;
        
		style2.fontSize=Screen.height/34; //绘制信息显示的文字大小
		style2.normal.textColor=new Color(1,0,0,1);
		
		style3.fontSize=Screen.height/36; //绘制信息显示的文字大小
		style3.normal.textColor=new Color(1,1,1,1);
		
		GUI.DrawTexture(new Rect(0,0,Screen.width/2.4f,Screen.width/10f),progressBarFrame);
		if(taskJB.killboss<81)GUI.DrawTexture(new Rect(Screen.width/15f,0,Screen.width/3.05f*taskJB.killboss/80,Screen.width/10f),progressBarFill);
		if(taskJB.killboss>80)GUI.DrawTexture(new Rect(Screen.width/15f,0,Screen.width/3.05f,Screen.width/10f),progressBarFill);
		
		GUI.DrawTexture(new Rect(0,0,Screen.width/2.6f,Screen.width/10f),starD);
		GUI.DrawTexture(new Rect(Screen.width/50f,Screen.height/100f,Screen.width/15f,Screen.width/15f),closeButton);
		GUI.DrawTexture(new Rect(Screen.width/5.5f,Screen.height/68f,Screen.width/20f,Screen.width/20f),empty);
		GUI.DrawTexture(new Rect(Screen.width/3.9f,Screen.height/75f,Screen.width/18.5f,Screen.width/18.5f),empty);
		GUI.DrawTexture(new Rect(Screen.width/3.0f,Screen.height/80f,Screen.width/17f,Screen.width/17f),empty);
		if(taskJB.killboss>39)GUI.DrawTexture(new Rect(Screen.width/5.5f,Screen.height/68f,Screen.width/20f,Screen.width/20f),closeButton);
		if(taskJB.killboss>59)GUI.DrawTexture(new Rect(Screen.width/3.9f,Screen.height/75f,Screen.width/18.5f,Screen.width/18.5f),closeButton);
		if(taskJB.killboss>79)GUI.DrawTexture(new Rect(Screen.width/3.0f,Screen.height/80f,Screen.width/17f,Screen.width/17f),closeButton);

		GUI.DrawTexture(new Rect(Screen.width/7*1.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),keng);
		GUI.DrawTexture(new Rect(Screen.width/7*2.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),keng);
		GUI.DrawTexture(new Rect(Screen.width/7*3.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),keng);
		GUI.DrawTexture(new Rect(Screen.width/7*4.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),keng);
		GUI.DrawTexture(new Rect(Screen.width/7*5.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),keng);
		GUI.DrawTexture(new Rect(Screen.width/7*6.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),keng);


		GUI.DrawTexture(new Rect(Screen.width/1.3f,Screen.height/6.3f,Screen.width/5.2f,Screen.width/9f),liveban);
		if (taskJB.Stage>29)GUI.DrawTexture(new Rect(Screen.width/7*1.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),shikuaiY);
		else GUI.DrawTexture(new Rect(Screen.width/7*1.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),shikuaiX);
		if (taskJB.Stage>39)GUI.DrawTexture(new Rect(Screen.width/7*2.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),spikeSlotActive);
		else GUI.DrawTexture(new Rect(Screen.width/7*2.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),spikeSlotLocked);
		if (taskJB.Stage>59)GUI.DrawTexture(new Rect(Screen.width/7*5.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),orbSlotActive);
		else GUI.DrawTexture(new Rect(Screen.width/7*5.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),orbSlotLocked);
		if (taskJB.Stage>9) GUI.DrawTexture(new Rect(Screen.width/7*3.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),slowSlotActive);
		else GUI.DrawTexture(new Rect(Screen.width/7*3.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),slowSlotLocked);
		if (taskJB.Stage>49)GUI.DrawTexture(new Rect(Screen.width/7*4.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),poisonSlotActive);
		else GUI.DrawTexture(new Rect(Screen.width/7*4.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),poisonSlotLocked);
		if (taskJB.Stage>54)GUI.DrawTexture(new Rect(Screen.width/7*6.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),thornSlotActive);
		else GUI.DrawTexture(new Rect(Screen.width/7*6.1f,Screen.height-Screen.width/8f,Screen.width/7*0.9f,Screen.width/8f),thornSlotLocked);

		if(cardCount>0){
			GUI.DrawTexture(new Rect(cardposX,cardposY,cardX,cardY),card);
			}
				if (tawindow)
{
			GUI.Window(0,new Rect(0,0,Screen.width,Screen.height),
			taWindow,string.Empty);
		
}
			if (capture && !quit)
			{
					
				GUI.Window(1,new Rect(0,0,Screen.width,Screen.height),
				DoCaptureWindow,string.Empty);
			}
				if (qps)
			{
			GUI.DrawTexture(new Rect(Screen.width/3.25f,Screen.height/8.3f,Screen.width/9.2f,Screen.width/6.2f),cardIcon);
			}			
			if(dq){
					GUI.DrawTexture(new Rect(Screen.width/7*3.9f,Screen.height-Screen.width/5.8f,Screen.width/5.6f,Screen.width/5.6f),poisonIcon);
			}
			if(orbArmed){
					GUI.DrawTexture(new Rect(Screen.width/7f*4.95f,Screen.height-Screen.width/5.8f,Screen.width/5.6f,Screen.width/5.6f),orbIcon);
			}
			if(rockArmed){
					GUI.DrawTexture(new Rect(Screen.width/7f*0.95f,Screen.height-Screen.width/5.8f,Screen.width/5.6f,Screen.width/5.6f),uishikuai);
			}						
			if(spikeArmed){
					GUI.DrawTexture(new Rect(Screen.width/7*1.9f,Screen.height-Screen.width/5.8f,Screen.width/5.6f,Screen.width/5.6f),spikeIcon);
			}
			if(jiansu1){
					GUI.DrawTexture(new Rect(Screen.width/7*2.9f,Screen.height-Screen.width/5.8f,Screen.width/5.6f,Screen.width/5.6f),slowIcon);
			}				
			if(ciwei){
					GUI.DrawTexture(new Rect(Screen.width/7*5.9f,Screen.height-Screen.width/5.8f,Screen.width/5.6f,Screen.width/5.6f),thornIcon);
			}
			GUI.DrawTexture(new Rect(Screen.width/7*1.1f,Screen.height-Screen.height/45f,Screen.width/7*0.9f,Screen.height/45f),costBadge30);
			GUI.DrawTexture(new Rect(Screen.width/7*2.1f,Screen.height-Screen.height/45f,Screen.width/7*0.9f,Screen.height/45f),costBadge40);
			GUI.DrawTexture(new Rect(Screen.width/7*3.1f,Screen.height-Screen.height/45f,Screen.width/7*0.9f,Screen.height/45f),costBadge10);
			GUI.DrawTexture(new Rect(Screen.width/7*4.1f,Screen.height-Screen.height/45f,Screen.width/7*0.9f,Screen.height/45f),costBadge50);
			GUI.DrawTexture(new Rect(Screen.width/7*5.1f,Screen.height-Screen.height/45f,Screen.width/7*0.9f,Screen.height/45f),costBadge60);
			GUI.DrawTexture(new Rect(Screen.width/7*6.1f,Screen.height-Screen.height/45f,Screen.width/7*0.9f,Screen.height/45f),costBadge55);
			GUI.Label(new Rect(Screen.width/1.25f,Screen.height/5.8f,120,40),""+taskJB.lives.ToString(),style3);
		
			GUI.DrawTexture(new Rect(Screen.width/2.2f,5,Screen.width/10f,Screen.width/10f),zhong);
			GUI.Label(new Rect(Screen.width/12f,Screen.height/8.5f,70,70),""+taskJB.Stage.ToString(),style3);
			GUI.Label(new Rect(Screen.width/12f,Screen.height/15f,120,40),taskJB.killboss.ToString(),style3);
		GUI.Label(new Rect(Screen.width/2.35f,Screen.width/10f,220,40),""+second2.ToString()+second1.ToString()+":"+msTens.ToString()+msOnes.ToString(),style2);
        
if (killwindow)
{
		GUI.Window(2,new Rect(0,0,Screen.width,Screen.height),
		DokillWindow,string.Empty);
}
		if (taskwindow)
{
		GUI.Window(3,new Rect(0,posy2,Screen.width,scaley2),
		DotaskWindow,string.Empty);
}

if (quit){
			GUI.Window(4,new Rect(-5,Screen.height/3.5f,Screen.width+10,Screen.width/1.8f),
			DoQuitWindow,string.Empty);
}
		if (audiowindow){
			GUI.Window(5,new Rect(-5,Screen.height/3.5f,Screen.width+10,Screen.width/1.8f),
			DoAudioWindow,string.Empty);

}
		
        if (GUI.Button(new Rect(Screen.width-Screen.width/7.2f,0,Screen.width/7.2f,Screen.width/7.2f),string.Empty)&&!tawindow&&!killwindow&&!taskwindow)
 
        {                
			sound.GetComponent<audio00>().click.Play();
            if (!showwindow)
            {
                showwindow=true;

             }   
            else
            {    
				showwindow=false;
				beibanh=0;       
				Time.timeScale=1;  

            }

        }
        if (!showwindow)
        {
			GUI.DrawTexture(new Rect(Screen.width-Screen.width/7.2f,0,Screen.width/7.2f,Screen.width/7.2f),zanting);
        }


        if (showwindow)
        {
			GUI.DrawTexture(new Rect(Screen.width-Screen.width/7.2f,0,Screen.width/7.2f,beibanh),beiban);
			GUI.DrawTexture(new Rect(Screen.width-Screen.width/7.2f,0,Screen.width/7.2f,Screen.width/7.2f),kaishi);
				Time.timeScale=0;
			if(beibanh>Screen.width/7.2f*2.5f){
			if(GUI.Button(new Rect(Screen.width-Screen.width/7.2f,Screen.width/7.2f*1.25f,Screen.width/7.2f,Screen.width/7.2f),
				        string.Empty,GUI.skin.GetStyle("paizhao")))
							{
				Time.timeScale=1;
			sound.GetComponent<audio00>().paizhao.Play();
                showwindow=false;
					StartCoroutine(CaptureImage());
							}
			}
			if(beibanh>Screen.width/7.2f*3.75f){
			if(GUI.Button(new Rect(Screen.width-Screen.width/7.2f,Screen.width/7.2f*2.5f,Screen.width/7.2f,Screen.width/7.2f),
				        string.Empty,GUI.skin.GetStyle("shezhi")))
							{
				sound.GetComponent<audio00>().click.Play();
                showwindow=false;
								Time.timeScale=1;
				audiowindow=true;
							}
			}
			if(beibanh>Screen.width/7.2f*3.9f){
			if(GUI.Button(new Rect(Screen.width-Screen.width/7.2f,Screen.width/7.2f*3.75f,Screen.width/7.2f,Screen.width/7.2f),
				        string.Empty,GUI.skin.GetStyle("custom")))
							{
				sound.GetComponent<audio00>().click.Play();
                Application.LoadLevel(14);
                showwindow=false;
								Time.timeScale=1;
							}
			}
			if(beibanh>Screen.width/7.2f*4){
			if(GUI.Button(new Rect(Screen.width-Screen.width/7.2f,Screen.width/7.2f*5,Screen.width/7.2f,Screen.width/7.2f),
				        string.Empty,GUI.skin.GetStyle("replay")))
							{
				sound.GetComponent<audio00>().click.Play();
                Application.LoadLevel(11);
                showwindow=false;
								Time.timeScale=1;
							}
			}

        }
        if (!showwindow&&cardCount>0)
        { if(GUI.Button(new Rect(Screen.width/4f,Screen.height/9f,Screen.width/5f,Screen.width/4f),string.Empty))
			{
				if(Help011.tshelp>0){
				qps=true;
				spikeArmed=false;
				orbArmed=false;
				rockArmed=false;
				jiansu1=false;
				dq=false;
				ciwei=false;
				sound.GetComponent<audio00>().dianji.Play();
				
			}
}
        }
		
		if (!showwindow&&Help010.help!=1 && Help010.help!=2)
        {
            if(GUI.Button(new Rect(Screen.width/7*2.05f,Screen.height-Screen.width/8f,Screen.width/7*0.98f,Screen.width/8f),string.Empty)){
					if(taskJB.Stage>39){
                spikeArmed=true;
                orbArmed=false;
                rockArmed=false;
                jiansu1=false;
                dq=false;
				qps=false;
				ciwei=false;
				sound.GetComponent<audio00>().dianji.Play();
}
            }
            if(GUI.Button(new Rect(Screen.width/7*5.05f,Screen.height-Screen.width/8f,Screen.width/7*0.98f,Screen.width/8f),string.Empty)){
					if(taskJB.Stage>59){
                orbArmed=true;
                spikeArmed=false;
                rockArmed=false;
                jiansu1=false;
                dq=false;
				qps=false;
				ciwei=false;
				sound.GetComponent<audio00>().dianji.Play();
}
            }
            if(GUI.Button(new Rect(Screen.width/7*1.05f,Screen.height-Screen.width/8f,Screen.width/7*0.98f,Screen.width/8f),string.Empty)){
					if(taskJB.Stage>29){
                rockArmed=true;
                orbArmed=false;
                spikeArmed=false;
                jiansu1=false;
                dq=false;
				qps=false;
				ciwei=false;
				sound.GetComponent<audio00>().dianji.Play();
}
            }
            if(GUI.Button(new Rect(Screen.width/7*3.05f,Screen.height-Screen.width/8f,Screen.width/7*0.98f,Screen.width/8f),string.Empty)){
					if(taskJB.Stage>9){
                jiansu1=true; 
                rockArmed=false;
                orbArmed=false;
                spikeArmed=false;
                dq=false;
				qps=false;
				ciwei=false;
				sound.GetComponent<audio00>().dianji.Play();
}
            }
            if(GUI.Button(new Rect(Screen.width/7*4.05f,Screen.height-Screen.width/8f,Screen.width/7*0.98f,Screen.width/8f),string.Empty)){
					if(taskJB.Stage>49){
                dq=true;
                rockArmed=false;
                orbArmed=false;
                jiansu1=false;
                spikeArmed=false;
				qps=false;
				ciwei=false;
				sound.GetComponent<audio00>().dianji.Play();
}
            }
            if(GUI.Button(new Rect(Screen.width/7*6.05f,Screen.height-Screen.width/8f,Screen.width/7*0.98f,Screen.width/8f),string.Empty)){
					if(taskJB.Stage>54){
                ciwei=true;
                rockArmed=false;
                orbArmed=false;
                jiansu1=false;
                spikeArmed=false;
                dq=false;
				qps=false;
				sound.GetComponent<audio00>().dianji.Play();
}
            }
		}
}
		//////界面编写函数
		void taWindow(int windowID){
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height/1.12f),tsban);//bg

		GUI.Label (new Rect(Screen.width/3f,Screen.height/5.5f,2000,50),"发现新敌人！",style0);
		GUI.DrawTexture(new Rect(Screen.width/9f,Screen.height/4f,Screen.width/5,Screen.height/6.2f),newEnemyIcon);
		GUI.DrawTexture(new Rect(Screen.width/8.4f,Screen.height/3.5f,Screen.width/6.2f,Screen.height/10.5f),jumboRatIcon);
		GUI.Label (new Rect(Screen.width/3f,Screen.height/3f,2000,50),
		"巨母鼠   能产下若干白老鼠或 ",style);
		GUI.Label (new Rect(Screen.width/3f,Screen.height/2.7f,2000,50),"黑老鼠,能破坏夹子        。",style);
		GUI.DrawTexture(new Rect(Screen.width/1.5f,Screen.height/2.75f,Screen.width/13,Screen.width/13),trapIcon);
		
		GUI.Label (new Rect(Screen.width/7f,Screen.height/1.75f,2000,50),"目标：",style0);
		
		GUI.DrawTexture(new Rect(Screen.width/8,Screen.height/1.6f,Screen.width/6,Screen.width/6),goalIcon);
		GUI.DrawTexture(new Rect(Screen.width/3.8f,Screen.height/1.6f,Screen.width/6,Screen.width/6),goalIcon);

		GUI.DrawTexture(new Rect(Screen.width/6.4f,Screen.height/1.55f,Screen.width/9.5f,Screen.width/9.5f),whiteRatIcon);
		GUI.DrawTexture(new Rect(Screen.width/3.4f,Screen.height/1.55f,Screen.width/9.3f,Screen.width/9.3f),blackRatIcon);

		GUI.Label (new Rect(Screen.width/2.4f,Screen.height/1.46f,2000,50),"消灭40只白老鼠或黑老鼠.",style);
        if (GUI.Button(new Rect(Screen.width/2-Screen.width/7.6f,Screen.height/1.285f,Screen.width/3.8f,Screen.height/12f),
				        string.Empty,GUI.skin.GetStyle("ok")))
{
	sound.GetComponent<audio00>().click.Play();

                tawindow=false;
				PauseState.Flag=0;
}   
		}
		
		 void DoQuitWindow(int windowID){
			       Time.timeScale=0;
					Help011.quit=1;
		if(GUI.Button(new Rect((Screen.width-Screen.width/2f)/2f,Screen.width/4.7f,Screen.width/2f,Screen.width/7f),
				        string.Empty,GUI.skin.GetStyle("cxks")))
							{
				sound.GetComponent<audio00>().click.Play();
					Application.LoadLevel(11);
					Help011.quit=0;
							}
		if(GUI.Button(new Rect((Screen.width-Screen.width/1.8f)/2,Screen.width/25f,Screen.width/1.8f,Screen.width/6.2f),
				        string.Empty,GUI.skin.GetStyle("fhyx")))
							{
				sound.GetComponent<audio00>().click.Play();
								Time.timeScale=1;
				quit=false;
				Help011.quit=0;
							}
		if(GUI.Button(new Rect((Screen.width-Screen.width/2.2f)/2,Screen.width/2.7f,Screen.width/2.2f,Screen.width/7.4f),
				        string.Empty,GUI.skin.GetStyle("quit")))
							{
				sound.GetComponent<audio00>().click.Play();
                Application.LoadLevel(14);
					Help011.quit=0;
							}
		}
	void DoAudioWindow(int windowID){
		 Time.timeScale=0;
		 Help009.window=1;
 		GUI.DrawTexture(new Rect((Screen.width-Screen.width/1.5f)/2,Screen.width/30,Screen.width/1.5f,Screen.width/2f),shezhiban);
		if(audio00.EffectVolume==1){
			GUI.DrawTexture(new Rect((Screen.width-Screen.width/5.5f)/2,Screen.width/4.4f,Screen.width/5f,Screen.width/10f),audioON);
		}
		if(audio00.EffectVolume==0){
			GUI.DrawTexture(new Rect((Screen.width-Screen.width/5.5f)/2,Screen.width/4.4f,Screen.width/5f,Screen.width/10f),audioOFF);
		}
		if(audio00.MusicVolume==1){
			GUI.DrawTexture(new Rect((Screen.width-Screen.width/5.5f)/2,Screen.width/3f,Screen.width/5f,Screen.width/10f),audioON);
		}
		if(audio00.MusicVolume==0){
			GUI.DrawTexture(new Rect((Screen.width-Screen.width/5.5f)/2,Screen.width/3f,Screen.width/5f,Screen.width/10f),audioOFF);
		}
		if(GUI.Button(new Rect((Screen.width-Screen.width/5.5f)/2,Screen.width/4.4f,Screen.width/5f,Screen.width/10f),
				        string.Empty)){
				sound.GetComponent<audio00>().click.Play();
			if(audio00.EffectVolume==1){audio00.EffectVolume=0;}
			else if(audio00.EffectVolume==0){audio00.EffectVolume=1;}
		}

		if(GUI.Button(new Rect((Screen.width-Screen.width/5.5f)/2,Screen.width/3f,Screen.width/5f,Screen.width/10f),
				        string.Empty)){
				sound.GetComponent<audio00>().click.Play();
			if(audio00.MusicVolume==1){audio00.MusicVolume=0;}
			else if(audio00.MusicVolume==0){audio00.MusicVolume=1;}
		}

		if(GUI.Button(new Rect(Screen.width/1.45f,Screen.width/2-Screen.width/8,Screen.width/8,Screen.width/8),
				        close))
							{
				sound.GetComponent<audio00>().click.Play();
                audiowindow=false;
								Time.timeScale=1;
				Help009.window=0;
							}
		}
		
		void DotaskWindow(int windowID){
		float w=Screen.width;
		float h=Screen.height;
		if (star>0){
			GUI.DrawTexture(new Rect(w/5,0,w/1.7f,h/3.5f),task1);
			}
		if (star<1){
			GUI.DrawTexture(new Rect(w/5,0,w/1.7f,h/3.5f),task0);
			}
		GUI.DrawTexture(new Rect(w/11*3.8f,h/4.6f,w/12,w/12),empty);
		GUI.DrawTexture(new Rect(w/11*5,h/4.6f,w/12,w/12),empty);
		GUI.DrawTexture(new Rect(w/11*6.1f,h/4.6f,w/12,w/12),empty);
		if (taskJB.killboss>39){
		GUI.DrawTexture(new Rect(w/11*3.8f,start1y,w/12,w/12),closeButton);
                star=1;		
			}
		if (taskJB.killboss>59){
                star=2;			
		GUI.DrawTexture(new Rect(w/11*5,start2y,w/12,w/12),closeButton);
		if(start2y<Screen.height/4.5f||start2y==Screen.height/4.5f){
			if(start2==0){
				sound.GetComponent<audio00>().start.Play();
			start2=1;
			}
		}
		}
		if (taskJB.killboss>79){
                star=3;			
		GUI.DrawTexture(new Rect(w/11*6.1f,start3y,w/12,w/12),closeButton);
		if(start3y<Screen.height/4.5f||start3y==Screen.height/4.5f){
			if(start3==0){
				sound.GetComponent<audio00>().start.Play();
			start3=1;
			}
		}
		}
		if (tickCounter %2==0){
					nextsize=Screen.width/7f;
					nextButtonX=w/11*7.9f;
					nextposy=h/3.2f;
				}
		if (tickCounter %2>0){
					nextsize=Screen.width/6.5f;
					nextButtonX=w/11*7.86f;
					nextposy=h/3.25f;
				}
		if (star<1||(star==1&&start1y<Screen.height/4.4f)||(star==2&&start2y<Screen.height/4.4f)||(star==3&&start3y<Screen.height/4.4f)){
		if(GUI.Button(new Rect(w/11*1.6f,h/3.2f,Screen.width/7f,Screen.width/7f),
				        string.Empty,GUI.skin.GetStyle("replay")))
							{
				sound.GetComponent<audio00>().click.Play();
				taskwindow=false;
                Application.LoadLevel(11);
				PauseState.Flag=0;
							}
		if(GUI.Button(new Rect(w/11*4.75f,h/3.2f,Screen.width/7f,Screen.width/7f),
				        string.Empty,GUI.skin.GetStyle("custom")))
							{
				sound.GetComponent<audio00>().click.Play();
taskwindow=false;
                Application.LoadLevel(14);
				PauseState.Flag=0;
							}
							if (star>0){
				if(GUI.Button(new Rect(nextButtonX,nextposy,nextsize,nextsize),
				        string.Empty,GUI.skin.GetStyle("next")))
							{
				sound.GetComponent<audio00>().click.Play();
				taskwindow=false;
                Application.LoadLevel(0);
				PauseState.Flag=0;
							}
							}
}
		if(star>custom02.s11)PlayerPrefs.SetInt("s11",star);	
		
		}
		void DokillWindow(int windowID){
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),heiban);
		GUI.DrawTexture(new Rect(0,Screen.height/3f,Screen.width,Screen.height/4f),killwin);
		if(GUI.Button(new Rect(Screen.width/9f,Screen.height/1.8f,Screen.width/7f,Screen.width/7f),
				        string.Empty,GUI.skin.GetStyle("replay")))
							{
				sound.GetComponent<audio00>().click.Play();
                killwindow=false;
                Application.LoadLevel(11);
							}
		if(GUI.Button(new Rect(Screen.width/1.25f,Screen.height/1.8f,Screen.width/7f,Screen.width/7f),
				        string.Empty,GUI.skin.GetStyle("custom")))
							{
				sound.GetComponent<audio00>().click.Play();
                killwindow=false;
                Application.LoadLevel(14);
							}		}
		
void DoCaptureWindow(int windowID)
{
	Time.timeScale=0;
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height/1.12f),tsban);
			GUI.Label (new Rect(Screen.width/8f,Screen.height/5.2f,2000,50),"分享是一种美德。",style);
	
			if (imgTexture != null) 
			{
				GUI.DrawTexture (new Rect (Screen.width/4f,Screen.height/4f, Screen.width/2f, Screen.height/2.05f), imgTexture);	
			}

			if (GUI.Button (new Rect (Screen.width/1.2f, Screen.height/10f, Screen.width/8f,Screen.width/8f), close)) 
			{
				capture = false;
				Time.timeScale=1;
				imgTexture= null;
			}
			    if(GUI.Button(new Rect(Screen.width/2-Screen.width/7.6f,Screen.height/1.285f,Screen.width/3.8f,Screen.height/12f),
				        string.Empty,GUI.skin.GetStyle("share")))
				{
				
				
						 com.tortevik.share.ShareFriend.shareFriend("","");
	
				capture = false;
					Time.timeScale=1;
				imgTexture= null;
				quit=true;
				}  
}
        IEnumerator CaptureImage()
		{
			#if UNITY_ANDROID
			Application.CaptureScreenshot("Screenshot.jpg");
			#else
			Application.CaptureScreenshot("Screenshot.png");
			#endif
			
			yield return null;
			StartCoroutine(gettimego());
		}
		
		  IEnumerator gettimego()
		{
			yield return new WaitForSeconds(1);
						#if UNITY_ANDROID
						  StartCoroutine (GetTexture ("file://"+com.tortevik.share.ShareFriend.getCaptureImagePath ()));
						#else
						 
						  StartCoroutine (GetTexture ("file://"+System.IO.Path.ChangeExtension(com.tortevik.share.ShareFriend.getCaptureImagePath (),"png")));
						#endif			
		}
		
		IEnumerator GetTexture(string url)
		{
			WWW www = new WWW(url);
			yield return www;
			if (www.isDone && www.error == null) 
			{
				imgTexture = www.texture;
				capture = true;
			}
		}
}
