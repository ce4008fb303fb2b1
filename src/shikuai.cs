/*
 * A block with hit points that shows a damage-stage sprite frame and can be upgraded to a tougher
 * form with two quick taps when the player holds at least 30 gold. Start stores a time stamp,
 * finds the camera and sound objects, and raycasts forward to choose the sprite row (xy). Update
 * picks a frame from lives and state, arms touch handling after a mouse click lands on the block,
 * and checks touch timing to start the upgrade or raise the low-gold prompt. When lives fall below
 * 1 the block slides back and then destroys itself. OnGUI draws a blinking upgrade icon and the
 * prompt window.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class shikuai : MonoBehaviour
{
	/// <summary>
	/// Time of the last began touch over the block, starting at Start time; compared with t2 to
	/// detect two touches within 500 ms.
	/// </summary>
	DateTime t1;
	DateTime t2;
	public enum State
	{
		Normal,
		levelup,
		shikuai
	}

	/// <summary>
	/// Set to 1 by a left click on the block while in Normal state; touch handling below does
	/// nothing until then, and nothing here resets it.
	/// </summary>
	private int i;
	/// <summary>
	/// Distance already retreated after death; the block is destroyed once this reaches 8.
	/// </summary>
	private float moveD = 0;
	
	public GameObject deathEffect;
	public GameObject upgradeEffect;
	public GameObject stoneDeathEffect;
	public GameObject levelUpEffect;
	public GameObject clickfx;
	public Transform fxpos;
	float Speed = 20f;
	/// <summary>
	/// Incremented every 0.2 s; OnGUI uses its parity to alternate upup01 and upup02.
	/// </summary>
	private float xx=0;
	private float next;
	
	/// <summary>
	/// 20 at start and 40 after an upgrade; decides which damage frame is shown.
	/// </summary>
	private float lives;
	
	/// <summary>
	/// True while the not-enough-gold window should be drawn.
	/// </summary>
	private bool czts;
	
	public Texture upup01;
	public Texture upup02;
	public Texture shopPromptBanner;
	
	private GameObject CZ;
	
	/// <summary>
	/// 1 if the forward ray hits TDU, TDD or TDUD, 2 for any other hit, and left at 0 when nothing
	/// is hit, in which case no Normal-state frame is played.
	/// </summary>
	private float xy;
	
	public GUISkin customSkin;
	
	public State state;
	
	GameObject sound;
	GUIStyle style0 =new GUIStyle();
	
	
	
	void Start () {
		t1 = DateTime.Now;
		CZ = GameObject.Find ("Main Camera");
		lives = 20;
		sound = GameObject.Find ("sound");
		
		RaycastHit hit;
		if (Physics.Raycast (transform.position, Vector3.forward, out hit, 55f)) {
			if (hit.collider.name == "TDU" || hit.collider.name == "TDD" || hit.collider.name == "TDUD") {
				xy = 1;
			} else {
				xy = 2;
			}
		}

	}

	void Update () {
				// Throttles the counter to one step per 0.2 s regardless of frame rate.
				if (Time.time > next) {
						next = Time.time + 0.2f;
						xx = xx + 1;
				}

				// Lives below 7, below 14 and up to 20 choose frame pairs 4/5, 2/3 and 0/1, with
				// even and odd values alternating within a pair. Example: lives 13 with xy 1 is
				// under 14 and odd, so PlayAnimation(6, 3, 3, 0, ...) runs.
				if (state == State.Normal || state == State.levelup) {
						if (lives < 7) {
								if (xy == 1) {
										if (lives % 2 == 0) {
												GetComponent<aniSprite> ().PlayAnimation (6, 3, 4, 0, 1, 1, 0);
										}
										if (lives % 2 > 0) {
												GetComponent<aniSprite> ().PlayAnimation (6, 3, 5, 0, 1, 1, 0);
										}
								}
								if (xy == 2) {
										if (lives % 2 == 0) {
												GetComponent<aniSprite> ().PlayAnimation (6, 3, 4, 1, 1, 1, 0);
										}
										if (lives % 2 > 0) {
												GetComponent<aniSprite> ().PlayAnimation (6, 3, 5, 1, 1, 1, 0);
										}
								}

						} else if (lives < 14) {
								if (xy == 1) {
										if (lives % 2 == 0) {
												GetComponent<aniSprite> ().PlayAnimation (6, 3, 2, 0, 1, 1, 0);
										}
										if (lives % 2 > 0) {
												GetComponent<aniSprite> ().PlayAnimation (6, 3, 3, 0, 1, 1, 0);
										}
								}
								if (xy == 2) {
										if (lives % 2 == 0) {
												GetComponent<aniSprite> ().PlayAnimation (6, 3, 2, 1, 1, 1, 0);
										}
										if (lives % 2 > 0) {
												GetComponent<aniSprite> ().PlayAnimation (6, 3, 3, 1, 1, 1, 0);
										}
								}
						} else if (lives <= 20) {
								if (xy == 1) {
										if (lives % 2 == 0) {
												GetComponent<aniSprite> ().PlayAnimation (6, 3, 0, 0, 1, 1, 0);
										}
										if (lives % 2 > 0) {
												GetComponent<aniSprite> ().PlayAnimation (6, 3, 1, 0, 1, 1, 0);
										}
								}
								if (xy == 2) {
										if (lives % 2 == 0) {
												GetComponent<aniSprite> ().PlayAnimation (6, 3, 0, 1, 1, 1, 0);
										}
										if (lives % 2 > 0) {
												GetComponent<aniSprite> ().PlayAnimation (6, 3, 1, 1, 1, 1, 0);
										}
								}
						}
				}

				// The upgraded form uses fourth argument 2 and thresholds 11, 22 and 40, and the
				// even/odd order is reversed: lives 40 gives third argument 1.
				if (state == State.shikuai) {
						if (lives < 11) { 

								if (lives % 2 == 0) {
										GetComponent<aniSprite> ().PlayAnimation (6, 3, 5, 2, 1, 1, 0);
								}
								if (lives % 2 > 0) {
										GetComponent<aniSprite> ().PlayAnimation (6, 3, 4, 2, 1, 1, 0);
								}
						} else if (lives < 22) {
								if (lives % 2 == 0) {
										GetComponent<aniSprite> ().PlayAnimation (6, 3, 3, 2, 1, 1, 0);
								}
								if (lives % 2 > 0) {
										GetComponent<aniSprite> ().PlayAnimation (6, 3, 2, 2, 1, 1, 0);
								}
						} else if (lives <= 40) {
								if (lives % 2 == 0) {
										GetComponent<aniSprite> ().PlayAnimation (6, 3, 1, 2, 1, 1, 0);
								}
								if (lives % 2 > 0) {
										GetComponent<aniSprite> ().PlayAnimation (6, 3, 0, 2, 1, 1, 0);
								}
						} 

				}

				// A click counts when it falls inside a 24 by 24 world-unit square centred on the
				// block.
				if (Input.GetMouseButtonDown (0) && state == State.Normal) {
						Vector3 mPosition = Camera.main.ScreenToWorldPoint (Input.mousePosition);
						if (transform.position.x - 12 < mPosition.x) {
								if (mPosition.x < transform.position.x + 12) {
										if (transform.position.y - 12 < mPosition.y) {
												if (mPosition.y < transform.position.y + 12) {
														Instantiate (clickfx, fxpos.transform.position, Quaternion.identity);
														i = 1;
												}
										}
								}
						}
			
				}

				// Touches use the same square but only act after a click has set i to 1.
				foreach (Touch touch in Input.touches) {
						Vector3 mPosition2 = Camera.main.ScreenToWorldPoint (touch.position);
						if (transform.position.x - 12 < mPosition2.x) {
								if (mPosition2.x < transform.position.x + 12) {
										if (transform.position.y - 12 < mPosition2.y) {
												if (mPosition2.y < transform.position.y + 12) {
														if (i == 1) {
																if (TouchPhase.Began == touch.phase) {
																		t2 = DateTime.Now;
																		// A second touch within 500 ms of the previous one
																		// counts as a quick double tap.
																		if (t2 - t1 < new TimeSpan (0, 0, 0, 0, 500)) {
																				// State switches to levelup at once so further taps
																				// can't start de again; the 30 gold is deducted
																				// later inside de.
																				if (GameProgress.goldcoin > 29) {
																						if (state == State.Normal) {
																								StartCoroutine (de ());
									
																								Instantiate (levelUpEffect, fxpos.transform.position, fxpos.transform.rotation);
																								state = State.levelup;
																						}
								
																				}
																				// Not enough gold: raise the shop prompt instead.
																				if (GameProgress.goldcoin < 30) {
																						if (state == State.Normal) {
																								czts = true; 
				
																						}
																				}
						
																		}
																		// Every began touch on the block restarts the timer,
																		// even one that came too late to count.
																		t1 = t2;
																}
														}
												}
										}
								}
						}
						
				}





	
	
				// At 20 units per second the 8-unit retreat takes about 0.4 s before the block is
				// removed; levelup counts as wood for the effect and sound.
				if (lives < 1) {
						float moveDistance = Speed * Time.deltaTime;
						moveD += moveDistance;
						if (moveD >= 8) {

								Destroy (gameObject);
								if (state == State.Normal || state == State.levelup) {
				
										Instantiate (deathEffect, transform.position, transform.rotation);
										sound.GetComponent<audio00> ().WoodBlockRetreatSound.Play ();
								}
								if (state == State.shikuai) {
				
										Instantiate (stoneDeathEffect, transform.position, transform.rotation);
										sound.GetComponent<audio00> ().StoneBlockRetreatSound.Play ();
								}
			
				
						} else {	
								transform.Translate (Vector3.back * moveDistance);
						}
				}
				

		
		}

	void OnGUI ()
	{
		GUI.skin = customSkin;
		style0.fontSize = Screen.height/32;
		style0.normal.textColor=new Color(0.9f, 1f, 1f, 1f);
		style0.fontStyle=FontStyle.Italic;

		// The prompt stays hidden while either Help009 flag is non-zero.
		if (czts && Help009.quit == 0 && Help009.window == 0) {
			GUI.Window (0, new Rect (0, Screen.height / 4f, Screen.width, Screen.height / 2.5f), docztswindow, "");
		}
		if (GameProgress.goldcoin > 29&& state == State.Normal) {
						Vector3 mPosition = Camera.main.WorldToScreenPoint (gameObject.transform.position);
						// Screen y is flipped because GUI coordinates start at the top left.
						Vector3 mlocation = new Vector3 (mPosition.x, Screen.height - mPosition.y, 0);
						if (xx % 2 == 0) {
				
								GUI.DrawTexture (new Rect (mlocation.x - Screen.width / 36f, mlocation.y - Screen.width / 18f, Screen.width / 18f, Screen.width / 18f), upup01);
						}
						if (xx % 2 > 0) {
				
								GUI.DrawTexture (new Rect (mlocation.x - Screen.width / 36f, mlocation.y - Screen.width / 18f, Screen.width / 18f, Screen.width / 18f), upup02);
						}
				}
	}

	/// <summary>
	/// Freezes time on every draw; both buttons restore time scale 1 and clear czts, and the
	/// confirm button also opens the GameHud shop window.
	/// </summary>
	void docztswindow (int windowID)
	{
		
		
		Time.timeScale = 0;

		GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 3.2f, Screen.height / 40f, Screen.width / 1.6f, Screen.height / 3f), shopPromptBanner);
		GUI.Label (new Rect (Screen.width / 2.5f, Screen.height / 6.2f, 2000, 50),"金币不够！",style0);
		GUI.Label (new Rect (Screen.width / 2.5f, Screen.height / 4.8f, 2000, 50),"去商城看看？",style0);
		
		if (GUI.Button (new Rect (Screen.width / 1.95f, Screen.height / 3.8f,Screen.width/4,Screen.height/14f),"", GUI.skin.GetStyle("true"))) {
			Time.timeScale = 1;
			Help009.window = 0;
			czts = false;
			CZ.GetComponent<GameHud>().chizhiwindow = true;
			
		}
		if (GUI.Button (new Rect (Screen.width / 4.2f, Screen.height / 3.8f ,Screen.width/4,Screen.height/14f),"", GUI.skin.GetStyle("false"))) {
			Time.timeScale = 1;
			Help009.window = 0;
			czts = false;
			
		}
		
	}		


	/// <summary>
	/// Each listed projectile tag costs 1 life and BOSS01 costs 5; lives may go below zero, which
	/// Update treats like 0.
	/// </summary>
	void OnTriggerEnter (Collider otherObject)
	{
		if (otherObject.tag == "shu" || otherObject.tag == "mushu" || otherObject.tag == "xiaoshu" || otherObject.tag == "zshu"|| otherObject.tag == "shu01"|| otherObject.tag == "mushu01"|| otherObject.tag == "xiaoshu01"|| otherObject.tag == "lgfire") {
			lives += -1;
		}
		if (otherObject.tag == "BOSS01") {
			lives += -5;
		}

	}

	/// <summary>
	/// After 0.2 s, sets lives to 40, spends 30 gold and switches to the stone form with effect and
	/// sounds.
	/// </summary>
	IEnumerator de ()
	{
		
		yield return new WaitForSeconds(0.2f);
	
		lives = 40;
		GameProgress.goldcoin +=-30;
		state = State.shikuai;
				Instantiate (upgradeEffect, fxpos.transform.position, fxpos.transform.rotation);
		sound.GetComponent<audio00> ().shengji.Play();
		sound.GetComponent<audio00> ().zuanshi.Play ();
		

	}
	/// <summary>
	/// Whatever lies within 35 units ahead is moved to this block's x and y at z 1.
	/// </summary>
	void OnDestroy ()
	{
		RaycastHit hit;
		if (Physics.Raycast (transform.position, Vector3.forward, out hit, 35f)) {
			hit.transform.position = new Vector3 (transform.position.x, transform.position.y, 1);
		}
		
		
	}
}
