/*
 * Tilts a plank about z from the device's y acceleration every frame. Within ±rotatefreedom
 * degrees the tilt follows input freely; past that, a bias is added that pushes the plank back.
 * Every step is scaled by sensitivity, which comes from the saved TiltSpeed value or from
 * SetSensitivty.
 */
using System;
using UnityEngine;

[Serializable]
public class PlankTiltControl : MonoBehaviour
{
	public int rotatefreedom;
	
	public float sensitivity;
	
	public PlankTiltControl()
	{
		rotatefreedom = 20;
		sensitivity = 1f;
	}

	public virtual void Start()
	{
        // An unsaved "TiltSpeed" keeps the constructor default.
        sensitivity = PlayerPrefs.GetFloat("TiltSpeed", sensitivity);
	}

	public virtual void Update()
	{
		// eulerAngles.z runs from 0 to 360, so the free band is z ≤ 20 or z ≥ 340 with the default
		// 20. Past it, angles up to 180 count as over the positive limit and get a negative bias;
		// larger angles get a positive one.
		if (transform.eulerAngles.z >= 360 - rotatefreedom || !(transform.eulerAngles.z > rotatefreedom))
		{
			transform.Rotate(0, 0, Input.acceleration.y*-1*sensitivity);
			// Returning here keeps the corrective bias below out of the free band.
			return;
		}
		// Just past the limit a bias of 0.5, then 1 from rotatefreedom+2 on, pushes back toward it.
		if (!(this.transform.eulerAngles.z > rotatefreedom + 2))
			transform.Rotate(0, 0, (Input.acceleration.y*-1 - 0.5f)*sensitivity);
		else if (!(this.transform.eulerAngles.z > 180))
			transform.Rotate(0, 0, (Input.acceleration.y*-1 - 1)*sensitivity);
		else if (!(this.transform.eulerAngles.z < 360 - rotatefreedom - 2))
			transform.Rotate(0, 0, (Input.acceleration.y*-1 + 0.5f)*sensitivity);
		else
			transform.Rotate(0, 0, (Input.acceleration.y*-1 + 1)*sensitivity);
	}

    
    
    public virtual void UpdateSensitivty()
    {
        sensitivity = PlayerPrefs.GetFloat("TiltSpeed", sensitivity);
    }

	/// <summary>
	/// SettingsButtons calls this through SendMessage on every sensitivity button press.
	/// </summary>
	public virtual void SetSensitivty(float sense)
	{
		sensitivity = sense;
    }
    
    public virtual void Main()
	{
	}
}
