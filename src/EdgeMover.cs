/*
 * Sends an object toward the point (-70, 92) and plays one of three sounds chosen by a random roll
 * at start. When destroyed, it adds one to GameProgress.Gems and sets EffectState.CoinState to 1.
 */
using UnityEngine;

public class EdgeMover : MonoBehaviour {
	public float minP;
	public Vector3 curDir;
	
	private float Speed = 70;
	public float currentP = 1;
	public float maxP =1;
	private float x;
	private float y;
	
	public AudioSource FirstSound;
	public AudioSource SecondSound;
	public AudioSource ThirdSound;
	
	void Start () {
	
		Speed = 0f ;
		
		currentP = Random.Range(minP, maxP);
		if(currentP < 0.33){
			FirstSound.Play();
		}else if(currentP < 0.6){
			SecondSound.Play();
		}else if(currentP <= 1){
			ThirdSound.Play();
		}
		
		x = -70 - transform.position.x;
		y = 92 - transform.position.y;
		
		
		curDir =new Vector3(x / 100, y / 100, 0);
		
	}
	
	void Update () {
		
		// Speed climbs by 10 each frame from 0 and reaches its cap of 70 on the seventh frame.
		if(Speed < 70f){
			Speed +=10f;
		}
		
		float speed = Speed * Time.deltaTime;
		transform.Translate(curDir * speed);
		
		if(transform.position.x < -68){
			if(transform.position.y >92){
				Destroy(gameObject);
			}
		}
		
	}
	void OnDestroy(){
		GameProgress.Gems ++;
		EffectState.CoinState = 1;
	}
}
