/*
 * Tints the renderer mouseOverColor while the cursor is over the object and restores the color
 * saved in Start on exit. While the left button stays down after a click, the object follows the
 * cursor.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class MouseDrag : MonoBehaviour {
	public Color mouseOverColor;
	private Color originalColor;
	public MouseDrag()
	{
		mouseOverColor = Color.blue;
	}
	// Use this for initialization
	public virtual void Start () {
		// The shared color is saved; the hover code writes .material, which gives this renderer
		// its own material instance.
		originalColor = GetComponent<Renderer>().sharedMaterial.color;
	}
	
	public virtual void OnMouseEnter()
	{
		GetComponent<Renderer>().material.color = mouseOverColor;	
	}
	
	public virtual void OnMouseExit()
	{
		GetComponent<Renderer>().material.color = originalColor;	
	}
	
	public virtual IEnumerator OnMouseDown()
	{
		Vector3 screenSpace = Camera.main.WorldToScreenPoint(transform.position);
		// Keeps the object's screen depth and its offset from the click point, so it moves in a
		// plane parallel to the screen without jumping to the cursor.
		Vector3 offset = transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenSpace.z));
		while((Input.GetMouseButton(0)))
		{
			Vector3 curScreenSpace = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenSpace.z);
			Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenSpace) + offset;
			transform.position = curPosition;
			// Yields once per frame until the button is released.
			yield return null;
		}
	}

	public virtual void Main()
	{
	}
}
