/*
 * Every 1.5 seconds, while shuamt.amount is below 80 and PauseState.st is 0, spawns a left-moving
 * ShuVariantA, mushu01 or Bbaishu. One uniform draw picks the type and also shifts the spawn point
 * along z.
 */
using UnityEngine;

public class aaaxinshou010 : MonoBehaviour
{

    private float minP;
    public float currentP;
    private float maxP = 1f;

    private float fireRate = 1.5f;
    private float nextFire = 0.0f;

    public ShuVariantA smallPrefab;
    public mushu01 mediumPrefab;
    public Bbaishu whiteRatPrefab;
    Vector3 xyz;

	// Use this for initialization
	void Start () {
    }
	
	// Update is called once per frame
	void Update () {
        if (Time.time > nextFire && shuamt.amount < 80 && PauseState.st == 0)
        {
            // minP stays 0, so the draw is 0 to 1: below 0.5 gives ShuVariantA (half), 0.5 to 0.65
            // gives mushu01 (15%), and the rest gives Bbaishu (35%).
            currentP = Random.Range(minP, maxP);
            // A quarter of the draw comes off z, e.g. a draw of 0.8 places the enemy 0.2 toward
            // negative z.
            xyz = new Vector3(transform.position.x, transform.position.y, transform.position.z - currentP / 4);
            nextFire = Time.time + fireRate;
            if (currentP < .5f)
            {
                ShuVariantA newOj1 = Instantiate(smallPrefab, xyz, transform.rotation) as ShuVariantA;

                newOj1.curDir = Vector3.left;
            }
            else if (currentP < .65f)
            {
                mushu01 newOj2 = Instantiate(mediumPrefab, xyz, transform.rotation) as mushu01;

                newOj2.curDir = Vector3.left;
            }
            else if (currentP <= 1f)
            {
                Bbaishu newOj3 = Instantiate(whiteRatPrefab, xyz, transform.rotation) as Bbaishu;

                newOj3.curDir = Vector3.left;
            }

        }
	}
}
