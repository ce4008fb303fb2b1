using UnityEngine;

public class qpscard : MonoBehaviour {

	public Vector3 curDir;
	private float x;
	private float y;
	public AudioSource card;

	private float Speed = 80.0f;
	// Use this for initialization
	void Start () {
		
		card.Play();
		
		// The direction points toward (-22, 90) with x negated. A card starting at x = -22
		// therefore moves straight up.
		x=-22-transform.position.x;
		y=90-transform.position.y;
		curDir = new Vector3(-x/100, y/100, 0);
		
	}
     
	void Update () {
		card.volume = audio00.EffectVolume;
		float step = Speed * Time.deltaTime;                
		transform.Translate(curDir * step);
		
		// Removal depends only on y passing 90, so the direction must keep a positive y part.
		if(transform.position.y>90){
			Destroy(gameObject);
		}
	}
	
	void OnDestroy(){
		// Levels 11, 14 and 15 fly this card in; each level's Start clears its own count. The
		// counts also rise when the scene unloads, because OnDestroy runs then too.
		UIxinshou011.cardCount++;
		UIxinshou014.EffectCount++;
		UIxinshou015.EffectCount++;
	}
}
