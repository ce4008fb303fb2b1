/*
 * Spawns a left-moving ShuVariantA or mushu01 every 1.5 seconds, but only while shuamt.amount
 * stays below 80 and PauseState.st is 0.
 */
using UnityEngine;

public class aaaxinshou07 : MonoBehaviour
{

    private float minP;
    public float currentP;
    private float maxP = 1f;

    private float fireRate = 1.5f;
    private float nextFire = 0.0f;

    public ShuVariantA smallPrefab;
    public mushu01 mediumPrefab;
    Vector3 xyz;

	// Use this for initialization
	void Start () {
    }
	
	// Update is called once per frame
	void Update () {
        if (Time.time > nextFire && shuamt.amount < 80 && PauseState.st == 0)
        {
            // minP defaults to 0, so the draw is 0 to 1: 80% ShuVariantA and 20% mushu01.
            currentP = Random.Range(minP, maxP);
            xyz = new Vector3(transform.position.x, transform.position.y, transform.position.z - currentP / 4);
            // nextFire advances whatever the draw, so a draw of exactly 1, which matches neither
            // branch, spends the turn without spawning.
            nextFire = Time.time + fireRate;
            if (currentP < .8f)
            {
                ShuVariantA newOj1 = Instantiate(smallPrefab, xyz, transform.rotation) as ShuVariantA;

                newOj1.curDir = Vector3.left;
            }
            else if (currentP < 1f)  //0.2
            {
                mushu01 newOj2 = Instantiate(mediumPrefab, xyz, transform.rotation) as mushu01;

                newOj2.curDir = Vector3.left;
            }

        }
	}
}
