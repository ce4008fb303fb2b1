/*
 * Moves a spark along its local y axis from its spawn height down to y = 0 and destroys it there,
 * with its speed fixed at spawn in proportion to that height, while keeping the dianliu sound at
 * audio00.EffectVolume each frame.
 */
using UnityEngine;

public class ElectricSparkDown : MonoBehaviour {

	public Vector3 curDir;
	private float y;
	public AudioSource dianliu;

	private float Speed = 40.0f;
	// Use this for initialization
	void Start () {
		
		dianliu.Play();
		y=0-transform.position.y;
		// From y = 50 this is (0,-0.5,0), so at Speed 40 the spark falls 20 units a second and
		// reaches 0 after 2.5 seconds.
		curDir = new Vector3(0, y/100, 0);
	}
     
	void Update () {
		dianliu.volume = audio00.EffectVolume;

		GetComponent<aniSprite>().PlayAnimation(1,5,0,0,5,10,1);

		float step = Speed * Time.deltaTime;
		transform.Translate(curDir * step);
		
		if(transform.position.y<0){
			Destroy(gameObject);
		}
	}
}
