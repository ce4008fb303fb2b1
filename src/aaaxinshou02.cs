/*
 * While PauseState.st is 0, spawns a left-moving ShuVariantA every fireRate seconds. The interval
 * starts at 1.5 seconds, later drops to 1.2, and shuamt.amount places no cap on spawning.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class aaaxinshou02 : MonoBehaviour
{

    private float minP;
    public float currentP;
    private float maxP = 1f;

    private float fireRate;
    private float nextFire = 0.0f;

    public ShuVariantA smallPrefab;
    Vector3 xyz;

	// Use this for initialization
	void Start () {
        fireRate = 1.5f;
    }
	
	// Update is called once per frame
	void Update () {
        if (PauseState.st == 0)
        {
            // A new timer starts on each unpaused frame; 20 seconds after the first one starts,
            // fireRate becomes 1.2, and later timers write the same value.
            StartCoroutine(time());
        }
        if (Time.time > nextFire&&PauseState.st==0)
        {
            currentP = Random.Range(minP, maxP);
            // minP stays 0, so the draw only shifts the spawn point by 0 to 0.25 toward negative
            // z.
            xyz = new Vector3(transform.position.x, transform.position.y, transform.position.z - currentP / 4);
            nextFire = Time.time + fireRate;
            ShuVariantA newOj1 = Instantiate(smallPrefab, xyz, transform.rotation) as ShuVariantA;

            newOj1.curDir = Vector3.left;

        }
	}
    IEnumerator time()
    {
        yield return new WaitForSeconds(20f);
        fireRate = 1.2f;
    }
}
