using UnityEngine;

/// <summary>
/// Card tutorial step of task level 12 (UIxinshou012), which uses level 10's counter Help010.help:
/// 1 the card button is expected, 2 the card's placing is expected, 3 done. The HUD takes 1 -> 2
/// and 2 -> 3 and clears the hold when the card is placed; 0 -> 1 is made here, once the first
/// card is held. The HUD keeps its item bar shut at 1 and 2.
/// quit is 1 while the HUD's quit window is open.
/// </summary>
public class Help012: MonoBehaviour {
	
	public static int quit;
	
	void Start () {
		// Statics outlive scenes; each start of the level begins the tutorial again.
		quit = 0;
		Help010.help=0;
	}
	
	void Update () {
		// Play is held until the card is placed, as in level 10.
		if(Help010.help==0 && UIxinshou012.PlacedCardCount > 0){
			Help010.help=1;
			PauseState.Flag=1;
		}
	}
}
