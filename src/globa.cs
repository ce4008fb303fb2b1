/*
 * Flying coin: at start it plays one of three impact sounds picked at random, then moves toward
 * the point (-70, 102). When it is destroyed, it adds to the coin and task counters.
 */
using UnityEngine;

public class globa : MonoBehaviour {
	public float minP;
	public float currentP = 1;
	public float maxP = 1;
	private float Speed = 70;
	public Vector3 curDir;
	private float x;
	private float y;
	public AudioSource ImpactSound1;
	public AudioSource ImpactSound2;
	public AudioSource ImpactSound3;

	void Start () {
		// Sounds take the shared volume from audio00.EffectVolume before any of them plays.
		ImpactSound1.volume = (float)audio00.EffectVolume;
		ImpactSound2.volume = (float)audio00.EffectVolume;
		ImpactSound3.volume = (float)audio00.EffectVolume;
		// With the default range of 0 to 1, rolls below 0.33 play sound 1, below 0.8 sound 2, and
		// otherwise sound 3.
		currentP = Random.Range(minP,maxP);
		if(currentP < 0.33f){
			ImpactSound1.Play();
		}
		else if(currentP < 0.8f){
			ImpactSound2.Play();
		}
		else if(currentP <= 1.0f){
			ImpactSound3.Play();
		}
		x = -70  - transform.position.x;
		y = 102 - transform.position.y;
		// From the origin this gives (-0.7, 1.02, 0), which Update scales by 70 units per second.
		curDir = new Vector3(x/100,y/100,0);
	}

	void Update () {
		float amtToMove = Speed * Time.deltaTime;
		
		transform.Translate(curDir * amtToMove);
		// Removed only once it is past both thresholds, left of x = -68 and above y = 102.
		if(transform.position.x < -68){
			if(transform.position.y > 102){
				Destroy(gameObject);
			}
		}
	}
	void OnDestroy(){
		GameProgress.goldcoin += 1;
		taskJB.Stage += 1;
		// Setting the static flag makes every EffectState play its collect animation for about 0.4
		// s.
		EffectState.CoinState = 1;
	}
}
