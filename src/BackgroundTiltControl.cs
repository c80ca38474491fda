/*
 * Tilts the transform and slides it along z by the accelerometer's y reading while its y Euler
 * angle is within rotatefreedom degrees of zero; just outside that window it applies a one-unit
 * corrective rotation instead.
 */
using System;
using UnityEngine;

[Serializable]
public class BackgroundTiltControl : MonoBehaviour
{
	public int rotatefreedom;

	public float sensitivity;

	public BackgroundTiltControl()
	{
		rotatefreedom = 20;
		sensitivity = 1f;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// With the default of 20, this branch covers y in [340, 360) and [0, 20]; the next two
		// cover (20, 25] and [335, 340), and any other angle does nothing.
		if (transform.eulerAngles.y >= 360 - rotatefreedom || !(transform.eulerAngles.y > rotatefreedom))
		{
			transform.Rotate(0, 0, -Input.acceleration.y * sensitivity);
			Vector3 position = transform.position;
			position.z = position.z + Input.acceleration.y * sensitivity;
			transform.position = position;
		}
		else if (!(transform.eulerAngles.y > rotatefreedom + 5))
		{
			transform.Rotate(0, 0, -Input.acceleration.y + 1);
		}
		else if (!(transform.eulerAngles.y < 360 - rotatefreedom - 5))
		{
			transform.Rotate(0, 0, 0 - Input.acceleration.y - 1);
		}
	}

	public virtual void Main()
	{
	}
}
