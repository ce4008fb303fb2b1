using UnityEngine;

/// <summary>
/// Plays the click sound once and loops an 8x2 sheet of 16 frames at 20 fps.
/// </summary>
public class aniClick04 : MonoBehaviour {
    public AudioSource click;
	void Start () {
        click.Play();

		
	}
	
	// Update is called once per frame
	void Update () {
        click.volume = (float)audio00.EffectVolume;
        // 16 frames over 8 columns fill both rows.
        GetComponent<aniSprite>().PlayAnimation(8, 2, 0, 0, 16, 20, 0); /*宽，高，列偏移量，行偏移进，每张图，切换速度，0*自动结束*/
    }
}
