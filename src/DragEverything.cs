using UnityEngine;

[System.Serializable]
public class DragEverything : MonoBehaviour {
	public int spinSpeed;
	private Transform chicken;
	private Vector3 offSet;
	public DragEverything()
	{
		spinSpeed = 60;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		Ray ray = camera.ScreenPointToRay(Input.mousePosition);
		// A click picks the hit transform and remembers its offset from the ray origin. A
		// Rigidbody goes kinematic so physics does not fight the drag.
		if(Input.GetMouseButtonDown(0))
		{
			RaycastHit hit = new RaycastHit();
			if(Physics.Raycast(ray, out hit, float.PositiveInfinity))
			{
				chicken = hit.transform;
				offSet = chicken.position - ray.origin;
				if(chicken.GetComponent<Rigidbody>())
				{
					chicken.GetComponent<Rigidbody>().isKinematic = true;	
				}
			}	
		}
		else if(Input.GetMouseButtonUp(0))
		{
			// chicken can be null if the press hit nothing.
			if(chicken && chicken.GetComponent<Rigidbody>())
			{
				chicken.GetComponent<Rigidbody>().isKinematic = false;	
			}
			chicken = null;
		}
		if(chicken)
		{
			// Only x and z follow the pointer; height stays fixed.
			chicken.position = new Vector3(ray.origin.x + offSet.x, chicken.position.y, ray.origin.z + offSet.z);
			// Fire2 spins the object at spinSpeed degrees per second.
			if(Input.GetButton("Fire2"))
				chicken.Rotate(0, spinSpeed * Time.deltaTime, 0);
				
				
		}
	}
	
	public virtual void Main()
	{
	}
}
