/*
 * Controls a piece that reads the collider it sits over, then takes one touch swipe and slides in
 * a direction that collider allows. Start casts a ray of up to 15 units along +z and turns the hit
 * collider's name into the URDL code. While the shared Help006.cwhelp is 0, Start also spawns one
 * trail hint and sets cwhelp to 1. Update moves the piece along curDir and accepts the first valid
 * swipe. A trigger tagged dangban or shikuai destroys the piece.
 */
using UnityEngine;

public class Crawler : MonoBehaviour {
	
	private Vector3 bpos;
	private Vector3 epos;
	
	
	/// <summary>
	/// Set to a unit axis by a swipe. Translate moves the piece in its own local axes at Speed
	/// units per second, which is 90 here.
	/// </summary>
	public Vector3 curDir;
	private float Speed=90;

	
	/// <summary>
	/// Stays 0 until a swipe is accepted. Update then sets it to 1, so all later touches are
	/// ignored.
	/// </summary>
	public float move;

	
	/// <summary>
	/// Holds a code from 1 to 15 that enables a fixed subset of the four swipe directions. For
	/// example, 10 allows left and right only, and 15 allows all four.
	/// </summary>
	public float URDL;
	
	public GameObject explosionPrefab;
	
	public  GameObject trailLeft;
	public  GameObject trailRight;
	public  GameObject trailDown;
	public  GameObject trailUp;
	
	
	public AudioSource placeSound;
	public AudioSource gunSound;

	GameObject sound;
	
	
	
	void Start () {
		
		placeSound.Play();

		sound=GameObject.Find("sound");
		
		
		RaycastHit hit;
		// URDL is set and stand is played only when the ray hits. A collider name outside the
		// fifteen listed leaves URDL unchanged.
		if(Physics.Raycast(transform.position,Vector3.forward,out hit,15))
		{
		GetComponent<Animation>().Play("stand");
		if(hit.collider.name=="TDU"){URDL=1;}
		if(hit.collider.name=="TDR"){URDL=2;}
		if(hit.collider.name=="TDD"){URDL=3;}
		if(hit.collider.name=="TDL"){URDL=4;}
		
		if(hit.collider.name=="TDUR"){URDL=5;}
		if(hit.collider.name=="TDRD"){URDL=6;}
		if(hit.collider.name=="TDDL"){URDL=7;}
		if(hit.collider.name=="TDUL"){URDL=8;}
		if(hit.collider.name=="TDUD"){URDL=9;}
		if(hit.collider.name=="TDRL"){URDL=10;}
		
		if(hit.collider.name=="TDURL"){URDL=11;}
		if(hit.collider.name=="TDURD"){URDL=12;}
		if(hit.collider.name=="TDRDL"){URDL=13;}
		if(hit.collider.name=="TDUDL"){URDL=14;}
		
		if(hit.collider.name=="TDURDL"){URDL=15;}

		}



		// A hint appears only while cwhelp is 0 and custom02.s6 or s7 is 0. Setting cwhelp to 1
		// stops later pieces from spawning another hint.
		if(Help006.cwhelp==0)
		{
			if(custom02.s6==0||custom02.s7==0)
			{
				if(URDL==1)
				{
					Instantiate(trailUp,transform.position,Quaternion.identity);
					Help006.cwhelp=1;
				}
				
				if(URDL==3)
				{
					Instantiate(trailDown,transform.position,Quaternion.identity);
					Help006.cwhelp=1;					
				}

				// For codes 9 and 15 the hint points toward zero on y: below zero shows up, above
				// zero shows down, and exactly zero shows nothing. Codes 10, 11 and 13 apply the
				// same rule on x.
				if(URDL==9||URDL==15)
				{
					if(gameObject.transform.position.y<0)
					{
					Instantiate(trailUp,transform.position,Quaternion.identity);
						Help006.cwhelp=1;
					}
					if(gameObject.transform.position.y>0)
					{
					Instantiate(trailDown,transform.position,Quaternion.identity);
						Help006.cwhelp=1;
					}
				}
				
				if(URDL==4||URDL==7||URDL==8||URDL==14)
				{
					Instantiate(trailLeft,transform.position,Quaternion.identity);
					Help006.cwhelp=1;
				}
				if(URDL==2||URDL==5||URDL==6||URDL==12)
				{
					Instantiate(trailRight,transform.position,Quaternion.identity);
					Help006.cwhelp=1;
				}
				
				if(URDL==10||URDL==11||URDL==13)
				{
					if(gameObject.transform.position.x<0)
					{
					Instantiate(trailRight,transform.position,Quaternion.identity);
						Help006.cwhelp=1;				
					}
					if(gameObject.transform.position.x>0)
					{
					Instantiate(trailLeft,transform.position,Quaternion.identity);
						Help006.cwhelp=1;				
					}
				}	
			
			}
		}
			
	}
	
