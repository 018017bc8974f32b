/*
 * On a left click over the object's collider, replaces its sprite with newSprite; later clicks
 * change nothing because the sprite already matches.
 */
using UnityEngine;

public class SpriteSwitchOnClick : MonoBehaviour {
	public Sprite newSprite;

    void OnMouseOver()
    {
        if (Input.GetMouseButtonDown(0))
        {
            if (GetComponent<SpriteRenderer>().sprite != newSprite)
            {
                GetComponent<SpriteRenderer>().sprite = newSprite;
            }
        }
    }
}
