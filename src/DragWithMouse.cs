/*
 * Moves an object in screen space with the mouse. It keeps the offset taken in BeginDrag, so OnDrag
 * shifts the object by the cursor's motion.
 */
using UnityEngine;



public class DragWithMouse : MonoBehaviour {
	float offsetX;
	float offsetY;
	public void BeginDrag()
	{
		offsetX = transform.position.x - Input.mousePosition.x;
		offsetY = transform.position.y - Input.mousePosition.y;
	}
	public void OnDrag()
	{

		transform.position = new Vector3(offsetX + Input.mousePosition.x, offsetY + Input.mousePosition.y);
	}
}
