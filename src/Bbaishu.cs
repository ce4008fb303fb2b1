/*
 * Drives a walking enemy that moves in one axis direction at a time, picks sprite rows by
 * direction and state, and draws a health bar over itself. Trigger contacts do the rest: path
 * markers snap it to their center and choose a new direction, some by a weighted random draw;
 * projectiles and hazards lower its health; traps and barricades stun it for one second through
 * the speed coroutine. Update destroys the enemy once live falls below 1, and OnDestroy then
 * counts the kill. Start and OnDestroy keep the shared shuamt counters matched to the number of
 * live instances.
 */
using UnityEngine;
using System.Collections;

public class Bbaishu : MonoBehaviour {
    /// <summary>
    /// Base speed in units per second; stuns and jiansu1 zones subtract from it and add the amount
    /// back later, so it can reach zero or below, which Update clamps.
    /// </summary>
    private float Speed = 7.5f;
    /// <summary>
    /// Number of stun coroutines still running; state goes back to Walking only when this returns
    /// to zero.
    /// </summary>
    private int pauses = 0;
    /// <summary>
    /// Offset set from PauseState.st in Update; it keeps its last value when st is neither 0 nor 1.
    /// </summary>
    private float a;
    private float currentSpeed;
    private float maxP = 1.0f;
    /// <summary>
    /// minP is never assigned, so it stays 0 and direction draws fall in [0, 1] with both ends
    /// included.
    /// </summary>
    private float minP;
    public float currentP;
    public Vector3 curDir;
    public GameObject DropPrefab;
    public GameObject siwang;
    public GameObject HitEffect;
    /// <summary>
    /// Health out of 10; the bar in OnGUI scales by live / 10, and the enemy dies when live drops
    /// below 1.
    /// </summary>
    private float live = 10;
    public Texture live01;
    public Texture live02;
    /// <summary>
    /// Spawn point for hit effects, taken from the latest Update and moved 2 units down the z axis.
    /// </summary>
    Vector3 pos = new Vector3(0, 0,0);


    
    public enum State
    {
        Walking,
        Damaged
        
    }
    public State state;
    void Start()
    {
        // Counts this instance in the shared totals; OnDestroy undoes both increments.
        shuamt.amount++;
        shuamt.bossamt++;
    }
    void Update()
    {

        pos = new Vector3(transform.position.x, transform.position.y, transform.position.z - 2);
        // While Damaged, right and down share one animation row and left and up share another.
        if (state == State.Damaged)
        {
            if (curDir == Vector3.right || curDir == Vector3.down)
            {
                GetComponent<aniSprite>().PlayAnimation(10, 6, 1, 3, 8, 10, 1);

            }
        }
        if (state == State.Damaged )
        {
            if (curDir == Vector3.left || curDir == Vector3.up)
            {
                GetComponent<aniSprite>().PlayAnimation(10, 6, 1, 4, 8, 10, 1);

            }
        }
     

        // Walking picks one of four rows by direction; any other curDir, such as the forward
        // direction set by the lives trigger, matches none of them, so no PlayAnimation call is
        // made.
        if (state == State.Walking)
        {
            if (curDir == Vector3.up)

        {
            GetComponent<aniSprite>().PlayAnimation(10, 6, 0, 2, 6, 7, 0);
        }
       
        if (curDir == Vector3.right )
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

        // Destroy takes effect after this frame, so the drop and death prefabs can still spawn at
        // the current position; OnDestroy then sees live below 1 and counts the kill.
        if (live < 1)
        {
            Destroy(gameObject);
            Instantiate(DropPrefab, transform.position, transform.rotation);
            Instantiate(siwang, transform.position, transform.rotation);
        }



        // While st is 1 the -12 offset outweighs the base 7.5, so after the clamp the enemy stands
        // still.
        if (PauseState.st == 1)
        {
            a = -12;
        }
        if (PauseState.st == 0)
        {
            a = 0;
        }

        // Example: in a jiansu1 zone Speed is 2.5; a stun makes it -5, and the clamp below turns
        // that into 0 so the enemy does not walk backwards.
        currentSpeed = Speed + a;
        if (currentSpeed < 0)
        {
            currentSpeed = 0;
        }
        float moveAmountThisFrame = currentSpeed *Time.deltaTime;

        // Translate moves along local axes by default, so curDir is read relative to the object's
        // rotation.
        transform.Translate(curDir * moveAmountThisFrame);









    }
    /// <summary>
    /// Each tag has its own test, so a collider runs just the branch for its tag; movement markers
    /// copy the trigger's x and y and keep z, so each turn starts exactly at the marker's center.
    /// </summary>
    void OnTriggerEnter(Collider otherObject)
    {

        // Zeroes both lives counters and sends the enemy along the z axis, away from the four
        // walking directions.
        if (otherObject.tag == "lives")
        {
            GameHud.lives = 0;
            taskJB.lives = 0;

             curDir = Vector3.forward;
        }
        if (otherObject.tag == "ciwei")
        {


            // The collider must carry a Crawler component; the hit costs 5 health only when move
            // equals 1.
            Crawler cw = (Crawler)otherObject.gameObject.GetComponent("Crawler");
            if (cw.move == 1)
            {


                live += -5;
                Instantiate(HitEffect, pos, transform.rotation);

            }
                
            



        }
        // Either of these tags kills outright by setting health to 0.
        if (otherObject.tag == "jxshukill"|| otherObject.tag == "szskill")
        {


          
           



            live = 0;
            Instantiate(HitEffect, pos, transform.rotation);





            
        }
        // Damage per hit is 0.4 here, 5 for projectile, 0.9 for proEEL and 0.5 for projectileEE;
        // from full health two projectile hits reach 0, while 23 DQprojectile hits are needed to
        // fall below 1.
        if (otherObject.tag == "DQprojectile")
        {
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


            live += -0.5f;
            Instantiate(HitEffect, pos, transform.rotation);

        }
        // Trap-like tags down to eeelevel all stun for one second and then call a destroy method
        // on a component that the collider must carry.
        if (otherObject.tag == "jiazi")
        {
            state = State.Damaged;
            StartCoroutine(speed());

            BearTrap jiazi = (BearTrap)otherObject.gameObject.GetComponent("BearTrap");
            jiazi.destroyJiazi();
            
        }
        if (otherObject.tag == "jiazi01")
        {
            state = State.Damaged;
            StartCoroutine(speed());
            TutorialBearTrap jiazi = (TutorialBearTrap)otherObject.gameObject.GetComponent("TutorialBearTrap");
            jiazi.destroyJiazi();

        }
        if (otherObject.tag == "jiazilevel")
        {
            state = State.Damaged;
            StartCoroutine(speed());
            Jiazilevel jiazi = (Jiazilevel)otherObject.gameObject.GetComponent("Jiazilevel");
            jiazi.destroyJiazi();

        }
        if (otherObject.tag == "eee")
        {
            state = State.Damaged;
            StartCoroutine(speed());
            DirectionalTurret eee = (DirectionalTurret)otherObject.gameObject.GetComponent("DirectionalTurret");
            eee.destroyeee();

        }
        if (otherObject.tag == "eee03")
        {
            state = State.Damaged;
            StartCoroutine(speed());
            EyeEnemy eee = (EyeEnemy)otherObject.gameObject.GetComponent("EyeEnemy");
            eee.destroyeee();

        }
        if (otherObject.tag == "eeelevel")
        {
            state = State.Damaged;
            StartCoroutine(speed());
            eeelevel eee = (eeelevel)otherObject.gameObject.GetComponent("eeelevel");
            eee.destroyeee();

        }
        // OnTriggerExit adds the 5 back, and overlapping zones stack.
        if (otherObject.tag == "jiansu1")
        {

            Speed += -5;
        }

        // Reverses the current direction; any other direction, such as forward, is left as it is.
        if (otherObject.tag == "shikuai")
        {
            if (curDir == Vector3.left)
            {
                curDir = -Vector3.left;
            }
            else if (curDir == Vector3.right)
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

        // Sets the barricade to close before calling Destroyzs, and stuns the enemy the same way a
        // trap does.
        if (otherObject.tag == "bd")
        {
            state = State.Damaged;
            StartCoroutine(speed());
            Barricade bd = (Barricade)otherObject.gameObject.GetComponent("Barricade");
            bd.state = Barricade.State.close;
            bd.Destroyzs();

        }

        if (otherObject.tag == "FRBL")
        {

            transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);

            // Below 0.25 turns left, below 0.5 turns right, and the rest goes up, so a draw of 0.3
            // turns right; the last <= 1 test covers everything left, since draws never exceed 1.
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
            // 75% left, 25% down.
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
            // 90% up, 5% left, 5% right.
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
            // 90% up, 10% right.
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
            // 80% up, 10% down, 10% left.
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

            // Roughly one third each for left, up and right.
            currentP = Random.Range(minP, maxP);
            if (currentP < 0.33f)
            {
                curDir = Vector3.left;
            }
            else if (currentP < 0.66f)
            {
                curDir = Vector3.up;
            }
            else if (currentP <= 1.0f)
            {
                curDir = Vector3.right;
            }
        }
        if (otherObject.tag == "FRB")
        {

            transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);

            // 30% right, 70% up.
            currentP = Random.Range(minP, maxP);
            if (currentP < 0.3)
            {
                curDir = Vector3.right;
            }
            else if (currentP <= 1.0)
            {
                curDir = Vector3.up;
            }
        }
        if (otherObject.tag == "RBL")
        {

            transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);

            // 33% right, 67% left.
            currentP = Random.Range(minP, maxP);
            if (currentP < 0.33f)
            {
                curDir = Vector3.right;
            }
            else if (currentP <= 1.0f)
            {
                curDir = Vector3.left;
            }
        }
        if (otherObject.tag == "FBL")
        {

            transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);

