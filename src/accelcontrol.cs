using UnityEngine;

/// <summary>
/// Tilts this object from the accelerometer, holding its x and z Euler angles near zero within the
/// freedom values.
/// </summary>
[System.Serializable]
public class accelcontrol : MonoBehaviour
{
	public float speed = 10f;
	public float rotationSpeed = 100f;

	public int prex;
	public int prey;
	public int prez;
	public float tiltlimit = 0.1f;

	public int yfreedom = 15;
	public int xfreedom = 25;
	public void Start ()
	{
	
	}
	
	public void Update ()
	{

		// prex keeps the last reading truncated to an int, so a reading of 0.9 stores 0. A tilt of
		// 0.3 then passes the 0.1 limit.
		if (Mathf.Abs(prex - Input.acceleration.x) >= tiltlimit) {
			if(this.transform.eulerAngles.x >= (360-xfreedom) || this.transform.eulerAngles.x <= xfreedom){
				this.transform.Rotate(Input.acceleration.x, 0, 0);
			}else if(this.transform.eulerAngles.x <= xfreedom + 5){
				this.transform.Rotate(Input.acceleration.x-1, 0, 0);
			}else if(this.transform.eulerAngles.x >= 360- xfreedom-5){
				this.transform.Rotate(Input.acceleration.x+1, 0, 0);
			}else{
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



	prex = (int)Input.acceleration.x;
	prey = (int)Input.acceleration.y;
	prez = (int)Input.acceleration.z;
		
}

}
