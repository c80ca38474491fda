/*
 * Moves this object each LateUpdate toward target's position plus the x, y and z offsets, easing
 * each axis, then looks at target. Other code retargets it by setting target and xoffset. It does
 * nothing while target is unset.
 */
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
		if(!target)
		{
			return;
		}
		float wantedHeight = target.position.y + yoffset;
		float wantedXLocation = target.position.x + xoffset;
		float wantedZLocation = target.position.z + zoffset;
		float currentHeight = transform.position.y;
		float currentXLocation = transform.position.x;
		float currentZLocation = transform.position.z;
		// heightDamping 100 times a 0.016 second frame gives t = 1.6, which Lerp clamps to 1, so
		// at common frame rates the object reaches the wanted point within a frame.
		currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping*Time.deltaTime);
		currentXLocation = Mathf.Lerp(currentXLocation, wantedXLocation, heightDamping*Time.deltaTime);
		currentZLocation = Mathf.Lerp(currentZLocation, wantedZLocation, heightDamping*Time.deltaTime);
		// Each axis goes through a copy because Transform.position returns a struct; the final
		// position is the three eased coordinates.
		transform.position = target.position;
		Vector3 newPosition = transform.position;
		newPosition.y = currentHeight;
		transform.position = newPosition;
		newPosition = transform.position;
		newPosition.x = currentXLocation;
		transform.position = newPosition;
		newPosition = transform.position;
		newPosition.z = currentZLocation;
		transform.position = newPosition;
		transform.LookAt(target);
	}

	public virtual void Main()
	{
	}
}
