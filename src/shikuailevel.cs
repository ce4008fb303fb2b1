/*
 * A stone block that arrives already upgraded: Start pulls it to z -4, plays the upgrade sounds
 * and effect, moves whatever lies 25 units ahead to z 10, and shows a rising banner for 0.8 s.
 * Update picks a damage frame from lives and, once lives fall below 1, slides the block back
 * before destroying it. Trigger hits lower lives, 1 for each projectile tag and 5 for BOSS01.
 */
using UnityEngine;
using System.Collections;

public class shikuailevel : MonoBehaviour
{
		
		/// <summary>
		/// Public, so the inspector value overrides 35; frames assume a value of at most 35.
		/// </summary>
		public float lives = 35;
	
	
		private float moveD = 0;
		float Speed = 15f;

		public Transform spawnPoint;
		public GameObject upgradeEffect;
		public GameObject levelUpEffect;
		public GameObject deathEffect;

		GameObject sound;
		bool ui;
		public Texture upgradeBanner;
	/// <summary>
	/// Grows 0.5 pixels per frame while the banner is visible, so how fast it rises depends on
	/// frame rate.
	/// </summary>
	float bannerRise;
	void Start()
	{
		ui = true;
		StartCoroutine (deui ());
		transform.position = new Vector3 (transform.position.x, transform.position.y, -4);
		sound = GameObject.Find ("sound");
		sound.GetComponent<audio00> ().shengji.Play();
		sound.GetComponent<audio00> ().jinbi.Play();
		Instantiate (upgradeEffect, spawnPoint.transform.position, spawnPoint.transform.rotation);
		RaycastHit hit;
		if (Physics.Raycast (transform.position, Vector3.forward, out hit, 25f)) {
			hit.transform.position = new Vector3 (transform.position.x, transform.position.y, 10);
		}
	}

		void Update () {
		if (ui) {
			bannerRise = bannerRise + 0.5f;		
				
		}

		

	
					// Thresholds 11, 22 and 35 choose frame pairs 4/5, 2/3 and 0/1; example: the
					// starting 35 is odd and over 21, giving third argument 0.
					if (lives < 11) {
			
							if (lives % 2 == 0) {
									GetComponent<aniSprite> ().PlayAnimation (6, 1, 5, 0, 1, 1, 0);
							}
							if (lives % 2 > 0) {
									GetComponent<aniSprite> ().PlayAnimation (6, 1, 4, 0, 1, 1, 0);
							}
					} else if (lives < 22) {
							if (lives % 2 == 0) {
									GetComponent<aniSprite> ().PlayAnimation (6, 1, 3, 0, 1, 1, 0);
							}
							if (lives % 2 > 0) {
									GetComponent<aniSprite> ().PlayAnimation (6, 1, 2, 0, 1, 1, 0);
							}
					} else if (lives <= 35) {
							if (lives % 2 == 0) {
									GetComponent<aniSprite> ().PlayAnimation (6, 1, 1, 0, 1, 1, 0);
							}
							if (lives % 2 > 0) {
									GetComponent<aniSprite> ().PlayAnimation (6, 1, 0, 0, 1, 1, 0);
							}
					} 

			
	
				
		
				// At 15 units per second the 8-unit retreat takes about 0.53 s before the effect,
				// destruction and sound.
				if (lives < 1) {
					float moveDistance = Speed * Time.deltaTime;
						moveD += moveDistance;
						if (moveD >= 8) {
					
						Instantiate (deathEffect, transform.position, transform.rotation);
								Destroy (gameObject);
								sound.GetComponent<audio00> ().StoneBlockRetreatSound.Play ();
							} else {
								transform.Translate (Vector3.back * moveDistance);
						}
				}
				}
	void OnGUI()
	{
		if (ui) {
						Vector3 mPosition = Camera.main.WorldToScreenPoint (gameObject.transform.position);
						Vector3 mlocation = new Vector3 (mPosition.x, Screen.height - mPosition.y, 0);

						// Banner is a tenth of the screen wide and sits above the block, shifted
						// upward by bannerRise.
						GUI.DrawTexture (new Rect (mlocation.x - Screen.width / 20f, mlocation.y - Screen.width / 20f - bannerRise, Screen.width / 10f, Screen.width / 20f), upgradeBanner);
						
				}

		
	}
	IEnumerator deui ()
	{
		
		yield return new WaitForSeconds(0.8f);
		ui = false;
	}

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
	/// Whatever lies within 35 units ahead is moved to this block's x and y at z 1.
	/// </summary>
	void OnDestroy ()
	{
		RaycastHit hit;
		if (Physics.Raycast (transform.position, Vector3.forward, out hit, 35f)) {
			hit.transform.position = new Vector3 (transform.position.x, transform.position.y, 1);
		}
		
		
	}
	IEnumerator de ()
	{
		
		yield return new WaitForSeconds(0.2f);
				Instantiate (deathEffect, transform.position, transform.rotation);
				Destroy (gameObject);
				sound.GetComponent<audio00> ().StoneBlockRetreatSound.Play ();
		
		
	}
}
