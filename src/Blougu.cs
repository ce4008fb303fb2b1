/*
 * Drives an enemy that moves along curDir every frame, turns at tagged waypoint triggers, takes
 * damage or buffs from other tagged triggers, and draws a health bar above itself. Update picks a
 * sprite animation from state and curDir, applies movement and fireball spawning, and destroys the
 * object once live falls below 1. The trigger handlers and the speed coroutine change Speed, live,
 * fire, state and curDir, which Update reads on its next run. Start and OnDestroy keep the shuamt
 * counters balanced, and OnDestroy also adds to the kill counts when the object died from damage.
 */
using UnityEngine;
using System.Collections;


public class Blougu : MonoBehaviour
{
    /// <summary>
    /// Base units per second. The speed coroutine subtracts exactly 8 and adds it back, so one trap
    /// stops an unbuffed enemy for a second. Speed can go negative when slows stack, e.g. 8 - 5
    /// (jiansu1) - 8 (coroutine) = -5, and Update then clamps the step to 0.
    /// </summary>
    private float Speed = 8f;
    // Speed held back while a block pins Speed at 0, given back when the block is left.
    private float heldSpeed;
    /// <summary>
    /// Bounds for Random.Range in the waypoint choices. With 0 and 1 the float overload returns a
    /// value in [0, 1], so the final '&lt;= 1' branch of each chain catches whatever the earlier
    /// thresholds leave.
    /// </summary>
    private float minP;
    private float maxP = 1f;
    /// <summary>
    /// Holds the last random roll; the F, R, B and L waypoints leave it unchanged.
    /// </summary>
    public float currentP;
    /// <summary>
    /// Health. The bar in OnGUI treats 15 as full, and Update destroys the object once live is
    /// below 1, so 0.5 already counts as dead.
    /// </summary>
    private float live = 15f;
    public Vector3 curDir;
    public GameObject BurstPrefab;
    public GameObject siwang;
    public GameObject BloodEffect;
    public GameObject HitEffect;
    public GameObject bflive;
    public GameObject bfspeed;

    public Texture live01;
    public Texture live02;
    /// <summary>
    /// Set only while touching a collider tagged shikuai; Update then spawns fireballs while it is
    /// true.
    /// </summary>
    public bool fire;
    private float nextFire;
    public BLGfire FireballPrefab;

    public enum State
    {
        Moving,
        Broken
    }
    /// <summary>
    /// Selects between the two animation sets in Update. Broken is set by obstacles and traps, and
    /// is cleared on leaving the obstacle or when the speed coroutine ends.
    /// </summary>
    public State state;

    public AudioSource AttackAudio;
    private GameObject sound;

    void Start()
    {
        // Looked up by name once and used in Update for the death sound, so the scene needs an
        // object with this name.
        sound = GameObject.Find("sound");
        // Paired with the decrements in OnDestroy, which run on every destruction, so these
        // counters track live instances.
        shuamt.bossamt++;
        shuamt.amount++;
    }

    void Update()
    {
        // Within each state the four calls differ in one argument, chosen by curDir. Any other
        // curDir, such as forward after the lives trigger, plays no animation this frame.
        if (state == State.Moving)
        {
            if (curDir == Vector3.up)
            {
                GetComponent<aniSprite>().PlayAnimation(8, 8, 0, 2, 8, 10, 0);
            }
            if (curDir == Vector3.right)
            {
                GetComponent<aniSprite>().PlayAnimation(8, 8, 0, 1, 8, 10, 0);
            }
            if (curDir == Vector3.left)
            {
                GetComponent<aniSprite>().PlayAnimation(8, 8, 0, 0, 8, 10, 0);
            }
            if (curDir == Vector3.down)
            {
                GetComponent<aniSprite>().PlayAnimation(8, 8, 0, 3, 8, 10, 0);
            }
        }
        if (state == State.Broken)
        {
            if (curDir == Vector3.right)
            {
                GetComponent<aniSprite>().PlayAnimation(8, 8, 0, 7, 6, 18, 0);
            }
            if (curDir == Vector3.down)
            {
                GetComponent<aniSprite>().PlayAnimation(8, 8, 0, 5, 6, 18, 0);
            }
            if (curDir == Vector3.left)
            {
                GetComponent<aniSprite>().PlayAnimation(8, 8, 0, 6, 6, 18, 0);
            }
            if (curDir == Vector3.up)
            {
                GetComponent<aniSprite>().PlayAnimation(8, 8, 0, 4, 6, 18, 0);
            }
        }
        // Copied every frame, so changes to the shared effect volume apply at once.
        AttackAudio.volume = audio00.EffectVolume;
        // Destroy takes effect at the end of the frame, so the effects below still spawn at the
        // current position and the rest of Update still runs this time.
        if (live < 1)
        {
            sound.GetComponent<audio00>().YsDeathSound.Play();
            Destroy(gameObject);
            Instantiate(BurstPrefab, transform.position, transform.rotation);
            Instantiate(siwang, transform.position, transform.rotation);

        }
        // Frame-rate independent step. The clamp stops a negative Speed from moving the enemy
        // backwards.
        var thisMovement = Speed * Time.deltaTime;
        if (thisMovement < 0) thisMovement = 0;
        transform.Translate(curDir * thisMovement);

        if (fire && Time.time > nextFire)
        {
            // Set before spawning, so at most five fireballs a second appear while fire stays
            // true.
            nextFire = Time.time + .2f;
            BLGfire fireball = Instantiate(FireballPrefab, transform.position, transform.rotation) as BLGfire;
            // The fireball gets the enemy's direction once, at spawn. Later turns do not change
            // it.
            fireball.curDir = curDir;
        }

    }

