/*
 * Moves objects tagged MoveObject by touch. A touch that begins on one selects it, moving touches
 * place it at their screen point 9 units from the camera, and an ended touch drops it.
 */
using UnityEngine;
[System.Serializable]
public class MoveOnTouch : MonoBehaviour {
	public Transform beingMoved;
	public MoveOnTouch()
	{
	}
	
	public virtual void Update()
	{
		RaycastHit hit = new RaycastHit();
		foreach (Touch touch in Input.touches)
		{
			Ray ray = camera.ScreenPointToRay(touch.position);
			// All touches share beingMoved, so with several fingers the last touch processed wins.
			if(TouchPhase.Moved == touch.phase && beingMoved != null)
			{
				beingMoved.position = camera.ScreenToWorldPoint(new Vector3(touch.position.x, touch.position.y, 9));
			}
			else if(TouchPhase.Began == touch.phase)
			{
				if(Physics.Raycast(ray, out hit))
				{
					if(hit.collider.gameObject.tag == "MoveObject")
					{
						beingMoved = hit.collider.transform;
					}
				}
			}
			else if(TouchPhase.Ended == touch.phase)
			{
				beingMoved = null;
			}
		}
	}

	
	public virtual void Main()
	{
	}
}
