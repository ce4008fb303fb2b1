/*
 * Shows a set of full-screen textures as horizontally swipeable pages. Update turns the first
 * touch's drag into a scroll offset and, on release, snaps to the nearest page through
 * GetIndexFromPos. OnGUI draws the scroll view at that offset, painting only the current page and
 * its neighbours.
 */
using UnityEngine;

public class PictureCarousel : MonoBehaviour {
	public Texture[] pics_;
	public GUISkin skin;
	private int nIndex_ = 0;
	private Vector2 scrollPosition_ = Vector2.zero;
	Rect rcList_ = new Rect(0, 0, 0, 0);
	Rect rcItem_ = new Rect(0, 0, 0, 0);
	// Use this for initialization
	void Start () {
		rcList_ = new Rect(0, 0, Screen.width * pics_.Length, Screen.height);
		rcItem_ = new Rect(0, 0, Screen.width, Screen.height);
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.touchCount > 0)//判断是否有触摸
		{ 
			Touch touch = Input.touches[0];//支持多点触控。
			if (touch.phase == TouchPhase.Moved)//当touch来自移动设备滑动情况
			{
				
				scrollPosition_.x -= touch.deltaPosition.x;
				
			}
			else if(touch.phase == TouchPhase.Ended)//当触摸完成情况时
			{
				GetIndexFromPos();
				scrollPosition_.x = Screen.width * nIndex_;
				
			}
			
		}
	}
	
	void OnGUI()//图片的滚动
	{
		GUI.skin = skin;
		scrollPosition_ = GUI.BeginScrollView(rcItem_, scrollPosition_, rcList_);
		if(nIndex_ - 1 >= 0)
		{
			GUI.DrawTexture(new Rect((nIndex_ - 1) * Screen.width, 0, Screen.width, Screen.height), pics_[nIndex_ - 1],ScaleMode.StretchToFill);
		}
		
		GUI.DrawTexture(new Rect(nIndex_ * Screen.width, 0, Screen.width, Screen.height), pics_[nIndex_], ScaleMode.StretchToFill);
		
		if(nIndex_ + 1 < pics_.Length)
		{
			GUI.DrawTexture(new Rect((nIndex_ + 1) * Screen.width, 0, Screen.width, Screen.height), pics_[nIndex_ + 1],ScaleMode.StretchToFill);
		}
		GUI.EndScrollView();
	}
	
	/// <summary>
	/// Picks the page whose midpoint the offset has passed, scanning from the last boundary down.
	/// With 3 pictures and an 800-pixel width, an offset of 900 fails 1200 but passes 400, giving
	/// page 1, which Update then snaps to 800.
	/// </summary>
	void GetIndexFromPos()
	{
		for (int i = pics_.Length - 2; i >= 0; --i)
		{
			if(scrollPosition_.x > Screen.width * (i + 0.5f))
			{
				nIndex_ = i + 1;
				return;
			}
		}
		
		nIndex_ = 0;
	}
}