            // 80% up, 20% left.
            currentP = Random.Range(minP, maxP);
            if (currentP < 0.8)
            {
                curDir = Vector3.up;
            }
            else if (currentP <= 1.0)
            {
                curDir = Vector3.left;
            }
        }
        if (otherObject.tag == "FB")
        {

            transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);

            // The draw still updates currentP, but the direction here is always up.
            currentP = Random.Range(minP, maxP);
            curDir = Vector3.up;
        }
        if (otherObject.tag == "FR")
        {

            transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);
            // 80% up, 20% right.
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
            // Fixed direction; the draw only refreshes currentP.
            currentP = Random.Range(minP, maxP);
            curDir = Vector3.right;
        }
        if (otherObject.tag == "BL")
        {
            transform.position = new Vector3(otherObject.gameObject.transform.position.x, otherObject.gameObject.transform.position.y, transform.position.z);
            // Fixed direction; the draw only refreshes currentP.
            currentP = Random.Range(minP, maxP);
            curDir = Vector3.left;
        }
        if (otherObject.tag == "FL")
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
        // Fixed-direction markers with no draw: F and UU go up, R right, B down, L left.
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
    
    void OnTriggerExit(Collider otherObject)
    {






        // Gives back the 5 taken away on entering a jiansu1 zone.
        if (otherObject.tag == "jiansu1")
        {
            Speed += 5;
        }

    }
    void OnGUI()
    {
        // GUI y grows downward, so the screen y is flipped; the bar sits 20 px left of the enemy's
        // screen point and 40 px above it.
        Vector3 screenPos = Camera.main.WorldToScreenPoint(gameObject.transform.position);
        Vector3 newpos = new Vector3(screenPos.x,Screen.height - screenPos.y, 0);
        GUI.DrawTexture(new Rect(newpos.x - 20, newpos.y - 40, 35, 3),live01);
        // Fill width is 35 * live / 10, so at live 5 it covers 17.5 px of the 35 px background.
        GUI.DrawTexture(new Rect(newpos.x - 20, newpos.y - 40, 35 * live / 10, 3), live02);
    }

    IEnumerator speed()
    {
        pauses++;
        // Stuns stack: two overlapping ones take Speed from 7.5 to 0 and then to -7.5, and each
        // gives back 7.5 after its own second.
        Speed += -7.5f;
        yield return new WaitForSeconds(1);
        Speed += +7.5f;
        // Back to Walking only when no newer stun is still running.
        pauses--;
        if (pauses==0) state = State.Walking;
    }
    
     /// <summary>
     /// Runs on every destroy, including scene unload; kill counters move only when health is gone.
     /// </summary>
     void    OnDestroy()
    {
        if (live < 1)
        {
            GameProgress.killamount++;
            taskJB.killboss++;
        }
        // Decremented on every exit, matching the increments in Start whether or not the enemy was
        // killed.
        shuamt.amount--;
        shuamt.bossamt--;
    }
}