    void OnTriggerStay(Collider otherObject)
    {
        // Runs every frame while touching the obstacle, so Speed is held at 0 even if something
        // else changes it meanwhile; such changes are kept in heldSpeed.
        if (otherObject.tag == "shikuai")
        {
            heldSpeed += Speed;
            Speed = 0;
            // Setting fire and Broken on every stay keeps them on, even if a trap coroutine that
            // ends meanwhile sets state back to Moving.
            fire = true;
            state = State.Broken;
        }
    }
    /// <summary>
    /// Reacts to the tag of the entering collider. Each waypoint block first moves the enemy to the
    /// marker's x and y and keeps its own z, so the new direction starts exactly on the marker
    /// rather than where the trigger was first touched.
    /// </summary>
    void OnTriggerEnter(Collider otherObject)
    {
        if(otherObject.tag == "lives")
        {
            // Zeroes both shared lives counters and sends the enemy along forward, which no
            // animation branch in Update matches.
            GameHud.lives = 0;
            taskJB.lives = 0;
            curDir = Vector3.forward;
        }
        if(otherObject.tag == "ciwei")
        {
            Crawler cwl = (Crawler)otherObject.gameObject.GetComponent("Crawler");
            // Damage applies only while the Crawler's move field equals 1. Any other value leaves
            // live unchanged.
            if (cwl.move == 1)
            {
                live += -3;
                Instantiate(HitEffect, transform.position, Quaternion.identity);
            }
        }
        if (otherObject.tag == "jxshukill" || otherObject.tag == "szskill")
        {
            // Sets live to 0 outright, so the next Update destroys the enemy and OnDestroy counts
            // it as a kill.
            live = 0;
            Instantiate(BloodEffect, transform.position, Quaternion.identity);
        }
        if(otherObject.tag == "DQprojectile")
        {
            live += -.4f;
            Instantiate(HitEffect, transform.position, Quaternion.identity);
        }
        if (otherObject.tag == "projectile")
        {
            live += -5f;
            Instantiate(HitEffect, transform.position, Quaternion.identity);
        }

        if (otherObject.tag == "proEEL")
        {
            live += -.6f;
            Instantiate(HitEffect, transform.position, Quaternion.identity);
        }
        if (otherObject.tag == "projectileEE")
        {
            live += -.4f;
            Instantiate(HitEffect, transform.position, Quaternion.identity);
        }
        if (otherObject.tag == "speedskill")
        {
            // Adds to Speed with nothing here taking it back. While the enemy is blocked, the gain
            // collects in heldSpeed and is returned on exit.
            Speed += 5f;
            Instantiate(bfspeed, transform.position, Quaternion.identity);
        }
        if (otherObject.tag == "liveskill")
        {
            // Not capped: 15 + 8 = 23 makes the bar in OnGUI about 61 pixels wide instead of 40.
            live += 8f;
            Instantiate(bflive, transform.position, Quaternion.identity);
        }
        if (otherObject.tag == "jiazi")
        {
            state = State.Broken;
            AttackAudio.Play();
            // Each hit starts its own coroutine, so two traps within one second take Speed down by
            // 16 before each adds its 8 back.
            StartCoroutine(speed());
            BearTrap jia = (BearTrap)otherObject.gameObject.GetComponent("BearTrap");
            jia.destroyJiazi();
        }
        if (otherObject.tag == "jiazilevel")
        {
            state = State.Broken;
            AttackAudio.Play();
            StartCoroutine(speed());
            Jiazilevel jiazil = (Jiazilevel)otherObject.gameObject.GetComponent("Jiazilevel");
            jiazil.destroyJiazi();
        }
        if (otherObject.tag == "jiansu1")
        {
            // Undone by the matching +5 in OnTriggerExit. Entries and exits must pair up for Speed
            // to return to its value.
            Speed += -5f;
        }
        if (otherObject.tag == "shikuai")
        { 
            // Only starts the sound. OnTriggerStay pins Speed and OnTriggerExit stops the sound.
            AttackAudio.Play();
        }
        if (otherObject.tag == "bd")
        {
            // Slows like a trap but leaves state and sound alone. The coroutine still stops
            // AttackAudio and sets Moving when it ends.
            StartCoroutine(speed());
            Barricade bdd = (Barricade)otherObject.gameObject.GetComponent("Barricade");
            bdd.state = Barricade.State.close;
            bdd.Destroyzs();
        }
        if (otherObject.tag == "FRBL")
        {
            transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);
            // The roll picks left below 0.25, right from 0.25 to 0.5 and up for the remaining
            // half; e.g. 0.3 goes right.
            currentP = Random.Range(minP, maxP);
            if (currentP < 0.25f)
            {
                curDir = Vector3.left;
            }
            else if (currentP < 0.5f)
            {
                curDir = Vector3.right;
            }
            else if (currentP <= 1)
            {
                curDir = Vector3.up;
            }
        }

