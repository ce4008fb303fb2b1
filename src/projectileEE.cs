/*
 * Moves a projectile along curDir at 50 units per second and removes it after 25 units of travel
 * or on touching a "dangban" or "shikuai" trigger.
 */
using System;
using UnityEngine;

public class projectileEE : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
		float d = this.Speed * Time.deltaTime;
		this.moveD += d;
		// At 50 units per second, the range is reached in 0.5 s.
		if (this.moveD >= 25f)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
		else
		{
			base.transform.Translate(this.curDir * d);
		}
	}

	public void Destroy()
	{
		UnityEngine.Object.Destroy(base.gameObject);
	}

	private void OnTriggerEnter(Collider otherObject)
	{
		if (otherObject.tag == "dangban")
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
		if (otherObject.tag == "shikuai")
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}

	public float moveD;

	public Vector3 curDir = Vector3.left;

	private float Speed = 50f;
}
