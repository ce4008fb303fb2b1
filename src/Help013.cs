using UnityEngine;

/// <summary>
/// Task level 13 (UIxinshou013): its spider waves and its card, on Help015's timer schedule, and the
/// card tutorial step, which uses level 10's counter Help010.help: 1 the card button is expected,
/// 2 the card's placing is expected, 3 done. The HUD takes 1 -> 2 and clears the hold when the card
/// is placed; 0 -> 1 is made here, once the first card is held, and 2 -> 3 once it is placed. The
/// HUD keeps its item bar shut at 1 and 2.
/// </summary>
public class Help013: MonoBehaviour {
	
	/// <summary>
	/// Wave step from 0 to 4, and card step from 0 to 1; each spawns once and then moves on.
	/// </summary>
	public static int help=0;
	public static int cardhelp=0;
	
	public CardProjectile CardPrefab;
	public Transform CardAnchor;
	public GameObject SparkEffect;
	public Transform RightSpawn01;
	public Transform LeftSpawn02;
	public SpiderEnemy SpiderPrefab;
	
	void Start () {
		// Statics outlive scenes; each start of the level begins the tutorial again.
		help = 0;
		cardhelp = 0;
		Help010.help=0;
	}
	
	void Update () {
		// Play is held until the card is placed, as in levels 10 and 12.
		if(Help010.help==0 && UIxinshou013.SpiderCount > 0){
			Help010.help=1;
			PauseState.Flag=1;
		}
		if(Help010.help==2 && UIxinshou013.SpiderCount == 0){
			Help010.help=3;
		}
		
		if(UIxinshou013.second2 < 10 && cardhelp==0){
			Instantiate (SparkEffect,CardAnchor.position,CardAnchor.rotation);
			Instantiate (CardPrefab,CardAnchor.position,CardAnchor.rotation);
			cardhelp=1;
		}
		
		// The first wave comes once the intro's ok clears PauseState; the others on the timer.
		if(PauseState.st ==0 && help==0){
			Wave(2);
			help=1;
		}
		if(UIxinshou013.second2 < 12 && help==1){
			Wave(4);
			help=2;
		}
		if(UIxinshou013.second2 < 6 && help==2){
			Wave(5);
			help=3;
		}
		if(UIxinshou013.second2 < 3 && help==3){
			Wave(2);
			help=4;
		}
	}
	
	/// <summary>
	/// Sends pairs of spiders, one from each end of the lane.
	/// </summary>
	void Wave (int pairs) {
		for(int i=0;i<pairs;i++){
			SpiderEnemy right = Instantiate (SpiderPrefab, RightSpawn01.position,RightSpawn01.rotation) as SpiderEnemy;
			right.curDir = Vector3.left;
			SpiderEnemy left = Instantiate (SpiderPrefab, LeftSpawn02.position,LeftSpawn02.rotation) as SpiderEnemy;
			left.curDir = Vector3.right;
		}
	}
}
