/*
 * Moves a projectile along curDir at 60 units per second with no travel limit; only a "dangban" or
 * "shikuai" trigger or a Destroy call removes it.
 */
using System;
using UnityEngine;

public class projectileSZS02 : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
		float d = this.Speed * Time.deltaTime;
		this.moveD += d;
		base.transform.Translate(this.curDir * d);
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

	private float moveD;

	public Vector3 curDir = Vector3.left;

	private float Speed = 60f;
}
