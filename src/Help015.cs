/*
 * Runs a timed tutorial stage with no window: Update watches UIxinshou015.second2 and, at fixed
 * thresholds, spawns waves of Bchanchu blocks and two card hints. The static counter help steps 0
 * to 4 through four waves, and cardhelp steps 0 to 2 through two hints, so each stage fires once
 * per scene. Start zeroes both counters so a reloaded scene starts over.
 */
using UnityEngine;

public class Help015: MonoBehaviour {
	
	/// <summary>
	/// Wave stage: 0 waits for PauseState.st to be 0, then 1, 2 and 3 wait for the countdown to
	/// drop below 12, 6 and 3, and 4 means done.
	/// </summary>
	public static int help=0;
	/// <summary>
	/// Hint stage: 0 before any hint, 1 after the first, 2 after the second.
	/// </summary>
	public static int cardhelp=0;
	
	public GameObject HintParticles;
	public Transform CardAnchor;
	public GameObject SparkEffect;
	
	public Transform RightSpawn01;
	public Transform LeftSpawn02;
	public Transform RightSpawn03;
	public Transform LeftSpawn04;
	public Transform RightSpawn05;
	public Transform LeftSpawn06;
	public Transform RightSpawn07;
	public Transform LeftSpawn08;
	public Transform RightSpawn09;
	public Transform LeftSpawn10;
	public Bchanchu BlockPrefab;

	void Start(){
		help=0;
		cardhelp=0;
	}
	
	// Update is called once per frame
	
