/*
 * A short-lived marker that removes itself 0.3 seconds after Start, plays its sound only when
 * spawned inside a height band, and draws an icon over its screen position.
 */
using System;
using System.Collections;
using UnityEngine;

public class TimedMarker : MonoBehaviour
{
	private void Start()
	{
		base.StartCoroutine(this.time());
		if (base.transform.position.y < 80f && base.transform.position.y > -111f)
		{
			this.not.Play();
		}
	}

	private void Update()
	{
		this.not.volume = (float)audio00.EffectVolume;
	}

	private void OnGUI()
	{
		Vector3 vector = UnityEngine.Camera.main.WorldToScreenPoint(base.gameObject.transform.position);
		// GUI y runs downward from the top, so the screen-space y is flipped.
		Vector3 vector2 = new Vector3(vector.x, (float)Screen.height - vector.y, 0f);
		// For example, at 1280x720 the icon shows only while y lies between 144 and 560.
		if (vector2.y > (float)(Screen.height / 5) && vector2.y < (float)Screen.height - (float)Screen.width / 8f)
		{
			GUI.DrawTexture(new Rect(vector2.x - (float)Screen.width / 18f, vector2.y - (float)Screen.width / 18f, (float)Screen.width / 9f, (float)Screen.width / 9f), this.cannot);
		}
	}

	private IEnumerator time()
	{
		yield return new WaitForSeconds(0.3f);
		UnityEngine.Object.Destroy(base.gameObject);
		yield break;
	}

	public static int SoundVolume = 1;

	public Texture cannot;

	public AudioSource not;
}
