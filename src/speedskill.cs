/*
 * Removes its object 0.8 seconds after it starts, using a coroutine.
 */
using UnityEngine;
using System.Collections;

public class speedskill : MonoBehaviour
{
		void Start ()
		{
				StartCoroutine (de ());
		}
	
	IEnumerator de ()
	{
		yield return new WaitForSeconds(0.8f);
		Destroy (gameObject);
		
	}
}
