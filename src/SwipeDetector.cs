/*
 * Turns a single-finger swipe into a 10-unit step of the main camera up, down, left or right. The
 * start position and time are recorded when the first touch begins. When it ends, the gesture
 * counts as vertical or horizontal only if its off-axis drift stays inside a comfort zone, it took
 * less than maxSwipeTime and it covered more than minSwipeDistance. The camera then moves only if
 * that direction's flag is set and this object's own position is inside the limit for that
 * direction.
 */
using UnityEngine;

[System.Serializable]
public class SwipeDetector : MonoBehaviour {
	
	/// <summary>
	/// Maximum sideways drift in pixels for a vertical swipe; comfortZoneHorizontalSwipe is the
	/// same limit on vertical drift for a horizontal swipe.
	/// </summary>
	public float comfortZoneVerticalSwipe = 50f; 
	public float comfortZoneHorizontalSwipe = 50f;
	 
	// these two should be scaled based on resolution: i,e, 2% around starting point
	// should not be considered as swipe for popular 960x540 resolution, this is 960*0.02 = 20
	public float minSwipeDistance = 14f;
	/// <summary>
	/// In seconds; a touch held this long or longer never counts as a swipe.
	/// </summary>
	public float maxSwipeTime = 1f;

	/// <summary>
	/// Each flag can block one direction even when the position limit would allow the move.
	/// </summary>
	public bool allowGoUp = true;
	public bool allowGoRight = true;
	public bool allowGoLeft = true;
	public bool allowGoDown = true;
	
	/// <summary>
	/// Set on TouchPhase.Began and read on TouchPhase.Ended to measure the gesture.
	/// </summary>
	private Vector2 startPos = Vector2.zero;
	private float startTime;


	/// <summary>
	/// True between a touch's Began and Ended phases.
	/// </summary>
	public bool moving = false;
	
	public  void Update() { 
	    if (Input.touchCount > 0) { 
	        // Only the first touch is tracked, and any other fingers are ignored.
	        Touch touch = Input.touches[0]; 
	        switch (touch.phase) { 
	            case TouchPhase.Began: 
					moving = true;
	                startPos = touch.position; 
	                startTime = Time.time; 
	                break; 
	            case TouchPhase.Ended:
	                // Both are measured from the Began values, so a touch whose Began was never
	                // seen is compared against the previous start.
	                float swipeTime = Time.time - startTime; 
	                float swipeDist = (touch.position - startPos).magnitude; 
					
					// This is cleared before the direction checks below, so their !moving tests
					// pass on this frame.
					moving = false;
					
					
					//Vertical Swipes
					if((Mathf.Abs(touch.position.x-startPos.x)) < comfortZoneVerticalSwipe && (swipeTime < maxSwipeTime) && (swipeDist > minSwipeDistance)) { 
					// Example: a start of (100,100) and an end of (110,200) give a drift of 10,
					// under 50, and a distance of about 100.5, over 14. If that took under a
					// second, the sign is +1 and the gesture is an up swipe.
					float swipeValue = Mathf.Sign(touch.position.y - startPos.y); 
						if((swipeValue > 0) && (!moving)) { 
						
							// The camera moves up 10 only while this object's z is below -3.
							if(this.transform.position.z < -3 && allowGoUp){
								Debug.Log ("up");
								Camera.main.transform.position = new Vector3(
									Camera.main.transform.position.x,
									Camera.main.transform.position.y + 10,
									Camera.main.transform.position.z);
									
							}
							
						} 
						
					}
					
					// This repeats the up test's gate for downward swipes, and the camera drops 10
					// only while z is above 3.
					if((Mathf.Abs(touch.position.x-startPos.x)) < comfortZoneVerticalSwipe && (swipeTime < maxSwipeTime) && (swipeDist > minSwipeDistance)) { 
					float swipeValue = Mathf.Sign(touch.position.y - startPos.y); 
						if((swipeValue < 0) && (!moving)) { 
						
							if(this.transform.position.z > 3 && allowGoDown){
								Camera.main.transform.position = new Vector3(
									Camera.main.transform.position.x,
									Camera.main.transform.position.y - 10,
									Camera.main.transform.position.z);
									Debug.Log ("down");
									
							}
							
						} 
						
					}
					
					
					//Horizontal Swipes
					if((Mathf.Abs(touch.position.y-startPos.y)) < comfortZoneHorizontalSwipe && (swipeTime < maxSwipeTime) && (swipeDist > minSwipeDistance)) { 
					// A diagonal gesture with both drifts inside the zones, such as 30 by 30
					// pixels, passes both the vertical and the horizontal gates and moves the
					// camera on both axes.
					float swipeValue = Mathf.Sign(touch.position.x - startPos.x); 
						if((swipeValue < 0)	 && (!moving)) { 
						
							// A left swipe shifts the camera -10 in x only while this object's x
							// is above -2; the right case below mirrors it, needing x below 2.
							if(this.transform.position.x > -2 && allowGoLeft){
								Debug.Log ("left");
								Camera.main.transform.position = new Vector3(
									Camera.main.transform.position.x - 10,
									Camera.main.transform.position.y,
									Camera.main.transform.position.z);
								
							}
						} 
					}
					
					if((Mathf.Abs(touch.position.y-startPos.y)) < comfortZoneHorizontalSwipe && (swipeTime < maxSwipeTime) && (swipeDist > minSwipeDistance)) { 
					float swipeValue = Mathf.Sign(touch.position.x - startPos.x); 
						if((swipeValue > 0) && (!moving)) { 
						
							if(this.transform.position.x < 2 && allowGoRight){
								
								Debug.Log ("right");
								Camera.main.transform.position = new Vector3(
									Camera.main.transform.position.x + 10,
									Camera.main.transform.position.y,
									Camera.main.transform.position.z);
							}
						} 
					}
					
	            break; 
	        } 
	    } 
	} 

}
