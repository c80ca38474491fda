using UnityEngine;
[System.Serializable]
public class SmoothFixFollow : MonoBehaviour {
	
	public Transform target;
	public float distance;
	public int yoffset;
	public int xoffset;
	public int zoffset;
	public int heightDamping;
	public SmoothFixFollow()
	{
		distance = 10f;
		yoffset = 15;
		xoffset = 15;
		zoffset = 15;
		heightDamping = 100;
	}
	
	// Update is called once per frame
	public virtual void LateUpdate () {
		// With no target the camera stays where it is.
		if(!((bool)target))
		{
			return;
		}
		float wantedHeight = target.position.y + ((float)(yoffset));
		float wantedXLocation = target.position.x + ((float)(xoffset));
		float wantedZLocation = target.position.z + ((float)(zoffset));
		float currentHeight = ((Component)(this)).transform.position.y;
		float currentXLocation = ((Component)(this)).transform.position.x;
		float currentZLocation = ((Component)(this)).transform.position.z;
		// heightDamping also drives x and z. At 100 and a 0.02 s frame, t is 2, which Lerp clamps
		// to 1. The camera then lands exactly on the offset position each frame.
		currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping*Time.deltaTime);
		currentXLocation = Mathf.Lerp(currentXLocation, wantedXLocation, heightDamping*Time.deltaTime);
		currentZLocation = Mathf.Lerp(currentZLocation, wantedZLocation, heightDamping*Time.deltaTime);
		((Component)(this)).transform.position = target.position;
		Vector3 newPosition = ((Component)(this)).transform.position;
		newPosition.y = currentHeight;
		((Component)(this)).transform.position = newPosition;
		newPosition = ((Component)(this)).transform.position;
		newPosition.x = currentXLocation;
		((Component)(this)).transform.position = newPosition;
		newPosition = ((Component)(this)).transform.position;
		newPosition.z = currentZLocation;
		((Component)(this)).transform.position = newPosition;
		((Component)(this)).transform.LookAt(target);
	}

	public virtual void Main()
	{
	}
}
