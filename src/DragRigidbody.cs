/*
 * Lets the player drag a physics body with the mouse and throw it on release, and sets a flag in
 * Util while a drag is in progress. OnMouseDown stores the grab offset. OnMouseDrag moves the body
 * and records the last mouse point. OnMouseUp turns the final mouse movement into added velocity.
 */
using UnityEngine;

public class DragRigidbody : MonoBehaviour
{
    void Start()
    {
        // Bodies get heavier each day: on day 3 the mass rises by 9.
        gameObject.GetComponent<Rigidbody2D>().mass += (Util.currentDay * 3);
    }
    float power = 35f;
    Vector3 screenPoint, offset, previousMousePos;
    void OnMouseDown()
    {
        Util.playerIsGrabbingSomething = true;
        screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
        // Keeping the object's depth in screenPoint.z and storing the grab offset stops the object
        // from snapping its centre to the cursor.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
    }

    void OnMouseDrag()
    {
        Util.playerIsGrabbingSomething = true;
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        transform.position = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;

        // Zeroing velocity on every drag frame stops gravity or collisions from building up speed
        // while the object is held.
        gameObject.GetComponent<Rigidbody2D>().velocity = Vector2.zero;

        previousMousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
    }
    void OnMouseUp()
    {
        Util.playerIsGrabbingSomething = false;

        Vector3 currentMousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        // The throw is the mouse movement since the last drag frame, scaled by power: a 0.2-unit
        // flick adds 7 units per second.
        Vector3 velocity = (currentMousePos - previousMousePos) * power;

        gameObject.GetComponent<Rigidbody2D>().velocity += (Vector2)velocity;
    }
}
