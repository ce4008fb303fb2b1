/*
 * Mirror of the downward spark: from a start below y = 0 it rises along its local y axis at a
 * speed set by its starting depth, and it is destroyed once y passes 0.
 */
using UnityEngine;

public class ElectricSparkUp : MonoBehaviour {

	public Vector3 curDir;
	private float y;
	public AudioSource dianliu;

	private float Speed = 40.0f;
	// Use this for initialization
	void Start () {
		dianliu.Play();
		y=0-transform.position.y;
		// From y = -30 this is (0,0.3,0), giving 12 units a second at Speed 40.
		curDir = new Vector3(0, y/100, 0);
	}
     
	void Update () {
		dianliu.volume = audio00.EffectVolume;
		GetComponent<aniSprite>().PlayAnimation(1,5,0,0,5,10,1);
		float step = Speed * Time.deltaTime;
		transform.Translate(curDir * step);
		
		if(transform.position.y>0){
			Destroy(gameObject);
		}
	}
}
