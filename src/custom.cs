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
	
	custom02 grid;
	
	// Use this for initialization
	void Start () {
		// The level select's star grid; scenes without it draw no level buttons.
		GameObject stars=GameObject.Find("custom02");
		if(stars!=null)
		{
			grid=stars.GetComponent<custom02>();
		}
	
		
		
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

		// Levels 13-15 keep their unlocks under x13-x15, saved by the level before each.
		if(PlayerPrefs.HasKey("x13"))
		{
			Progress13=PlayerPrefs.GetInt("x13");
		}
		
		if(PlayerPrefs.HasKey("x14"))
		{
			Progress14=PlayerPrefs.GetInt("x14");
		}
		
		if(PlayerPrefs.HasKey("x15"))
		{
			Progress15=PlayerPrefs.GetInt("x15");
		}

	// Progress1, Progress12 and Progress16 are never loaded here; no level saves them.
	if(PlayerPrefs.HasKey("t1"))
		{
			t1=PlayerPrefs.GetInt("t1");
		}

	if(PlayerPrefs.HasKey("t2"))
		{
			t2=PlayerPrefs.GetInt("t2");
		}



		}
	
	/// <summary>
	/// One button per level on custom02's grid: four columns at Screen.width/4*k, rows posy01 to
	/// posy04, above each level's stars. A locked level's button does nothing.
	/// </summary>
	void OnGUI () {
		if(grid==null){
			return;
		}
		// Level 1 is always open. No level saves an unlock for level 12, so it opens once level 11
		// has a star.
		int[] open={1,x2,x3,x4,x5,x6,x7,x8,x9,x10,x11,custom02.s11>0?1:0,Progress13,Progress14,Progress15};
		float[] rows={grid.posy01,grid.posy02,grid.posy03,grid.posy04};
		for(int i=0;i<open.Length;i++){
			if(GUI.Button(new Rect(Screen.width/4f*(i%4+0.1f),rows[i/4]-Screen.height/8f,Screen.width/5f,Screen.height/9f),(i+1).ToString()) && open[i]>0){
				// Levels 1-11 are scenes 1-11; levels 12-15 are scenes 16-19.
				Application.LoadLevel(i<11 ? i+1 : i+5);
			}
		}
		// Back to the title, as the endless-map select's home button does.
		if (GUI.Button(new Rect(Screen.width-Screen.width/6f, Screen.height-Screen.width/6f, Screen.width/6f, Screen.width/6f), string.Empty, GUI.skin.GetStyle("home"))){
			Application.LoadLevel(0);
			GameObject.Find("sound").GetComponent<audio00>().click.Play();
		}
	}
}