	void Update(){
		
		// First hint spawns a spark and hint particles at the card anchor once the countdown is
		// below 11.
		if(UIxinshou015.second2 < 11 && cardhelp==0){
			Instantiate (SparkEffect,CardAnchor.transform.position,transform.rotation); 
			Instantiate (HintParticles,CardAnchor.transform.position,transform.rotation); 
			cardhelp=1;
		}
		
		// The second hint needs only the countdown below 4, so if it is already that low when the
		// first hint fires, both fire in the same frame and two sets of effects appear.
		if(UIxinshou015.second2 < 4 && cardhelp==1){
			Instantiate (SparkEffect,CardAnchor.transform.position,transform.rotation); 
			Instantiate (HintParticles,CardAnchor.transform.position,transform.rotation); 
			cardhelp=2;
		}
		
		
		// The first wave depends only on PauseState.st, not on the countdown; as the checks run in
		// order, a low countdown lets later waves fire in the same frame.
		if(PauseState.st ==0  && help==0){
			Bchanchu bchanchu =  Instantiate (BlockPrefab, RightSpawn01.position,RightSpawn01.rotation) as Bchanchu;
			bchanchu.curDir = Vector3.left ;
			Bchanchu bchanchu2 =  Instantiate (BlockPrefab, LeftSpawn02.position,LeftSpawn02.rotation) as Bchanchu;
			bchanchu2.curDir = Vector3.right;
			Bchanchu bchanchu3 =  Instantiate (BlockPrefab, RightSpawn05.position,RightSpawn05.rotation) as Bchanchu;
			bchanchu3.curDir = Vector3.left ;
			Bchanchu bchanchu4 =  Instantiate (BlockPrefab, LeftSpawn06.position,LeftSpawn06.rotation) as Bchanchu;
			bchanchu4.curDir = Vector3.right;
			help=1;
		}
		// Second wave of eight blocks, skipping points 03 and 04; right-hand blocks head left and
		// left-hand blocks head right.
		if(UIxinshou015.second2 < 12 && help==1){
			Bchanchu bchanchu =  Instantiate (BlockPrefab, RightSpawn01.position,RightSpawn01.rotation) as Bchanchu;
			bchanchu.curDir = Vector3.left ;
			Bchanchu bchanchu2 =  Instantiate (BlockPrefab, LeftSpawn02.position,LeftSpawn02.rotation) as Bchanchu;
			bchanchu2.curDir = Vector3.right;
			Bchanchu bchanchu3 =  Instantiate (BlockPrefab, RightSpawn05.position,RightSpawn05.rotation) as Bchanchu;
			bchanchu3.curDir = Vector3.left ;
			Bchanchu bchanchu4 =  Instantiate (BlockPrefab, LeftSpawn06.position,LeftSpawn06.rotation) as Bchanchu;
			bchanchu4.curDir = Vector3.right;
			
			Bchanchu bchanchu5 =  Instantiate (BlockPrefab, RightSpawn07.position,RightSpawn07.rotation) as Bchanchu;
			bchanchu5.curDir = Vector3.left ;
			Bchanchu bchanchu6 =  Instantiate (BlockPrefab, LeftSpawn08.position,LeftSpawn08.rotation) as Bchanchu;
			bchanchu6.curDir = Vector3.right;
			
			Bchanchu bchanchu7 =  Instantiate (BlockPrefab, RightSpawn09.position,RightSpawn09.rotation) as Bchanchu;
			bchanchu7.curDir = Vector3.left ;
			Bchanchu bchanchu8 =  Instantiate (BlockPrefab, LeftSpawn10.position,LeftSpawn10.rotation) as Bchanchu;
			bchanchu8.curDir = Vector3.right;
			
			help=2;
		}
		// Third wave uses all ten points.
		if(UIxinshou015.second2 < 6 && help==2){
			Bchanchu bchanchu =  Instantiate (BlockPrefab, RightSpawn01.position,RightSpawn01.rotation) as Bchanchu;
			bchanchu.curDir = Vector3.left ;
			Bchanchu bchanchu2 =  Instantiate (BlockPrefab, LeftSpawn02.position,LeftSpawn02.rotation) as Bchanchu;
			bchanchu2.curDir = Vector3.right;
			
			Bchanchu bchanchu3 =  Instantiate (BlockPrefab, RightSpawn03.position,RightSpawn03.rotation) as Bchanchu;
			bchanchu3.curDir = Vector3.left ;
			Bchanchu bchanchu4 =  Instantiate (BlockPrefab, LeftSpawn04.position,LeftSpawn04.rotation) as Bchanchu;
			bchanchu4.curDir = Vector3.right;
			
			
			Bchanchu bchanchu5 =  Instantiate (BlockPrefab, RightSpawn05.position,RightSpawn05.rotation) as Bchanchu;
			bchanchu5.curDir = Vector3.left ;
			Bchanchu bchanchu6 =  Instantiate (BlockPrefab, LeftSpawn06.position,LeftSpawn06.rotation) as Bchanchu;
			bchanchu6.curDir = Vector3.right;
			
			Bchanchu bchanchu7 =  Instantiate (BlockPrefab, RightSpawn07.position,RightSpawn07.rotation) as Bchanchu;
			bchanchu7.curDir = Vector3.left ;
			Bchanchu bchanchu8 =  Instantiate (BlockPrefab, LeftSpawn08.position,LeftSpawn08.rotation) as Bchanchu;
			bchanchu8.curDir = Vector3.right;
			
			Bchanchu bchanchu9 =  Instantiate (BlockPrefab, RightSpawn09.position,RightSpawn09.rotation) as Bchanchu;
			bchanchu9.curDir = Vector3.left ;
			Bchanchu bchanchu10 =  Instantiate (BlockPrefab, LeftSpawn10.position,LeftSpawn10.rotation) as Bchanchu;
			bchanchu10.curDir = Vector3.right;
			
			help=3;
		}
		// Final wave reuses the four points of the first.
		if(UIxinshou015.second2 < 3 && help==3){
			Bchanchu bchanchu =  Instantiate (BlockPrefab, RightSpawn01.position,RightSpawn01.rotation) as Bchanchu;
			bchanchu.curDir = Vector3.left ;
			Bchanchu bchanchu2 =  Instantiate (BlockPrefab, LeftSpawn02.position,LeftSpawn02.rotation) as Bchanchu;
			bchanchu2.curDir = Vector3.right;
			Bchanchu bchanchu3 =  Instantiate (BlockPrefab, RightSpawn05.position,RightSpawn05.rotation) as Bchanchu;
			bchanchu3.curDir = Vector3.left ;
			Bchanchu bchanchu4 =  Instantiate (BlockPrefab, LeftSpawn06.position,LeftSpawn06.rotation) as Bchanchu;
			bchanchu4.curDir = Vector3.right;
			help=4;
		}
		
	}
	
	/// <summary>
	/// Draws nothing.
	/// </summary>
	void OnGUI () {
	}
}
