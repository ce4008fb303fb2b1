/*
 * Spawns a left-moving ShuVariantA, mushu01 or RatController2 every 1.5 seconds while
 * shuamt.amount is under 100 and PauseState.st is 0. A single uniform draw sets both the type and
 * a small z offset of the spawn point.
 */
using UnityEngine;

public class aaaxinshou08 : MonoBehaviour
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
        if (Time.time > nextFire && shuamt.amount < 100 && PauseState.st == 0)
        {
            // Since minP stays 0, a draw of, say, 0.75 lands in the 0.6 to 0.9 band and yields
            // mushu01. The split is 60/30/10.
            currentP = Random.Range(minP, maxP);
            // A quarter of the draw is subtracted from z, so that same 0.75 places the enemy
            // 0.1875 toward negative z.
            xyz = new Vector3(transform.position.x, transform.position.y, transform.position.z - currentP / 4);
            nextFire = Time.time + fireRate;
            if (currentP < .6f)  //0.6
            {
                ShuVariantA newOj1 = Instantiate(smallPrefab, xyz, transform.rotation) as ShuVariantA;

                newOj1.curDir = Vector3.left;
            }
            else if (currentP < .9f)  //0.3
            {
                mushu01 newOj2 = Instantiate(mediumPrefab, xyz, transform.rotation) as mushu01;

                newOj2.curDir = Vector3.left;
            }
            else if (currentP <= 1f)  //0.1
            {
                RatController2 newOj3 = Instantiate(largePrefab, xyz, transform.rotation) as RatController2;

                newOj3.curDir = Vector3.left;
            }

        }
	}
}
