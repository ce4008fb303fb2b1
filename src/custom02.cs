/*
 * Reads saved star counts from PlayerPrefs and draws a grid of three-slot star rows with the
 * legacy immediate-mode GUI. Start copies the stored integers into static fields once. Update then
 * recomputes, every frame, the vertical positions of four rows from the screen's height-to-width
 * ratio. OnGUI draws eleven level cells, four per row, each as three slots filled with the star
 * texture up to that level's count. The order matters: OnGUI reads the row positions that Update
 * writes, so the grid follows rotation or resizing a frame at a time.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every value here is derived from Screen size and the static counts, so the component holds no
/// per-instance progress of its own.
/// </summary>
public class custom02 : MonoBehaviour {
	/// <summary>
	/// Static, so the counts are shared by every instance and keep their values across scene loads
	/// within one run. Each is expected to be 0 to 3, the number of filled slots for one level.
	/// </summary>
	public static int s1=0,s2,s3,s4,s5,s6,s7,s8,s9,s10,s11,Stars12,Stars13,Stars14,Stars15;
	/// <summary>
	/// Pixel y positions of the grid rows in GUI space, measured from the top of the screen. They
	/// are public, but Update overwrites them each frame, so any value set in the Inspector does
	/// not last.
	/// </summary>
	public float posy01,posy02,posy03,posy04;
	/// <summary>
	/// pos is the height-to-width ratio, so a portrait screen gives a value above 1. The two screen
	/// fields only cache Screen.width and Screen.height for that division.
	/// </summary>
	public float pos,ScreenWidth,ScreenHeight;
	/// <summary>
	/// empty is drawn in every slot first, and star is drawn over it to show earned stars.
	/// </summary>
	public Texture empty,star;
	// Use this for initialization
	void Start () {
		// A count is overwritten only when its key exists, so a missing key leaves the static
		// value from earlier in the run, or 0 on a fresh start.
		if (PlayerPrefs.HasKey("s1")) {
			s1=PlayerPrefs.GetInt("s1");
		}
		if (PlayerPrefs.HasKey("s2")) {
			s2=PlayerPrefs.GetInt("s2");
		}
		if (PlayerPrefs.HasKey("s3")) {
			s3=PlayerPrefs.GetInt("s3");
		}
		if (PlayerPrefs.HasKey("s4")) {
			s4=PlayerPrefs.GetInt("s4");
		}
		if (PlayerPrefs.HasKey("s5")) {
			s5=PlayerPrefs.GetInt("s5");
		}
		if (PlayerPrefs.HasKey("s6")) {
			s6=PlayerPrefs.GetInt("s6");
		}
		if (PlayerPrefs.HasKey("s7")) {
			s7=PlayerPrefs.GetInt("s7");
		}
		if (PlayerPrefs.HasKey("s8")) {
			s8=PlayerPrefs.GetInt("s8");
		}
		if (PlayerPrefs.HasKey("s9")) {
			s9=PlayerPrefs.GetInt("s9");
		}
		if (PlayerPrefs.HasKey("s10")) {
			s10=PlayerPrefs.GetInt("s10");
		}
		if (PlayerPrefs.HasKey("s11")) {
			s11=PlayerPrefs.GetInt("s11");
		}
		// From here the keys keep the s prefix, but the values go into the Stars12 to Stars15
		// fields, so the key and field names no longer match.
		if (PlayerPrefs.HasKey("s12")) {
			Stars12=PlayerPrefs.GetInt("s12");
		}
		if (PlayerPrefs.HasKey("s13")) {
			Stars13=PlayerPrefs.GetInt("s13");
		}
		if (PlayerPrefs.HasKey("s14")) {
			Stars14=PlayerPrefs.GetInt("s14");
		}
		if (PlayerPrefs.HasKey("s15")) {
			Stars15=PlayerPrefs.GetInt("s15");
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Reading the screen size every frame lets the rows move when the window is resized or the
		// device rotates.
		ScreenWidth=Screen.width;
		ScreenHeight=Screen.height;
		// Example: on a 1080 by 1920 portrait screen, pos = 1920 / 1080 ≈ 1.778, so the last
		// branch below is taken.
		pos=ScreenHeight/ScreenWidth;
		// Each branch divides the screen height by a different set of numbers, and the three tests
		// cover every ratio. A ratio below 1.6 uses smaller divisors, which push the rows lower on
		// the screen.
		if(pos < 1.6f){
			posy01=Screen.height/4.9f;
			posy02=Screen.height/2.8f;
			posy03=Screen.height/1.92f;
			posy04=Screen.height/1.48f;
		}
		// This is an exact float comparison. It matches only when the division rounds to the same
		// float as 1.6f, as 1280 / 800 does.
		if(pos == 1.6f){
			posy01=Screen.height/5.2f;
			posy02=Screen.height/2.88f;
			posy03=Screen.height/1.96f;
			posy04=Screen.height/1.5f;
		}
		// Tracing the 1080 by 1920 case: posy01 = 1920 / 5.5 ≈ 349.1, posy02 = 1920 / 2.95 ≈
		// 650.8, posy03 = 1920 / 2 = 960, and posy04 = 1920 / 1.53 ≈ 1254.9.
		if(pos > 1.6f){
			posy01=Screen.height/5.5f;
			posy02=Screen.height/2.95f;
			posy03=Screen.height/2f;
			posy04=Screen.height/1.53f;
		}
	}
	/// <summary>
	/// The screen width is split into four columns. The slots of column c start at x = width / 4 *
	/// (c + 0.22), (c + 0.44) and (c + 0.66), and each slot is a square width / 25 on a side. Rows
	/// use posy01, posy02 and posy03 from Update.
	/// </summary>
	void OnGUI(){
		//level 1
		GUI.DrawTexture (new Rect(Screen.width/4f*0.22f,posy01,Screen.width/25f,Screen.width/25f), empty);
		GUI.DrawTexture (new Rect(Screen.width/4f*0.44f,posy01,Screen.width/25f,Screen.width/25f), empty);
		GUI.DrawTexture (new Rect(Screen.width/4f*0.66f,posy01,Screen.width/25f,Screen.width/25f), empty);
		// The star is drawn after the empty slot at the same rectangle, so it covers it. Any count
		// other than 1, 2 or 3, including 0 or a negative value, leaves all three slots showing
		// empty.
		if (s1 == 1) {
			GUI.DrawTexture (new Rect(Screen.width/4f*0.22f,posy01,Screen.width/25f,Screen.width/25f), star);
		}
		if (s1 == 2) {
			GUI.DrawTexture (new Rect(Screen.width/4f*0.22f,posy01,Screen.width/25f,Screen.width/25f), star);
			GUI.DrawTexture (new Rect(Screen.width/4f*0.44f,posy01,Screen.width/25f,Screen.width/25f), star);
		}
		if (s1 == 3) {
			GUI.DrawTexture (new Rect(Screen.width/4f*0.22f,posy01,Screen.width/25f,Screen.width/25f), star);
			GUI.DrawTexture (new Rect(Screen.width/4f*0.44f,posy01,Screen.width/25f,Screen.width/25f), star);
			GUI.DrawTexture (new Rect(Screen.width/4f*0.66f,posy01,Screen.width/25f,Screen.width/25f), star);
		}
		//level 2
		GUI.DrawTexture (new Rect(Screen.width/4f*1.22f,posy01,Screen.width/25f,Screen.width/25f), empty);
		GUI.DrawTexture (new Rect(Screen.width/4f*1.44f,posy01,Screen.width/25f,Screen.width/25f), empty);
		GUI.DrawTexture (new Rect(Screen.width/4f*1.66f,posy01,Screen.width/25f,Screen.width/25f), empty);
		if (s2 == 1) {
			GUI.DrawTexture (new Rect(Screen.width/4f*1.22f,posy01,Screen.width/25f,Screen.width/25f), star);
		}
		if (s2 == 2) {
			GUI.DrawTexture (new Rect(Screen.width/4f*1.22f,posy01,Screen.width/25f,Screen.width/25f), star);
			GUI.DrawTexture (new Rect(Screen.width/4f*1.44f,posy01,Screen.width/25f,Screen.width/25f), star);
		}
		if (s2 == 3) {
			GUI.DrawTexture (new Rect(Screen.width/4f*1.22f,posy01,Screen.width/25f,Screen.width/25f), star);
			GUI.DrawTexture (new Rect(Screen.width/4f*1.44f,posy01,Screen.width/25f,Screen.width/25f), star);
			GUI.DrawTexture (new Rect(Screen.width/4f*1.66f,posy01,Screen.width/25f,Screen.width/25f), star);
		}
		//level 3
		if (s3 == 0) {
			GUI.DrawTexture (new Rect(Screen.width/4f*2.22f,posy01,Screen.width/25f,Screen.width/25f), empty);
			GUI.DrawTexture (new Rect(Screen.width/4f*2.44f,posy01,Screen.width/25f,Screen.width/25f), empty);
			GUI.DrawTexture (new Rect(Screen.width/4f*2.66f,posy01,Screen.width/25f,Screen.width/25f), empty);
		}
		// A count of 1 fills only the leftmost slot. The other two are drawn empty in the same
		// pass.
		if (s3 == 1) {
			GUI.DrawTexture (new Rect(Screen.width/4f*2.22f,posy01,Screen.width/25f,Screen.width/25f), star);
			GUI.DrawTexture (new Rect(Screen.width/4f*2.44f,posy01,Screen.width/25f,Screen.width/25f), empty);
			GUI.DrawTexture (new Rect(Screen.width/4f*2.66f,posy01,Screen.width/25f,Screen.width/25f), empty);
		}
		if (s3 == 2) {
			GUI.DrawTexture (new Rect(Screen.width/4f*2.22f,posy01,Screen.width/25f,Screen.width/25f), star);
			GUI.DrawTexture (new Rect(Screen.width/4f*2.44f,posy01,Screen.width/25f,Screen.width/25f), star);
			GUI.DrawTexture (new Rect(Screen.width/4f*2.66f,posy01,Screen.width/25f,Screen.width/25f), empty);
		}
		if (s3 == 3) {
			GUI.DrawTexture (new Rect(Screen.width/4f*2.22f,posy01,Screen.width/25f,Screen.width/25f), star);
			GUI.DrawTexture (new Rect(Screen.width/4f*2.44f,posy01,Screen.width/25f,Screen.width/25f), star);
			GUI.DrawTexture (new Rect(Screen.width/4f*2.66f,posy01,Screen.width/25f,Screen.width/25f), star);
		}
		//level 4
		GUI.DrawTexture (new Rect(Screen.width/4f*3.22f,posy01,Screen.width/25f,Screen.width/25f), empty);
		GUI.DrawTexture (new Rect(Screen.width/4f*3.44f,posy01,Screen.width/25f,Screen.width/25f), empty);
		GUI.DrawTexture (new Rect(Screen.width/4f*3.66f,posy01,Screen.width/25f,Screen.width/25f), empty);
		if (s4 == 1) {
			GUI.DrawTexture (new Rect(Screen.width/4f*3.22f,posy01,Screen.width/25f,Screen.width/25f), star);
		}
		if (s4 == 2) {
			GUI.DrawTexture (new Rect(Screen.width/4f*3.22f,posy01,Screen.width/25f,Screen.width/25f), star);
			GUI.DrawTexture (new Rect(Screen.width/4f*3.44f,posy01,Screen.width/25f,Screen.width/25f), star);
		}
		if (s4 == 3) {
			GUI.DrawTexture (new Rect(Screen.width/4f*3.22f,posy01,Screen.width/25f,Screen.width/25f), star);
			GUI.DrawTexture (new Rect(Screen.width/4f*3.44f,posy01,Screen.width/25f,Screen.width/25f), star);
			GUI.DrawTexture (new Rect(Screen.width/4f*3.66f,posy01,Screen.width/25f,Screen.width/25f), star);
		}

		//level 5
		GUI.DrawTexture (new Rect(Screen.width/4f*0.22f,posy02,Screen.width/25f,Screen.width/25f), empty);
		GUI.DrawTexture (new Rect(Screen.width/4f*0.44f,posy02,Screen.width/25f,Screen.width/25f), empty);
		GUI.DrawTexture (new Rect(Screen.width/4f*0.66f,posy02,Screen.width/25f,Screen.width/25f), empty);
		if (s5 == 1) {
			GUI.DrawTexture (new Rect(Screen.width/4f*0.22f,posy02,Screen.width/25f,Screen.width/25f), star);
		}
		if (s5 == 2) {
			GUI.DrawTexture (new Rect(Screen.width/4f*0.22f,posy02,Screen.width/25f,Screen.width/25f), star);
			GUI.DrawTexture (new Rect(Screen.width/4f*0.44f,posy02,Screen.width/25f,Screen.width/25f), star);
		}
		if (s5 == 3) {
			GUI.DrawTexture (new Rect(Screen.width/4f*0.22f,posy02,Screen.width/25f,Screen.width/25f), star);
			GUI.DrawTexture (new Rect(Screen.width/4f*0.44f,posy02,Screen.width/25f,Screen.width/25f), star);
			GUI.DrawTexture (new Rect(Screen.width/4f*0.66f,posy02,Screen.width/25f,Screen.width/25f), star);
		}
		//level 6
		GUI.DrawTexture (new Rect(Screen.width/4f*1.22f,posy02,Screen.width/25f,Screen.width/25f), empty);
		GUI.DrawTexture (new Rect(Screen.width/4f*1.44f,posy02,Screen.width/25f,Screen.width/25f), empty);
		GUI.DrawTexture (new Rect(Screen.width/4f*1.66f,posy02,Screen.width/25f,Screen.width/25f), empty);
		if (s6 == 1) {
			GUI.DrawTexture (new Rect(Screen.width/4f*1.22f,posy02,Screen.width/25f,Screen.width/25f), star);
		}
		if (s6 == 2) {
			GUI.DrawTexture (new Rect(Screen.width/4f*1.22f,posy02,Screen.width/25f,Screen.width/25f), star);
			GUI.DrawTexture (new Rect(Screen.width/4f*1.44f,posy02,Screen.width/25f,Screen.width/25f), star);
		}
		if (s6 == 3) {
			GUI.DrawTexture (new Rect(Screen.width/4f*1.22f,posy02,Screen.width/25f,Screen.width/25f), star);
			GUI.DrawTexture (new Rect(Screen.width/4f*1.44f,posy02,Screen.width/25f,Screen.width/25f), star);
			GUI.DrawTexture (new Rect(Screen.width/4f*1.66f,posy02,Screen.width/25f,Screen.width/25f), star);
		}
		//level 7
		GUI.DrawTexture (new Rect(Screen.width/4f*2.22f,posy02,Screen.width/25f,Screen.width/25f), empty);
		GUI.DrawTexture (new Rect(Screen.width/4f*2.44f,posy02,Screen.width/25f,Screen.width/25f), empty);
		GUI.DrawTexture (new Rect(Screen.width/4f*2.66f,posy02,Screen.width/25f,Screen.width/25f), empty);
		if (s7 == 1) {
			GUI.DrawTexture (new Rect(Screen.width/4f*2.22f,posy02,Screen.width/25f,Screen.width/25f), star);
		}
		if (s7 == 2) {
			GUI.DrawTexture (new Rect(Screen.width/4f*2.22f,posy02,Screen.width/25f,Screen.width/25f), star);
			GUI.DrawTexture (new Rect(Screen.width/4f*2.44f,posy02,Screen.width/25f,Screen.width/25f), star);
		}
		if (s7 == 3) {
			GUI.DrawTexture (new Rect(Screen.width/4f*2.22f,posy02,Screen.width/25f,Screen.width/25f), star);
			GUI.DrawTexture (new Rect(Screen.width/4f*2.44f,posy02,Screen.width/25f,Screen.width/25f), star);
			GUI.DrawTexture (new Rect(Screen.width/4f*2.66f,posy02,Screen.width/25f,Screen.width/25f), star);
		}
		//level 8
		GUI.DrawTexture (new Rect(Screen.width/4f*3.22f,posy02,Screen.width/25f,Screen.width/25f), empty);
		GUI.DrawTexture (new Rect(Screen.width/4f*3.44f,posy02,Screen.width/25f,Screen.width/25f), empty);
		GUI.DrawTexture (new Rect(Screen.width/4f*3.66f,posy02,Screen.width/25f,Screen.width/25f), empty);
		if (s8 == 1) {
			GUI.DrawTexture (new Rect(Screen.width/4f*3.22f,posy02,Screen.width/25f,Screen.width/25f), star);
		}
		if (s8 == 2) {
			GUI.DrawTexture (new Rect(Screen.width/4f*3.22f,posy02,Screen.width/25f,Screen.width/25f), star);
			GUI.DrawTexture (new Rect(Screen.width/4f*3.44f,posy02,Screen.width/25f,Screen.width/25f), star);
		}
		if (s8 == 3) {
			GUI.DrawTexture (new Rect(Screen.width/4f*3.22f,posy02,Screen.width/25f,Screen.width/25f), star);
			GUI.DrawTexture (new Rect(Screen.width/4f*3.44f,posy02,Screen.width/25f,Screen.width/25f), star);
			GUI.DrawTexture (new Rect(Screen.width/4f*3.66f,posy02,Screen.width/25f,Screen.width/25f), star);
		}

		//level 9
		GUI.DrawTexture (new Rect(Screen.width/4f*0.22f,posy03,Screen.width/25f,Screen.width/25f), empty);
		GUI.DrawTexture (new Rect(Screen.width/4f*0.44f,posy03,Screen.width/25f,Screen.width/25f), empty);
		GUI.DrawTexture (new Rect(Screen.width/4f*0.66f,posy03,Screen.width/25f,Screen.width/25f), empty);
		if (s9 == 1) {
			GUI.DrawTexture (new Rect(Screen.width/4f*0.22f,posy03,Screen.width/25f,Screen.width/25f), star);
		}
		if (s9 == 2) {
			GUI.DrawTexture (new Rect(Screen.width/4f*0.22f,posy03,Screen.width/25f,Screen.width/25f), star);
			GUI.DrawTexture (new Rect(Screen.width/4f*0.44f,posy03,Screen.width/25f,Screen.width/25f), star);
		}
		if (s9 == 3) {
			GUI.DrawTexture (new Rect(Screen.width/4f*0.22f,posy03,Screen.width/25f,Screen.width/25f), star);
			GUI.DrawTexture (new Rect(Screen.width/4f*0.44f,posy03,Screen.width/25f,Screen.width/25f), star);
			GUI.DrawTexture (new Rect(Screen.width/4f*0.66f,posy03,Screen.width/25f,Screen.width/25f), star);
		}
		//level 10
		GUI.DrawTexture (new Rect(Screen.width/4f*1.22f,posy03,Screen.width/25f,Screen.width/25f), empty);
		GUI.DrawTexture (new Rect(Screen.width/4f*1.44f,posy03,Screen.width/25f,Screen.width/25f), empty);
		GUI.DrawTexture (new Rect(Screen.width/4f*1.66f,posy03,Screen.width/25f,Screen.width/25f), empty);
		if (s10 == 1) {
			GUI.DrawTexture (new Rect(Screen.width/4f*1.22f,posy03,Screen.width/25f,Screen.width/25f), star);
		}
		if (s10 == 2) {
			GUI.DrawTexture (new Rect(Screen.width/4f*1.22f,posy03,Screen.width/25f,Screen.width/25f), star);
			GUI.DrawTexture (new Rect(Screen.width/4f*1.44f,posy03,Screen.width/25f,Screen.width/25f), star);
		}
		if (s10 == 3) {
			GUI.DrawTexture (new Rect(Screen.width/4f*1.22f,posy03,Screen.width/25f,Screen.width/25f), star);
			GUI.DrawTexture (new Rect(Screen.width/4f*1.44f,posy03,Screen.width/25f,Screen.width/25f), star);
			GUI.DrawTexture (new Rect(Screen.width/4f*1.66f,posy03,Screen.width/25f,Screen.width/25f), star);
		}
		//level 11
		GUI.DrawTexture (new Rect(Screen.width/4f*2.22f,posy03,Screen.width/25f,Screen.width/25f), empty);
		GUI.DrawTexture (new Rect(Screen.width/4f*2.44f,posy03,Screen.width/25f,Screen.width/25f), empty);
		GUI.DrawTexture (new Rect(Screen.width/4f*2.66f,posy03,Screen.width/25f,Screen.width/25f), empty);
		if (s11 == 1) {
			GUI.DrawTexture (new Rect(Screen.width/4f*2.22f,posy03,Screen.width/25f,Screen.width/25f), star);
		}
		if (s11 == 2) {
			GUI.DrawTexture (new Rect(Screen.width/4f*2.22f,posy03,Screen.width/25f,Screen.width/25f), star);
			GUI.DrawTexture (new Rect(Screen.width/4f*2.44f,posy03,Screen.width/25f,Screen.width/25f), star);
		}
		if (s11 == 3) {
			GUI.DrawTexture (new Rect(Screen.width/4f*2.22f,posy03,Screen.width/25f,Screen.width/25f), star);
			GUI.DrawTexture (new Rect(Screen.width/4f*2.44f,posy03,Screen.width/25f,Screen.width/25f), star);
			GUI.DrawTexture (new Rect(Screen.width/4f*2.66f,posy03,Screen.width/25f,Screen.width/25f), star);
		}

	}
}
