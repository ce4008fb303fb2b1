/*
 * While shuamt.amount is under 80 and PauseState.st is 0, spawns a left-moving enemy every 1.5
 * seconds, picking ShuVariantA, mushu01 or RatController2 by a single uniform draw.
 */
using UnityEngine;

public class aaaxinshou011 : MonoBehaviour
{

    private float minP;
    public float currentP;
    private float maxP = 1f;

    private float fireRate = 1.5f;
    private float nextFire = 0.0f;

    public ShuVariantA smallPrefab;
    public mushu01 mediumPrefab;
    public RatController2 largePrefab;
    Vector3 xyz;

	// Use this for initialization
	void Start () {
    }
	
	// Update is called once per frame
	void Update () {
        if (Time.time > nextFire && shuamt.amount < 80 && PauseState.st == 0)
        {
            // minP is left at 0, so the draw spans 0 to 1: under 0.5 gives ShuVariantA (50%), 0.5
            // to 0.8 gives mushu01 (30%), and 0.8 up gives RatController2 (20%).
            currentP = Random.Range(minP, maxP);
            // The same draw moves the spawn point by up to 0.25 toward negative z, e.g. 0.4 gives
            // 0.1.
            xyz = new Vector3(transform.position.x, transform.position.y, transform.position.z - currentP / 4);
            nextFire = Time.time + fireRate;
            if (currentP < .5f)
            {
                ShuVariantA newOj1 = Instantiate(smallPrefab, xyz, transform.rotation) as ShuVariantA;

                newOj1.curDir = Vector3.left;
            }
            else if (currentP < .8f)
            {
                mushu01 newOj2 = Instantiate(mediumPrefab, xyz, transform.rotation) as mushu01;

                newOj2.curDir = Vector3.left;
            }
            else if (currentP <= 1f)
            {
                RatController2 newOj3 = Instantiate(largePrefab, xyz, transform.rotation) as RatController2;

                newOj3.curDir = Vector3.left;
            }

        }
	}
}
