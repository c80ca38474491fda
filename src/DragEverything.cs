/*
 * Lets the mouse pick up whatever this camera's ray hits and slide it over the horizontal plane at
 * its current height, while holding Fire2 spins it around Y at spinSpeed degrees per second.
 */
using UnityEngine;

[System.Serializable]
public class DragEverything : MonoBehaviour {
	public int spinSpeed;
	private Transform dragged;
	private Vector3 offSet;
	public DragEverything()
	{
		spinSpeed = 60;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		Ray ray = camera.ScreenPointToRay(Input.mousePosition);
		if(Input.GetMouseButtonDown(0))
		{
			RaycastHit hit = new RaycastHit();
			if(Physics.Raycast(ray, out hit, float.PositiveInfinity))
			{
				dragged = hit.transform;
				// The gap between the object and the ray origin is kept so the object does not
				// snap to the cursor; only its x and z are used below.
				offSet = dragged.position - ray.origin;
				if(dragged.GetComponent<Rigidbody>())
				{
					// Made kinematic while held so physics does not fight the direct position
					// writes; the release branch turns it off again.
					dragged.GetComponent<Rigidbody>().isKinematic = true;	
				}
			}	
		}
		else if(Input.GetMouseButtonUp(0))
		{
			// dragged can be null if the press hit nothing.
			if(dragged && dragged.GetComponent<Rigidbody>())
			{
				dragged.GetComponent<Rigidbody>().isKinematic = false;	
			}
			dragged = null;
		}
		if(dragged)
		{
			dragged.position = new Vector3(ray.origin.x + offSet.x, dragged.position.y, ray.origin.z + offSet.z);
			if(Input.GetButton("Fire2"))
				dragged.Rotate(0, spinSpeed * Time.deltaTime, 0);
				
				
		}
	}
	
	public virtual void Main()
	{
	}
}
