/*
 * Scrolls this object vertically with a single finger. It moves the object by the change in touch
 * y since the last frame, times deltaTime and ScrollSpeed.
 */
using UnityEngine;
[System.Serializable]
public class TouchScrollControl : MonoBehaviour {
	
	private Vector2 prevTouch;
	private bool startTouch;
	public int ScrollSpeed;
	public TouchScrollControl()
	{
		prevTouch = Vector2.zero;
		ScrollSpeed = 8;
	}
	
	// Use this for initialization
	public virtual void Start () {
		startTouch = false;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if((Input.touchCount == 1))
		{
			var touch = Input.touches[0];
			// The first frame with a touch only records prevTouch, and jumps of 100 pixels or more
			// are skipped, so a finger landing far away does not fling the object. A 20 pixel move
			// at 60 fps with ScrollSpeed 8 moves 20 * 0.0167 * 8 ≈ 2.7 units.
			if(Mathf.Abs(prevTouch.y - touch.position.y) < 100 && startTouch)
			{
				gameObject.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y - ((prevTouch.y - touch.position.y) * Time.deltaTime) * ScrollSpeed, gameObject.transform.position.z);
			}
			
			startTouch = true;
			prevTouch = touch.position;
		}
	}
	
	public virtual void Main()
	{
	}
}
