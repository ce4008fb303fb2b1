/*
 * Spawns a left-moving ShuVariantA every 1.5 seconds while shuamt.amount is under 100 and
 * PauseState.st is 0.
 */
using UnityEngine;

public class aaaxinshou03 : MonoBehaviour
{

    private float minP;
    public float currentP;
    private float maxP = 1f;

    private float fireRate = 1.5f;
    private float nextFire = 0.0f;

    public ShuVariantA smallPrefab;
    Vector3 xyz;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        if (Time.time > nextFire&&shuamt.amount<100&&PauseState.st==0)
        {
            currentP = Random.Range(minP, maxP);
            // With minP at 0 the draw is 0 to 1 and serves only to pull the spawn point up to 0.25
            // toward negative z.
            xyz = new Vector3(transform.position.x, transform.position.y, transform.position.z - currentP / 4);
            nextFire = Time.time + fireRate;
            ShuVariantA newOj1 = Instantiate(smallPrefab, xyz, transform.rotation) as ShuVariantA;

            newOj1.curDir = Vector3.left;

        }
	}
}
