/*
 * On the first frame PauseState.st is 0, spawns one right-moving enemy at its position,
 * ShuVariantA for draws below 0.7 and mushu01 otherwise, then destroys itself.
 */
using UnityEngine;

public class aaaxinshou05R : MonoBehaviour
{

    private float minP;
    public float currentP;
    private float maxP = 1f;

    public ShuVariantA smallPrefab;
    public mushu01 mediumPrefab;
    Vector3 xyz;

	// Use this for initialization
	void Start () {
    }
	
	// Update is called once per frame
	void Update () {
        if (PauseState.st == 0)
        {
            currentP = Random.Range(minP, maxP);
            xyz = new Vector3(transform.position.x, transform.position.y, transform.position.z - currentP / 4);

            if(currentP < .7f)
            {
                ShuVariantA newOj1 = Instantiate(smallPrefab, xyz, transform.rotation) as ShuVariantA;

                newOj1.curDir = Vector3.right;
            }
            else if(currentP < 1f)
            {
                mushu01 newOj2 = Instantiate(mediumPrefab, xyz, transform.rotation) as mushu01;

                newOj2.curDir = Vector3.right;
            }
            // Destroying the GameObject ends this component, so each placed spawner yields a
            // single enemy; it waits through any pause first.
            Destroy(gameObject);

        }
	}
}
