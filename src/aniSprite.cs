/*
 * Shows one cell of a sprite sheet per call, setting the material's texture offset and scale from
 * accumulated time.
 */
using UnityEngine;

public class aniSprite : MonoBehaviour
{
	float myTime;
	public bool isPlay = true;
    public bool PlayAnimation(int columnSize, int rowSize, int colFrameStart, int rowFrameStart, int totalFrames, int framesPerSecond, int totalTime)//列数，行数，X轴位移，Y轴位移，总帧数，每秒帧数，持续时间
	{
		myTime += Time.deltaTime;
		// With totalTime 0 the animation loops forever; otherwise, once time expires, the call
		// resets the clock and returns false.
		if(totalTime != 0 && myTime > totalTime)
		{
			isPlay = false;
			myTime = 0;
            return isPlay;
		}
		int frameNumber = (int)(myTime * framesPerSecond);//记录图片到第几张
		frameNumber %= totalFrames;//取余数；
        Vector2 scale = new Vector2(1.0f / columnSize, 1.0f / rowSize);
		int column = frameNumber % columnSize;
		int row = frameNumber / columnSize;
		// e.g. an 8x2 sheet with 16 frames at 20 fps, at 0.5 s: frame 10, column 2, row 1, offset
		// (0.25, 0). Row 0 is the top row.
		Vector2 pixascale = new Vector2 ((column + colFrameStart)* scale.x, 1.0f - scale.y - (row + rowFrameStart) * scale.y);
		renderer.material.mainTextureOffset = pixascale;
		renderer.material.mainTextureScale = scale;
        return true;
	}
}
