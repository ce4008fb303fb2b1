using UnityEngine;
using System;
using System.Collections;

/// <summary>
/// Tutorial wood block placed by the task-level HUDs (UIxinshou01..015). It carries the tag
/// "shikuai", so rats turn back on it, and it wears down as shikuai's wooden block does. Like
/// TutorialBearTrap it is paid from taskJB.JB instead of GameProgress.goldcoin: with 30 coins a
/// double tap (or the middle mouse button) swaps it for a shikuailevel stone block. It also drives
/// the Help002.skhelp block steps of level 2.
/// </summary>
public class shikuai01 : MonoBehaviour {
	
	enum State
	{
		Normal,
		levelup
	}
	
	DateTime t1;
	DateTime t2;
	int i;
	State state;
	
	public GameObject deathEffect;
	public GameObject levelUpEffect;
	public GameObject clickfx;
	public Transform fxpos;
	public shikuailevel levelPrefab;
	public Texture upup01;
	public Texture upup02;
	public Transform clickAnchor;
	public GameObject click1;
	
	float Speed = 20f;
	float moveD = 0;
	float xx=0;
	float next;
	float lives;
	float xy;
	GameObject sound;
	
	void Start () {
		t1 = DateTime.Now;
		lives = 20;
		sound = GameObject.Find ("sound");
		
		RaycastHit hit;
		// Sprite row as in shikuai: 1 over a TDU, TDD or TDUD tile, 2 over any other.
		if (Physics.Raycast (transform.position, Vector3.forward, out hit, 55f)) {
			if (hit.collider.name == "TDU" || hit.collider.name == "TDD" || hit.collider.name == "TDUD") {
				xy = 1;
			} else {
				xy = 2;
			}
		}
	}
	
	void Update () {
		
		// Block step 1 (set when level 2's intro is closed) with enough coins: shows the click hint
		// once, moves to step 2 and holds play until the block is upgraded.
		if(Help002.skhelp==1 && taskJB.JB>29){
			Instantiate (click1,clickAnchor.position,clickAnchor.rotation);
			Help002.skhelp=2;
			PauseState.Flag=1;
		}
		
		if (Time.time > next) {
			next = Time.time + 0.2f;
			xx = xx + 1;
		}
		
		// Wooden frames as in shikuai: three health bands of 20, two frames each. With no tile
		// under the block xy stays 0 and no frame is played.
		if (state == State.Normal && xy > 0) {
			if (lives < 7) {
				if (lives % 2 == 0) {
					GetComponent<aniSprite> ().PlayAnimation (6, 3, 4, (int)xy - 1, 1, 1, 0);
				}
				if (lives % 2 > 0) {
					GetComponent<aniSprite> ().PlayAnimation (6, 3, 5, (int)xy - 1, 1, 1, 0);
				}
			} else if (lives < 14) {
				if (lives % 2 == 0) {
					GetComponent<aniSprite> ().PlayAnimation (6, 3, 2, (int)xy - 1, 1, 1, 0);
				}
				if (lives % 2 > 0) {
					GetComponent<aniSprite> ().PlayAnimation (6, 3, 3, (int)xy - 1, 1, 1, 0);
				}
			} else if (lives <= 20) {
				if (lives % 2 == 0) {
					GetComponent<aniSprite> ().PlayAnimation (6, 3, 0, (int)xy - 1, 1, 1, 0);
				}
				if (lives % 2 > 0) {
					GetComponent<aniSprite> ().PlayAnimation (6, 3, 1, (int)xy - 1, 1, 1, 0);
				}
			}
		}
		
		if (Input.GetMouseButtonDown (0) && taskJB.JB > 29 && state != State.levelup) {
			Vector3 pos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			if (transform.position.x - 12 < pos.x) {
				if (pos.x < transform.position.x + 12) {
					if (transform.position.y - 12 < pos.y) {
						if (pos.y < transform.position.y + 12) {
							Instantiate (clickfx, fxpos.position, Quaternion.identity);
							i = 1;
						}
					}
				}
			}
		}
		
		// Middle mouse button upgrades in one press, as on TutorialBearTrap; blocked while
		// Help003.help is 1.
		if (Input.GetMouseButtonDown (2) && taskJB.JB > 29 && state != State.levelup && Help003.help != 1) {
			Vector3 pos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			if (transform.position.x - 12 < pos.x) {
				if (pos.x < transform.position.x + 12) {
					if (transform.position.y - 12 < pos.y) {
						if (pos.y < transform.position.y + 12) {
							Instantiate (clickfx, fxpos.position, Quaternion.identity);
							levelUp ();
						}
					}
				}
			}
		}
		
		// Double tap: a touch that begins less than 500 ms after the previous one on the block.
		foreach (Touch touch in Input.touches) {
			Vector3 pos = Camera.main.ScreenToWorldPoint (touch.position);
			if (transform.position.x - 12 < pos.x) {
				if (pos.x < transform.position.x + 12) {
					if (transform.position.y - 12 < pos.y) {
						if (pos.y < transform.position.y + 12) {
							if (Help003.help != 1 && i == 1 && touch.phase == TouchPhase.Began) {
								t2 = DateTime.Now;
								if (t2 - t1 < new TimeSpan (0, 0, 0, 0, 500)) {
									if (taskJB.JB > 29 && state != State.levelup) {
										levelUp ();
									}
								}
								t1 = t2;
							}
						}
					}
				}
			}
		}
		
		// At zero health the block slides back at 20 units/s and is destroyed after 8 units.
		if (lives < 1) {
			float moveDistance = Speed * Time.deltaTime;
			moveD += moveDistance;
			if (moveD >= 8) {
				Destroy (gameObject);
				Instantiate (deathEffect, transform.position, transform.rotation);
				sound.GetComponent<audio00> ().WoodBlockRetreatSound.Play ();
			} else {
				transform.Translate (Vector3.back * moveDistance);
			}
		}
	}
	
