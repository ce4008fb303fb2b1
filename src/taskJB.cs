using UnityEngine;

public class taskJB : MonoBehaviour {
	public static int Stage = 0;
	public static int JB { get { return Stage; } set { Stage = value; } }
	public static int lives;
	public static int killamt;//节目任务中击杀士兵数量
	public static int killboss ;
	public static int bossamt;

	// Use this for initialization
	void Start () {
		// These statics survive scene loads, so each scene with this object restarts them, with 10
		// lives.
		Stage = 0;
		lives = 10;
		killamt = 0;//当前部队杀敌数量
		killboss = 0;//单个怪物攻击次数
		bossamt =0;//怪物总数
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
