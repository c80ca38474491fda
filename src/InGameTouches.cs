/*
 * Each frame, casts a ray from this object's camera through every touch that began this frame and
 * sends touched to the nearest hit object, but only if that object is tagged allowtouch.
 */
using System;
using UnityEngine;

[Serializable]
public class InGameTouches : MonoBehaviour
{
	public InGameTouches()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void FixedUpdate()
	{
	}

	public virtual void Update()
	{
		RaycastHit hit = default(RaycastHit);
		Ray ray;
		Touch[] touches = Input.touches;
		for (int i = 0; i < touches.Length; i++)
		{
			// Touches in any other phase still get a ray built but are ignored, so a held finger
			// triggers only once.
			ray = camera.ScreenPointToRay(touches[i].position);
			if (touches[i].phase == TouchPhase.Began && Physics.Raycast(ray, out hit))
			{
				if (hit.collider.gameObject.tag == "allowtouch")
				{
					hit.collider.gameObject.SendMessage("touched");
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
