/*
 * Moves the object along curDir at 50 units per second, destroying it after 40 units of travel or
 * on touching a collider tagged "dangban" or "shikuai".
 */
using UnityEngine;

public class BLGfire : MonoBehaviour
{
    public float moveD = 0f;
    public Vector3 curDir = Vector3.left;
    private float Speed = 50f;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        float distanceToMove = Speed * Time.deltaTime;

        moveD += distanceToMove;

        // The step that crosses 40 is counted but never applied, so the object is removed short of
        // it.
        if (moveD >= 40f)
        {
            Destroy(gameObject);
        }
        else
        {
            // Translate defaults to local space, so curDir is relative to the object's own
            // rotation.
            transform.Translate(curDir * distanceToMove);
        }
    }

    public void Destroy()
    {
        Destroy(gameObject);
    }

    void OnTriggerEnter(Collider otherObject)
    {
        if (otherObject.tag == "dangban")
        {
            Destroy(gameObject);
        }
        if (otherObject.tag == "shikuai")
        {
            Destroy(gameObject);
        }
    }
}
