/*
 * Copies a target's position, and optionally its facing, onto this object every frame.
 */
using UnityEngine;

[System.Serializable]
public class FollowTransform : MonoBehaviour
{
	public Transform targetTransform;
	public bool faceForward;
	
	private Transform thisTransform;
	
	public void Start ()
	{
		thisTransform = transform;
	}
	
	public void Update ()
	{
		// The position is copied outright with no offset or smoothing, so targetTransform must be
		// assigned before the first Update.
		thisTransform.position = targetTransform.position;
		if (faceForward) thisTransform.forward = targetTransform.forward;
	}
}
