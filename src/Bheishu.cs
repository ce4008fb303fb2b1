/*
 * Moves a sprite-animated entity along a grid of tagged trigger waypoints, taking damage and being
 * stunned by other tagged objects until its health runs out. Update picks the animation from state
 * and curDir, moves the transform by a speed lowered by pause and slowdown effects, and destroys
 * the entity once live drops below 1. OnTriggerEnter is where most outside influence arrives:
 * damage tags lower live, trap and turret tags start the speed coroutine, and waypoint tags snap
 * the entity onto the waypoint and choose a new curDir, sometimes at random. OnGUI draws a health
 * bar from live, and Start and OnDestroy keep the shuamt counters paired.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Bheishu : MonoBehaviour
{
    /// <summary>
    /// Base speed in units per second; trap coroutines and jiansu1 zones subtract from it and add
    /// back later, so it can reach zero or below while effects overlap.
    /// </summary>
    private float Speed = 6;
    /// <summary>
    /// Count of speed coroutines still running; state returns to Walking only when it falls back to
    /// 0.
    /// </summary>
    private int pauses = 0;

    private float speedModifier;

    private float currentSpeed;

    /// <summary>
    /// Bounds for the random roll at branching waypoints; with 0 and 1 every roll lands in [0,1],
    /// so each final "&lt;= 1" branch catches whatever the earlier thresholds leave.
    /// </summary>
    private float minP;

    private float maxP = 1;

    public float currentP;

    /// <summary>
    /// Health, starting at 8, which is also the full scale of the bar in OnGUI; Update destroys the
    /// entity once it is below 1, not at 0.
    /// </summary>
    private float live = 8;

    /// <summary>
    /// Spawn point for hit effects, refreshed each Update to the current position moved 2 units
    /// toward negative z; trigger handlers use the value from the latest Update.
    /// </summary>
    private Vector3 pos = new Vector3(0, 0,0);

    /// <summary>
    /// Unit direction of travel; an animation is chosen only when it equals one of the four
    /// in-plane axis vectors.
    /// </summary>
    public Vector3 curDir;

    public GameObject ExplosionEffect;

    public GameObject siwang;

    public GameObject HitEffect;

    public Texture live01;

    public Texture live02;

    /// <summary>
    /// Walking while moving normally, Collapsed while any speed coroutine is running.
    /// </summary>
    public State state;

    public enum State
    {
        Walking,
        Collapsed,
    }

    /// <summary>
    /// Counts this entity in both shuamt counters; OnDestroy takes both back off.
    /// </summary>
    void Start()
    {
        shuamt.amount++;
        shuamt.bossamt++;
    }

    void Update()
    {
        pos = new Vector3(transform.position.x, transform.position.y, transform.position.z-2f);
        // Collapsed animations: right and down share one argument set, left and up the other.
        if (state == State.Collapsed)
        {
            if (curDir == Vector3.right || curDir == Vector3.down)
            {
                GetComponent<aniSprite>().PlayAnimation(10, 6, 1, 3, 8, 10, 1);
            }
        }
        if (state == State.Collapsed)
        {
            if (curDir == Vector3.left || curDir == Vector3.up)
            {
                GetComponent<aniSprite>().PlayAnimation(10, 6, 1, 4, 8, 10, 1);
            }
        }
        // Walking uses a separate PlayAnimation call for each of the four directions; a curDir off
        // these axes, such as the forward vector set by the lives trigger, plays none.
        if (state == State.Walking)
        {
            if (curDir == Vector3.up)
            {
                GetComponent<aniSprite>().PlayAnimation(10, 6, 0, 2, 6, 7, 0);
            }
            if (curDir == Vector3.right)
            {
                GetComponent<aniSprite>().PlayAnimation(10, 6, 0, 0, 10, 10, 0);
            }
            if (curDir == Vector3.left)
            {
                GetComponent<aniSprite>().PlayAnimation(10, 6, 0, 1, 10, 10, 0);
            }
            if (curDir == Vector3.down)
            {
                GetComponent<aniSprite>().PlayAnimation(10, 6, 0, 5, 6, 7, 0);
            }
        }
        // While PauseState.st is 1 the modifier of -12 brings any Speed up to 12 to zero or less,
        // which the clamp turns into a standstill; an st value other than 0 or 1 keeps the
        // previous modifier.
        if(PauseState.st == 1)
        {
            speedModifier = -12;
        }
        if(PauseState.st == 0)
        {
            speedModifier = 0;
        }
        currentSpeed = Speed + speedModifier;
        // The clamp keeps overlapping slowdowns from reversing motion: inside a jiansu1 zone Speed
        // is 2, a trap then takes it to -4, and that becomes 0 here instead of moving backwards.
        if(currentSpeed < 0f)
        {
            currentSpeed = 0f;
        }
        // Scaled by frame time so movement is in units per second; Translate moves in local space.
        float speed = currentSpeed * Time.deltaTime;
        transform.Translate(curDir * speed);
        // Death is checked here rather than in the trigger handler, so a lethal hit takes effect
        // on the next Update. Unity defers Destroy to the end of the frame, so transform.position
        // is still valid for the two spawns that follow.
        if(live<1)
        {
            Destroy(gameObject);
            Instantiate(ExplosionEffect, transform.position, transform.rotation);
            Instantiate(siwang, transform.position, transform.rotation);
        }
    }

    /// <summary>
    /// Each tag is tested with its own if; an object has a single tag, so at most one branch runs
    /// per trigger.
    /// </summary>
    void OnTriggerEnter(Collider otherObject)
    {
        if (otherObject.tag == "lives")
        {
            // Touching a lives trigger zeroes both lives counters and turns curDir to forward, so
            // the entity leaves the plane of the four waypoint directions.
            GameHud.lives = 0;
            taskJB.lives = 0;
            curDir = Vector3.forward;
        }
        if (otherObject.tag == "ciwei")
        {
            var cw = (Crawler)otherObject.gameObject.GetComponent(typeof(Crawler));
            // A ciwei only hurts when its move field is 1.
            if (cw.move == 1)
            {
                // Damage of 5 out of 8: a second such hit leaves -2, and the entity is removed on
                // the next Update.
                live += -5;
                Instantiate(HitEffect, pos, transform.rotation);
            }
        }
        // These tags set live to 0, so the next Update destroys the entity whatever its health
        // was.
        if (otherObject.tag == "jxshukill"|| otherObject.tag == "szskill")
        {
            live = 0;
            Instantiate(HitEffect, transform.position, transform.rotation);
        }
        if (otherObject.tag == "DQprojectile")
        {
            // Small chip damage: at 0.9 per proEEL hit, seven hits leave 1.7 and the eighth leaves
            // 0.8, below the death threshold of 1.
            live += -0.4f;
            Instantiate(HitEffect, pos, transform.rotation);
        }
        if (otherObject.tag == "projectile")
        {
            live += -5;
            Instantiate(HitEffect, pos, transform.rotation);
        }
        if (otherObject.tag == "proEEL")
        {
            live += -0.9f;
            Instantiate(HitEffect, pos, transform.rotation);
        }
        if (otherObject.tag == "projectileEE")
        {
            live += -0.7f;
            Instantiate(HitEffect, pos, transform.rotation);
        }
        // Trap and turret tags all collapse the entity, start a speed coroutine and have the
        // touched object remove itself through its own method.
        if (otherObject.tag == "jiazi")
        {
            state = State.Collapsed;
            StartCoroutine(speed());
            var gge = (BearTrap)otherObject.gameObject.GetComponent(typeof(BearTrap));
            gge.destroyJiazi();
        }
        if (otherObject.tag == "jiazi01")
        {
            state = State.Collapsed;
            StartCoroutine(speed());
            var gge = (TutorialBearTrap)otherObject.gameObject.GetComponent(typeof(TutorialBearTrap));
            gge.destroyJiazi();
        }
        if (otherObject.tag == "jiazilevel")
        {
            state = State.Collapsed;
            StartCoroutine(speed());
            var gge = (Jiazilevel)otherObject.gameObject.GetComponent(typeof(Jiazilevel));
            gge.destroyJiazi();
        }

        if (otherObject.tag == "eee")
        {
            state = State.Collapsed;
            StartCoroutine(speed());
            var gge = (DirectionalTurret)otherObject.gameObject.GetComponent(typeof(DirectionalTurret));
            gge.destroyeee();
        }
        if (otherObject.tag == "eee03")
        {
            state = State.Collapsed;
            StartCoroutine(speed());
            var gge = (EyeEnemy)otherObject.gameObject.GetComponent(typeof(EyeEnemy));
            gge.destroyeee();
        }
        if (otherObject.tag == "eeelevel")
        {
            state = State.Collapsed;
            StartCoroutine(speed());
            var gge = (eeelevel)otherObject.gameObject.GetComponent(typeof(eeelevel));
            gge.destroyeee();
        }
        // Slowdown zone: Speed drops by 4 on entry and OnTriggerExit adds it back.
        if(otherObject.tag == "jiansu1")
        {
            Speed += -4;
        }
        // shikuai reverses the direction along its own axis; -Vector3.left is Vector3.right.
        if(otherObject.tag == "shikuai")
        {
            if(curDir == Vector3.left)
            {
                curDir = -Vector3.left;
            }
            else if(curDir == Vector3.right)
            {
                curDir = Vector3.left;
            }
            else if (curDir == Vector3.up)
            {
                curDir = Vector3.down;
            }
            else if (curDir == Vector3.down)
            {
                curDir = Vector3.up;
            }
        }
        // Same collapse as the traps; the Barricade is also set to its close state before
        // Destroyzs is called.
        if (otherObject.tag == "bd")
        {
            state = State.Collapsed;
            StartCoroutine(speed());
            var gge = (Barricade)otherObject.gameObject.GetComponent(typeof(Barricade));
            gge.state = Barricade.State.close;
            gge.Destroyzs();
        }
        // Waypoint tags first move the entity onto the waypoint's x and y, keeping its own z, so
        // the new direction starts from the waypoint itself rather than from wherever the trigger
        // was entered.
        if (otherObject.tag == "FRBL")
        {
            transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);
            // Roll in [0,1]: below 0.25 goes left, below 0.5 right, and everything else, half the
            // rolls, up.
            currentP = Random.Range(minP, maxP);
            if (currentP < 1f/4)
            {
                curDir = Vector3.left;
            }
            else if (currentP < 2f/4f)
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
            currentP = Random.Range(minP, maxP);
            // Three quarters of rolls go left, the rest down.
            if (currentP < 3f / 4f)
            {
                curDir = Vector3.left;
            }
            else if (currentP <= 1f)
            {
                curDir = Vector3.down;
            }
        }
        if (otherObject.tag == "UURL")
        {
            transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);
            // Thresholds 0.9 and 0.95 split rolls into 90% up, 5% left and 5% right.
            currentP = Random.Range(minP, maxP);
            if (currentP < 9f / 10)
            {
                curDir = Vector3.up;
            }
            else if (currentP < 95f/100)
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
            currentP = Random.Range(minP, maxP);
            if (currentP < 9f / 10)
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
            currentP = Random.Range(minP, maxP);
            // 80% up, 10% down, 10% left.
            if (currentP < 8f / 10)
            {
                curDir = Vector3.up;
            }
            else if (currentP < 9f / 10)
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
            currentP = Random.Range(minP, maxP);
            // Roughly equal thirds: left, up, right.
            if (currentP < 0.33f)
            {
                curDir = Vector3.left;
            }
            else if (currentP < 0.66f)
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
            currentP = Random.Range(minP, maxP);
            // 30% right, 70% up.
            if (currentP < 0.3f)
            {
                curDir = Vector3.right;
            }
            else if (currentP <= 1)
            {
                curDir = Vector3.up;
            }
        }
        if (otherObject.tag == "RBL")
        {
            transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);
            currentP = Random.Range(minP, maxP);
            // 33% right, 67% left.
            if (currentP < 0.33f)
            {
                curDir = Vector3.right;
            }
            else if (currentP <= 1)
            {
                curDir = Vector3.left;
            }
        }
        if (otherObject.tag == "FBL")
        {
            transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);
            currentP = Random.Range(minP, maxP);
            // 80% up, 20% left.
            if (currentP < 0.8f)
            {
                curDir = Vector3.up;
            }
            else if (currentP <= 1)
            {
                curDir = Vector3.left;
            }
        }
        if (otherObject.tag == "FB")
        {
            transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);
            // FB, RB and BL each set one fixed direction whatever currentP holds.
            currentP = Random.Range(minP, maxP);
                curDir = Vector3.up;
        }
        if (otherObject.tag == "FR")
        {
            transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);
            currentP = Random.Range(minP, maxP);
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
            if (currentP < 0.8f)
            {
                curDir = Vector3.up;
            }
            else if (currentP <= 1)
            {
                curDir = Vector3.left;
            }
        }
        // Single-exit waypoints with no roll: F and UU lead up, R right, B down, L left.
        if (otherObject.tag == "F")
        {
            transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);
            curDir = Vector3.up;
        }
        if (otherObject.tag == "UU")
        {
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

    /// <summary>
    /// Undoes the jiansu1 slowdown from OnTriggerEnter, so Speed returns to its earlier value when
    /// the zone is left.
    /// </summary>
    void OnTriggerExit(Collider otherObject)
    {
        if (otherObject.tag == "jiansu1")
        {
            Speed += 4;
        }
    }

    /// <summary>
    /// Draws the health bar on each GUI pass: a full-width background texture and a foreground
    /// scaled by live out of 8.
    /// </summary>
    void OnGUI()
    {
        Vector3 point2 = Camera.main.WorldToScreenPoint(this.gameObject.transform.position);
        // GUI coordinates grow downward from the top of the screen while screen points grow
        // upward, hence the flip; this local pos hides the field of the same name.
        Vector3 pos = new Vector3(point2.x, Screen.height - point2.y, 0);
        // The bar is 30 by 3 pixels, centred by the 15-pixel offset and drawn 40 pixels above the
        // entity; at live 3 the foreground is 30*3/8 = 11.25 pixels wide.
        GUI.DrawTexture(new Rect(pos.x - 15, pos.y - 40, 30, 3), live01);
        GUI.DrawTexture(new Rect(pos.x - 15, pos.y - 40, 30 * live / 8, 3), live02);
    }

    /// <summary>
    /// Slows and collapses the entity for one second. Each call subtracts 6 and later adds it back,
    /// so overlapping calls stack, and pauses counts the running ones so only the last to finish
    /// returns state to Walking. Example: two traps 0.5 s apart drop Speed from 6 to 0 and then to
    /// -6, which Update clamps to 0; at 1 s it is back to 0 and still Collapsed, and at 1.5 s it is
    /// 6 and Walking.
    /// </summary>
    IEnumerator speed()
    {
        pauses++;
        Speed += -6;
        yield return new WaitForSeconds(1.0f);
        Speed += 6;
        pauses--;
        if (pauses==0) state = State.Walking;
    }

    /// <summary>
    /// Runs whenever the object is destroyed, not only on death: it adds to both kill counters and
    /// removes this entity from the shuamt counts added in Start.
    /// </summary>
    void OnDestroy()
    {
        GameProgress.killamount++;
        taskJB.killboss++;
        shuamt.amount +=-1;
        shuamt.bossamt += -1;
    }
}
