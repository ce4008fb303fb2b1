/*
 * Keeps this object at the screen's top-left corner, 250 units deep.
 */
using UnityEngine;

public class paizi : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
		base.gameObject.transform.position = UnityEngine.Camera.main.ScreenToWorldPoint(new Vector3(0f, (float)Screen.height, 250f));
	}
}
