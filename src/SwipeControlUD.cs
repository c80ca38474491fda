/*
 * Scrolls LevelSHolder vertically once a swipe ends. Began records where and when the first touch
 * started. Ended measures time and distance, may move the holder by the vertical travel times
 * Time.deltaTime, then resets the start state.
 */
using System;
using UnityEngine;

[Serializable]
public class SwipeControlUD : MonoBehaviour
{
	public float comfortZoneVerticalSwipe;
	
	public float minSwipeDistance;
	
	public float maxSwipeTime;
	
    public bool allowGoUp;
    
    public bool allowGoDown;

    public bool moving;

	private Vector2 startPos;
	
	private float startTime;
	
	public SwipeControlUD()
	{
		comfortZoneVerticalSwipe= 50;
		minSwipeDistance= 14;
		maxSwipeTime= 1;
		allowGoUp= true;
		allowGoDown= true;
		startPos= Vector2.zero;
	}

	public virtual void Update()
	{
		if (Input.touchCount > 0)
		{
			Touch touch = Input.touches[0];
			TouchPhase phase = touch.phase;
			if (phase == TouchPhase.Began)
			{
				moving = true;
				startPos = touch.position;
				startTime = Time.time;
			}
			else if (phase == TouchPhase.Ended)
			{
				float swipeTime = Time.time - startTime;
				float swipeDist = (touch.position - startPos).magnitude;
				moving = false;
				// A swipe that ends higher than it began and lasts less than maxSwipeTime moves
				// the holder up, with no distance or sideways limit, e.g. 200 px at a 0.016 s
				// frame lifts it 3.2 units.
				if (!(startPos.y - touch.position.y >= 0) && !(swipeTime >= maxSwipeTime))
				{
					Vector3 holderPosition = GameObject.Find("LevelSHolder").transform.position;
					holderPosition.y = holderPosition.y - (startPos.y - touch.position.y) * Time.deltaTime;
					GameObject.Find("LevelSHolder").transform.position = holderPosition;
				}
				else if (!(Mathf.Abs(touch.position.x - startPos.x) >= comfortZoneVerticalSwipe) && !(swipeTime >= maxSwipeTime) && !(swipeDist <= minSwipeDistance))
					if (!(Mathf.Sign(touch.position.y - startPos.y) >= 0) && !moving)
						if (!(transform.position.z <= 3) && allowGoDown)
						{
							// Reached only by a downward swipe under maxSwipeTime that stays
							// within 50 px sideways, is longer than 14 px, and happens while this
							// object's z is above 3. moving was cleared above, so that test
							// passes.
							Vector3 holderPosition = GameObject.Find("LevelSHolder").transform.position;
							holderPosition.y = holderPosition.y - (startPos.y - touch.position.y) * Time.deltaTime;
							GameObject.Find("LevelSHolder").transform.position = holderPosition;
						}
				startPos = Vector2.zero;
				startTime = 0f;
				moving = false;
			}
		}
	}

    
	public virtual void Main()
	{
	}
}
