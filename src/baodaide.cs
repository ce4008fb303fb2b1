using UnityEngine;
using System.Collections;

public class baodaide : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		StartCoroutine (de ());
	}
	
	// Update is called once per frame
	void Update () {
	}
	/// <summary>
	/// Removes this object sixty seconds after it starts, whatever else happens.
	/// </summary>
	IEnumerator de(){
		yield return new WaitForSeconds (60);
		Destroy (gameObject);
	
	}
}