        if (otherObject.tag == "LLD")
        {
            transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);
            // Three chances in four of turning left, otherwise down.
            currentP = Random.Range(minP, maxP);
            if (currentP < 0.75f)
            {
                curDir = Vector3.left;
            }
            else if (currentP <= 1)
            {
                curDir = Vector3.down;
            }
        }


        if (otherObject.tag == "UURL")
        {
            transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);
            // Up for 0.9 of the range, left for 0.05 and right for the last 0.05.
            currentP = Random.Range(minP, maxP);
            if (currentP < 0.9f)
            {
                curDir = Vector3.up;
            }
            else if (currentP < 0.95f)
            {
                curDir = Vector3.left;
            }
            else if (currentP <= 1)
            {
                curDir = Vector3.right;
            }
        }
        if (otherObject.tag == "UURD")
        {
            transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);
            // Nine chances in ten of going up, otherwise right.
            currentP = Random.Range(minP, maxP);
            if (currentP < 0.9f)
            {
                curDir = Vector3.up;
            }
            else if (currentP <= 1)
            {
                curDir = Vector3.right;
            }
        }
        if (otherObject.tag == "UULD")
        {
            transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);
            // Up for 0.8 of the range, down for 0.1 and left for the last 0.1.
            currentP = Random.Range(minP, maxP);
            if (currentP < 0.8f)
            {
                curDir = Vector3.up;
            }
            else if (currentP < 0.9f)
            {
                curDir = Vector3.down;
            }
            else if (currentP <= 1)
            {
                curDir = Vector3.left;
            }
        }


        if (otherObject.tag == "FRL")
        {
            transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);
            // Left for 0.2, up for 0.6 and right for the last 0.2; e.g. 0.85 turns right.
            currentP = Random.Range(minP, maxP);
            if (currentP < 0.2f)
            {
                curDir = Vector3.left;
            }
            else if (currentP < 0.8f)
            {
                curDir = Vector3.up;
            }
            else if (currentP <= 1)
            {
                curDir = Vector3.right;
            }
        }
        if (otherObject.tag == "FRB")
        {
            transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);
            // Right for 0.2, down for 0.15 and up for the remaining 0.65.
            currentP = Random.Range(minP, maxP);
            if (currentP < 0.2f)
            {
                curDir = Vector3.right;
            }
            else if (currentP < 0.35f)
            {
                curDir = Vector3.down;
            }
            else if (currentP <= 1)
            {
                curDir = Vector3.up;
            }
        }
        if (otherObject.tag == "RBL")
        {
            transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);
            // Right for 0.33, down for 0.27 and left for the remaining 0.4.
            currentP = Random.Range(minP, maxP);
            if (currentP < 0.33f)
            {
                curDir = Vector3.right;
            }
            else if (currentP < 0.6f)
            {
                curDir = Vector3.down;
            }
            else if (currentP <= 1)
            {
                curDir = Vector3.left;
            }
        }
        if (otherObject.tag == "FBL")
        {
            transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);
            // Up for 0.6, down for 0.15 and left for the remaining 0.25.
            currentP = Random.Range(minP, maxP);
            if (currentP < 0.6f)
            {
                curDir = Vector3.up;
            }
            else if (currentP < 0.75f)
            {
                curDir = Vector3.down;
            }
            else if (currentP <= 1)
            {
                curDir = Vector3.left;
            }
        }
        if (otherObject.tag == "FB")
        {
            transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);
            // Here and in the RB and BL blocks, the roll only updates currentP; the direction is
            // fixed.
            currentP = Random.Range(minP, maxP);
            curDir = Vector3.up;
        }
        if (otherObject.tag == "FR")
        {
            transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);
            currentP = Random.Range(minP, maxP);
            // Four chances in five of going up, otherwise right.
            if (currentP < 0.8f)
            {
                curDir = Vector3.up;
            }
            else if (currentP <= 1)
            {
                curDir = Vector3.right;
            }
        }
        if (otherObject.tag == "RB")
        {
            transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);
            currentP = Random.Range(minP, maxP);
            curDir = Vector3.right;
        }
        if (otherObject.tag == "BL")
        {
            transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);
            currentP = Random.Range(minP, maxP);
            curDir = Vector3.left;
        }
        if (otherObject.tag == "FL")
        {
            transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);
            currentP = Random.Range(minP, maxP);
            // Four chances in five of going up, otherwise left.
            if (currentP < 0.8f)
            {
                curDir = Vector3.up;
            }
            else if (currentP <= 1)
            {
                curDir = Vector3.left;
            }
        }
        if (otherObject.tag == "F")
        {
            // The fixed-direction markers snap the same way but neither roll nor touch currentP.
            transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);
            curDir = Vector3.up;
        }
        if (otherObject.tag == "R")
        {
            transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);
            curDir = Vector3.right;
        }
        if (otherObject.tag == "B")
        {
            transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);
            curDir = Vector3.down;
        }
        if (otherObject.tag == "L")
        {
            transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);
            curDir = Vector3.left;
        }
    }
    void OnTriggerExit(Collider otherObject)
    {
        if (otherObject.tag == "jiansu1")
        {
            Speed += 5f;
        }
        if (otherObject.tag == "shikuai")
        {
            // Gives back the speed held while blocked, so buffs and slows still balance.
            Speed += heldSpeed;
            // Cleared so the next block starts collecting from zero.
            heldSpeed = 0;
            // Turning fire off ends the fireball stream that Update ran while the enemy was
            // blocked.
            fire = false;
            AttackAudio.Stop();
            state = State.Moving;
        }
    }


    void OnGUI()
    {
        // Converts the world position to screen pixels. GUI y grows downward while screen y grows
        // upward, so the next line flips it.
        var posh = Camera.main.WorldToScreenPoint(gameObject.transform.position);
        var pos = new Vector3(posh.x, Screen.height - posh.y, 0);
        // Background bar, 40 by 3 pixels, centred on the enemy and 40 pixels above it.
        GUI.DrawTexture(new Rect(pos.x - 20, pos.y - 40, 40, 3), live01);
        // Width scales with live out of 15: live 7.5 gives 20 pixels.
        GUI.DrawTexture(new Rect(pos.x - 20, pos.y - 40, 40 * live / 15, 3), live02);
    }
    /// <summary>
    /// Lowers Speed by 8 for one second of game time, then restores it and returns to Moving.
    /// Adding rather than assigning lets it combine with other changes made to Speed meanwhile.
    /// </summary>
    IEnumerator speed()
    {
        Speed += -8;
        yield return new WaitForSeconds(1);
        Speed += 8;
        AttackAudio.Stop();
        state = State.Moving;
    }

    void OnDestroy()
    {
        // Runs on any destruction of the object, including scene unload. The alive counters are
        // updated then as well, but the kill counts only when live has dropped below 1.
        if (live < 1)
        {
            GameProgress.killamount++;
            taskJB.killboss++;
        }
        shuamt.bossamt += -1;
        shuamt.amount += -1;
    }

}
