using UnityEngine;

/// <summary>
/// Loops a 1x9 sheet of 9 frames at 10 fps.
/// </summary>
public class aniClick03 : MonoBehaviour {
 
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {

        GetComponent<aniSprite>().PlayAnimation(1, 9, 0, 0, 9, 10, 0); /*宽，高，列偏移量，行偏移进，每张图，切换速度，0*自动结束*/
    }
}
