/*
 * Shows a texture that grows at the target's screen position while the object flies toward a fixed
 * world point; timers of 0.5 s and 0.8 s first start the flight and the shrinking of the texture,
 * then hide the texture.
 */
using UnityEngine;
using System.Collections;

public class BSgloba01 : MonoBehaviour {

	public Vector3 curDir;
    private float x;
    private float y;
    private bool go;
    public Texture jinbi30;
    public Transform target;
    public float scaley;
    public float posx;
    public float posy;
        Vector3 screenPos;
    private float Speed = 50.0f;
    private bool go2 = true;	
	void Start () {
	    Vector3 screenPos = Camera.main.WorldToScreenPoint(target.position);
        posx = screenPos.x ;
        posy = Screen.height - screenPos.y ;
        scaley = 0;
        StartCoroutine(goo());
        StartCoroutine(goo2());
        // Direction to (-70, 80) scaled by 1/100 and not normalized: from (10, 20) curDir is
        // (-0.8, 0.6, 0), so objects that start farther away move faster.
        x = -70 - transform.position.x;
        y = 80 -transform.position.y;
        curDir = new Vector3(x/100,y/100,0);

    }
	
	// Update is called once per frame
	void Update () {

        if (posx > screenPos.x - Screen.width/10)
        {

            posx += -2;
        }
        if (posy < Screen.height - screenPos.y - Screen.width/12)
        {

            posy += -2.7f;
        }



        // Integer division sets the limit: on a 1000 px wide screen it is 166, and steps of 10
        // stop at 170.
        if (!go && scaley < Screen.width/6)
        {

            scaley += 10;
        }
        if (go)
        {
            scaley += -1;
            float moveAmountThisFrame = Speed * Time.deltaTime;
            transform.Translate(curDir * moveAmountThisFrame);

    



            if (transform.position.x < -68)
            {
                if (transform.position.y > 212)
                {
                    Destroy(gameObject);
                }
            }
        }

	
	}
    void  OnGUI()
     {
        if(go2)
         GUI.DrawTexture(new Rect(posx, posy, scaley, scaley), jinbi30);

     }
    IEnumerator goo()
    {
        yield return new WaitForSeconds(0.5f);
        go = true;
    }
    IEnumerator goo2()
    {
        yield return new WaitForSeconds(0.8f);
        go2 = false;
    }
}