	void OnGUI () {
		// The blinking upgrade icon is hidden at block step 2, when the click hint is shown instead.
		if (taskJB.JB > 29 && state != State.levelup && Help002.skhelp != 2) {
			Vector3 lp = Camera.main.WorldToScreenPoint (gameObject.transform.position);
			Vector3 lp1 = new Vector3 (lp.x, Screen.height - lp.y, 0);
			if (xx % 2 == 0) {
				GUI.DrawTexture (new Rect (lp1.x - Screen.width / 36f, lp1.y - Screen.width / 18f, Screen.width / 18f, Screen.width / 18f), upup01);
			}
			if (xx % 2 > 0) {
				GUI.DrawTexture (new Rect (lp1.x - Screen.width / 36f, lp1.y - Screen.width / 18f, Screen.width / 18f, Screen.width / 18f), upup02);
			}
		}
	}
	
	/// <summary>
	/// The 30 coins are taken at once and the state moves to levelup, so no second upgrade can
	/// start during de2's wait.
	/// </summary>
	void levelUp () {
		Instantiate (levelUpEffect, fxpos.position, fxpos.rotation);
		state = State.levelup;
		taskJB.JB += -30;
		StartCoroutine (de2 ());
		// Upgrading at block step 2 finishes the block steps and lets play go on.
		if (Help002.skhelp == 2) {
			Help002.skhelp = 3;
			PauseState.Flag = 0;
		}
	}
	
	void OnTriggerEnter (Collider otherObject) {
		if (otherObject.tag == "shu" || otherObject.tag == "mushu" || otherObject.tag == "xiaoshu" || otherObject.tag == "zshu"|| otherObject.tag == "shu01"|| otherObject.tag == "mushu01"|| otherObject.tag == "xiaoshu01"|| otherObject.tag == "lgfire") {
			lives += -1;
		}
		if (otherObject.tag == "BOSS01") {
			lives += -5;
		}
	}
	
	/// <summary>
	/// The stone block takes this block's place; shikuailevel plays the upgrade sounds and effect
	/// itself and takes the tile again.
	/// </summary>
	IEnumerator de2 () {
		yield return new WaitForSeconds(0.2f);
		shikuailevel sl = Instantiate (levelPrefab) as shikuailevel;
		sl.transform.position = transform.position;
		sl.transform.rotation = transform.rotation;
		Destroy (gameObject);
	}
	
	/// <summary>
	/// On removal, whatever lies within 35 units ahead (the tile) is put back at z = 1.
	/// </summary>
	void OnDestroy () {
		RaycastHit hit;
		if (Physics.Raycast (transform.position, Vector3.forward, out hit, 35f)) {
			hit.transform.position = new Vector3 (transform.position.x, transform.position.y, 1);
		}
	}
}
