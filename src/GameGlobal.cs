using UnityEngine;

public class GameGlobal : MonoBehaviour {
	public static int wang=0;
	public static int chongqian;
	private float x;
	private static GameGlobal _instance;
	
	// Use this for initialization
	void Start () {
		
	}
	/// <summary>
	/// Null until some GameGlobal has run Awake.
	/// </summary>
	public static GameGlobal Instance()
	{
		return _instance;
	}
	
	void Awake()    
	{
		// A second copy only logs an error; the newer one still replaces the reference.
		if (_instance != null)
		{
			Debug.LogError("This should be attached to a single global GameObject!");
		}
		
		// Set singleton/global reference to this gameobject
		_instance = this;
		
		Debug.Log("GameGlobal instantiated.");
	}
	
	// Update is called once per frame
	void Update(){
		
		 {
			
			// x marks the last reset, so both counters reset once per second.
			if(Time.realtimeSinceStartup>x+1f){
				x=Time.realtimeSinceStartup;
				wang=0;
				chongqian=0;
			}

		}
	}
}
