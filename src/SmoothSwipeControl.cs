/*
 * Scrolls Level_Holder vertically under one finger, moving it by each frame's y touch movement
 * times Time.deltaTime.
 */
using System;
using UnityEngine;

[Serializable]
public class SmoothSwipeControl : MonoBehaviour
{
	private Vector2 prevTouch;
	
	private bool startTouch;
	
	public SmoothSwipeControl()
	{
		prevTouch = Vector2.zero;
	}

	public virtual void Start()
	{
		startTouch = false;
	}

	public virtual void Update()
	{
		if (Input.touchCount == 1)
		{
			Touch touch1 = Input.touches[0];
			// The first touch frame only records a position. Jumps of 100 px or more are ignored,
			// which also catches a new touch far from the last one, since prevTouch is kept.
			if (Mathf.Abs(prevTouch.y - touch1.position.y) < 100 && startTouch)
			{
				Vector3 holderPosition = GameObject.Find("Level_Holder").transform.position;
				holderPosition.y = holderPosition.y - (prevTouch.y - touch1.position.y) * Time.deltaTime;
				GameObject.Find("Level_Holder").transform.position = holderPosition;
			}
			startTouch = true;
			prevTouch = touch1.position;
		}
	}
	
    public virtual void Main()
	{
	}
}
