using UnityEngine;

/// <summary>
/// Loops an 8x1 sheet of 8 frames at 8 fps.
/// </summary>
public class aniClick02 : MonoBehaviour {
 
	void Start () {
        
		
	}
	
	// Update is called once per frame
	void Update () {

        GetComponent<aniSprite>().PlayAnimation(8, 1, 0, 0, 8, 8, 0); /*宽，高，列偏移量，行偏移进，每张图，切换速度，0*自动结束*/
    }
}
