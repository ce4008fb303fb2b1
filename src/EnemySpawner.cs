/*
 * Spawns one of three left-moving enemy prefabs at this object whenever the timer has elapsed,
 * shuamt.amount is below 80 and stop1.st is 0. One uniform draw picks the type and also pulls the
 * spawn point along z. A coroutine started once in Start changes the spawn interval over the first
 * 80 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EnemySpawner : MonoBehaviour
{

    private float minP;
    public float currentP;
    private float maxP = 1f;

    private float fireRate = 5f;
    private float nextFire = 0.0f;

    public GridMover smallPrefab;
    public mushu mediumPrefab;
    public RatController2 largePrefab;
    Vector3 xyz;

	// Use this for initialization
	void Start () {
        StartCoroutine(time());
    }
	
	// Update is called once per frame
	void Update () {
        if (Time.time > nextFire&&shuamt.amount<80&&stop1.st==0)
        {
            // minP is never assigned, so it stays 0 and the draw falls between 0 and 1: 70%
            // GridMover, 20% mushu, 10% RatController2.
            currentP = Random.Range(minP, maxP);
            // The timer advances before the type is chosen, so a draw of 0.9 or more while
            // GameProgress.TitleLevel is below 2 spawns nothing and still uses up the turn.
            nextFire = Time.time + fireRate;
            // Half the draw comes off z, e.g. 0.6 places the enemy 0.3 toward negative z.
            xyz = new Vector3(transform.position.x, transform.position.y, transform.position.z - currentP / 2);
            if (currentP < .7f)  //0.7
            {
                GridMover newOj1 = Instantiate(smallPrefab, xyz, transform.rotation) as GridMover;

                newOj1.curDir = Vector3.left;
            }
            else if (currentP < .9f)  //0.2
            {
                mushu newOj2 = Instantiate(mediumPrefab, xyz, transform.rotation) as mushu;

                newOj2.curDir = Vector3.left;
            }
            else if (currentP <= 1f&&GameProgress.TitleLevel>=2)  //0.1
            {
                RatController2 newOj3 = Instantiate(largePrefab, xyz, transform.rotation) as RatController2;

                newOj3.curDir = Vector3.left;
            }

        }
	}
    /// <summary>
    /// The interval starts at 5 s, is 3 s from 20 s, 5 s from 50 s, and 3 s from 80 s onward.
    /// </summary>
    IEnumerator time()
    {
        yield return new WaitForSeconds(20f);
        fireRate = 3f;

        if(fireRate == 3f)
        {
            yield return new WaitForSeconds(30f);
            fireRate = 5f;
        }
        if(fireRate == 5f)
        {
            yield return new WaitForSeconds(30f);
            fireRate = 3f;
        }
    }
}
