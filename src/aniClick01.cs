using UnityEngine;

/// <summary>
/// Plays the click sound once and loops a 10x1 sheet of 8 frames at 16 fps.
/// </summary>
public class aniClick01 : MonoBehaviour {
    public AudioSource click;
 
	void Start () {
        click.Play();
		
	}
	
	// Update is called once per frame
	void Update () {
        // Volume is reapplied every frame so a change to EffectVolume takes effect while the sound
        // plays.
        click.volume = (float)audio00.EffectVolume;
        GetComponent<aniSprite>().PlayAnimation(10, 1, 0, 0, 8, 16, 0); /*宽，高，列偏移量，行偏移进，每张图，切换速度，0*自动结束*/
    }
}
