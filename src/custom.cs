using UnityEngine;

/// <summary>
/// Loads saved level progress from PlayerPrefs into statics that other scripts read.
/// </summary>
public class custom : MonoBehaviour {

	/// <summary>
	/// t1 starts at 1 so the first level counts as open before any save exists.
	/// </summary>
	public static int t1=1;
	
	
	public static int Progress1;
	public static int x2;
	public static int x3;
	public static int x4;
	public static int x5;
	public static int x6;
	public static int x7;
	public static int x8;
	public static int x9;
	public static int x10;
	public static int x11;
	public static int Progress12;
	public static int Progress13;
	public static int Progress14;
	public static int Progress15;
	public static int Progress16;

	public static int t2;
	
	// Use this for initialization
	void Start () {
	
		
		
		// Each key is read only when present, so a fresh install keeps the default values rather
		// than GetInt's fallback.
		if(PlayerPrefs.HasKey("x2"))
		{
			x2=PlayerPrefs.GetInt("x2");
		}
		
		if(PlayerPrefs.HasKey("x3"))
		{
			x3=PlayerPrefs.GetInt("x3");
		}
		
		if(PlayerPrefs.HasKey("x4"))
		{
			x4=PlayerPrefs.GetInt("x4");
		}
		
		if(PlayerPrefs.HasKey("x5"))
		{
			x5=PlayerPrefs.GetInt("x5");
		}
		
		if(PlayerPrefs.HasKey("x6"))
		{
			x6=PlayerPrefs.GetInt("x6");
		}

		if(PlayerPrefs.HasKey("x7"))
		{
			x7=PlayerPrefs.GetInt("x7");
		}

		
		if(PlayerPrefs.HasKey("x8"))
		{
			x8=PlayerPrefs.GetInt("x8");
		}
		
		if(PlayerPrefs.HasKey("x9"))
		{
			x9=PlayerPrefs.GetInt("x9");
		}
		
		if(PlayerPrefs.HasKey("x10"))
		{
			x10=PlayerPrefs.GetInt("x10");
		}
		
		if(PlayerPrefs.HasKey("x11"))
		{
			x11=PlayerPrefs.GetInt("x11");
		}

	// Progress1 and Progress12-16 are never loaded here; only x2-x11, t1 and t2 come from saved
	// prefs.
	if(PlayerPrefs.HasKey("t1"))
		{
			t1=PlayerPrefs.GetInt("t1");
		}

	if(PlayerPrefs.HasKey("t2"))
		{
			t2=PlayerPrefs.GetInt("t2");
		}



		}
	
	void OnGUI () {
	
		
	
	
	}
}
