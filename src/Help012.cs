using UnityEngine;

/// <summary>
/// Task level 12 (UIxinshou012): its mole waves and its card, on Help015's timer schedule, and the
/// card tutorial step, which uses level 10's counter Help010.help: 1 the card button is expected,
/// 2 the card's placing is expected, 3 done. The HUD takes 1 -> 2 and 2 -> 3 and clears the hold
/// when the card is placed; 0 -> 1 is made here, once the first card is held. The HUD keeps its
/// item bar shut at 1 and 2.
/// quit is 1 while the HUD's quit window is open.
/// </summary>
public class Help012: MonoBehaviour {
	
	public static int quit;
	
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
	public Blougu MolePrefab;
	
	void Start () {
		// Statics outlive scenes; each start of the level begins the tutorial again.
		quit = 0;
		help = 0;
		cardhelp = 0;
		Help010.help=0;
	}
	
	void Update () {
		// Play is held until the card is placed, as in level 10.
		if(Help010.help==0 && UIxinshou012.PlacedCardCount > 0){
			Help010.help=1;
			PauseState.Flag=1;
		}
		
		if(UIxinshou012.second2 < 10 && cardhelp==0){
			Instantiate (SparkEffect,CardAnchor.position,CardAnchor.rotation);
			Instantiate (CardPrefab,CardAnchor.position,CardAnchor.rotation);
			cardhelp=1;
		}
		
		// The first wave comes once the intro's ok clears PauseState; the others on the timer.
		if(PauseState.st ==0 && help==0){
			Wave(2);
			help=1;
		}
		if(UIxinshou012.second2 < 12 && help==1){
			Wave(4);
			help=2;
		}
		if(UIxinshou012.second2 < 6 && help==2){
			Wave(5);
			help=3;
		}
		if(UIxinshou012.second2 < 3 && help==3){
			Wave(2);
			help=4;
		}
	}
	
	/// <summary>
	/// Sends pairs of moles, one from each end of the lane.
	/// </summary>
	void Wave (int pairs) {
		for(int i=0;i<pairs;i++){
			Blougu right = Instantiate (MolePrefab, RightSpawn01.position,RightSpawn01.rotation) as Blougu;
			right.curDir = Vector3.left;
			Blougu left = Instantiate (MolePrefab, LeftSpawn02.position,LeftSpawn02.rotation) as Blougu;
			left.curDir = Vector3.right;
		}
	}
}
