/*
 * Tilts this object from the accelerometer, with x acceleration pitching it about x and y
 * acceleration rolling it about z. Each angle is kept within xfreedom or yfreedom degrees of zero.
 * A further 5-degree band beyond that adds a one-degree pull back, and past the band the axis
 * stops turning.
 */
using UnityEngine;

[System.Serializable]
public class accelcontrol : MonoBehaviour
{
	public float speed = 10f;
	public float rotationSpeed = 100f;

	/// <summary>
	/// These hold the previous frame's readings and are rewritten at the end of every Update.
	/// </summary>
	public float prex;
	public float prey;
	public float prez;
	public float tiltlimit = 0.1f;

	public int yfreedom = 15;
	public int xfreedom = 25;
	public void Start ()
	{
	
	}
	
	public void Update ()
	{

		// Turns only on a frame whose reading differs from the last one by tiltlimit or more.
		if (Mathf.Abs(prex - Input.acceleration.x) >= tiltlimit) {
			// Euler angles run from 0 to 360, so with xfreedom 25 the free range is 335 through
			// 25. An angle of 28 takes the next branch and turns by the reading minus one, which
			// pulls it back toward 25.
			if(this.transform.eulerAngles.x >= (360-xfreedom) || this.transform.eulerAngles.x <= xfreedom){
				this.transform.Rotate(Input.acceleration.x, 0, 0);
			}else if(this.transform.eulerAngles.x <= xfreedom + 5){
				this.transform.Rotate(Input.acceleration.x-1, 0, 0);
			}else if(this.transform.eulerAngles.x >= 360- xfreedom-5){
				this.transform.Rotate(Input.acceleration.x+1, 0, 0);
			}else{
				// Beyond the band, at 40 for example, this axis is not rotated at all.
				print("X + rotation reached!");
			}
		}

		if (Mathf.Abs(prey - Input.acceleration.y) >= tiltlimit) {
			if(this.transform.eulerAngles.z >= (360-yfreedom) || this.transform.eulerAngles.z <= yfreedom){
				this.transform.Rotate(0, 0, Input.acceleration.y);
			}else if(this.transform.eulerAngles.z <= yfreedom + 5){
				this.transform.Rotate(0, 0, Input.acceleration.y-1);
			}else if(this.transform.eulerAngles.z >= 360- yfreedom-5){
				this.transform.Rotate(0, 0, Input.acceleration.y+1);

			}else{
				print("Y + rotation reached!");
			}
		}

		if (Mathf.Abs (prez - Input.acceleration.z) >= tiltlimit) {
		}



	prex = Input.acceleration.x;
	prey = Input.acceleration.y;
	prez = Input.acceleration.z;
		
}

}
