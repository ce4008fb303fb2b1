using UnityEngine;

public class CardProjectile : MonoBehaviour {
	public Vector3 curDir;
	float Speed = 80;
	public AudioSource card;
	float x;
	float y;
	// Use this for initialization

	void Start () {
		card.Play();
		// Aims at the point (-22, 90) without normalising. For example, from (0, 40) the direction
		// is (0.22, 0.5), so farther cards fly faster.
		x = -22 - transform.position.x;
		y = 90 - transform.position.y;
		curDir = new Vector3((-x)/100, y/100, 0);

	}
	
	// Update is called once per frame
	void Update () {
		card.volume = (float)audio00.EffectVolume;
		//让我们先把子弹的位移距离以及方向获得，
		float distance = Speed * Time.deltaTime;//时间*速度
		//子弹的位移量=前方方向矢量*子弹飞行的位移距离
		transform.Translate(curDir * distance);
		//为了节约消息我们需要清除掉过界的子弹
		if(transform.position.y > 90){
			Destroy(gameObject);
		}
	}

	void OnDestroy(){
		// Levels 9, 10, 12 and 13 fly this card in; each level's Start clears its own count. Also
		// runs when the scene unloads, so the counters rise then too.
		UIxinshou09.PendingCardCount++;
		UIxinshou010.cardsRemaining++;
		UIxinshou012.PlacedCardCount++;
		UIxinshou013.SpiderCount++;
	}
}