	void Update () {
		

		
		placeSound.volume=(float)audio00.EffectVolume;
		gunSound.volume=(float)audio00.EffectVolume;

		float dis=Speed*Time.deltaTime;
	
		transform.Translate(curDir*dis);
		foreach(Touch touches in Input.touches){	
			
			if(touches.phase==TouchPhase.Began)
			{
				bpos=Camera.main.ScreenToWorldPoint(touches.position);
				bpos.z=0;				
			}

			
			if(touches.phase==TouchPhase.Ended)
			{
				epos=Camera.main.ScreenToWorldPoint(touches.position);
				epos.z=0;
				
				Vector3 toRelease=epos-transform.position;
				Vector3 curRight=transform.right;
				Vector3 curUp=transform.up;
				float RightAngle=Vector3.Angle(toRelease,curRight);
				float UpAngle=Vector3.Angle(toRelease,curUp);
				
				float EtoBX=epos.x-bpos.x;
				float EtoBY=epos.y-bpos.y;
					

				
		// A swipe counts only if it began inside the open 28-unit square centred on the piece, the
		// piece has not moved yet, and the swipe spans more than 15 units on either axis.
		if(transform.position.x-14<bpos.x && bpos.x<transform.position.x+14	)
				{
					if(transform.position.y-14<bpos.y && bpos.y<transform.position.y+14 )
					{
						if(move==0)
						{	
				if(EtoBX>15||EtoBX<-15||EtoBY>15||EtoBY<-15)
				{			

							// The direction comes from the angle between the line from the piece
							// to the release point and the piece's right or up axis. For example,
							// a release 30 units left and 2 up makes about 176 degrees with right.
							// That is above 160, so the piece goes left.
							if(URDL==4||URDL==7||URDL==8||URDL==10||URDL==11||URDL==14||URDL==13||URDL==15)
							{
									if(RightAngle>160)
									{

										move=1;
									
										gunSound.Play();
									
									curDir=Vector3.left;
									GetComponent<Animation>().Play("left");
										Help006.cwhelp=2;
									RaycastHit hit;
									if(Physics.Raycast(transform.position,Vector3.forward,out hit,15))
									{
										// Moves the object under the piece to z 1. Each of the
										// four directions repeats this step.
										hit.transform.position=new Vector3(hit.transform.position.x,hit.transform.position.y,1);
									}
									}
							}
							
							if(URDL==2||URDL==5||URDL==6||URDL==10||URDL==11||URDL==13||URDL==12||URDL==15)
							{
									if(RightAngle<20)
									{
										move=1;

										gunSound.Play();
									
									curDir=Vector3.right;
									GetComponent<Animation>().Play("right");	
										Help006.cwhelp=2;
									RaycastHit hit;
									if(Physics.Raycast(transform.position,Vector3.forward,out hit,15))
									{
										hit.transform.position=new Vector3(hit.transform.position.x,hit.transform.position.y,1);
									}	
									}
							}
							
							if(URDL==3||URDL==7||URDL==6||URDL==9||URDL==13||URDL==12||URDL==14||URDL==15)
							{
									if(UpAngle>160)
									{
										move=1;

										gunSound.Play();
									
									curDir=Vector3.down;
									GetComponent<Animation>().Play("down");	
										Help006.cwhelp=2;
									RaycastHit hit;
									if(Physics.Raycast(transform.position,Vector3.forward,out hit,15))
									{
										hit.transform.position=new Vector3(hit.transform.position.x,hit.transform.position.y,1);
									}	
									}
							}
							
							if(URDL==1||URDL==8||URDL==5||URDL==9||URDL==12||URDL==11||URDL==14||URDL==15)
							{
									if(UpAngle<20)
									{
									move=1;

									gunSound.Play();
									
									curDir=Vector3.up;
									GetComponent<Animation>().Play("up");	
										Help006.cwhelp=2;
									RaycastHit hit;
									if(Physics.Raycast(transform.position,Vector3.forward,out hit,15))
									{
										hit.transform.position=new Vector3(hit.transform.position.x,hit.transform.position.y,1);
									}	
									}
							}
							
							
				}
						}
					}
				}
			}
		}	
	}
	
	/// <summary>
	/// Both tags end the piece the same way: an explosion, audio00's cwsiwang clip, gun sound
	/// stopped, then destroy.
	/// </summary>
	void OnTriggerEnter(Collider otherObject)
	{
	if(otherObject.tag=="dangban")
		{
	Instantiate(explosionPrefab,transform.position,transform.rotation);
			sound.GetComponent<audio00>().cwsiwang.Play();
			gunSound.Stop();

			Destroy(gameObject);
		}
	if(otherObject.tag=="shikuai")
		{
	Instantiate(explosionPrefab,transform.position,transform.rotation);
			sound.GetComponent<audio00>().cwsiwang.Play();
			gunSound.Stop();

			Destroy(gameObject);
		}

	}
	
	
	
	
	
	
}
