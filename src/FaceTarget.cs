/*
 * Each frame, while targetlock is true, turns this object so its forward axis points at
 * lookTarget.
 */
using UnityEngine;
[System.Serializable]
public class FaceTarget : MonoBehaviour {
	
	public Transform lookTarget;
	public bool targetlock;
	public FaceTarget()
	{
		targetlock = true;
	}
	// Update is called once per frame
	public virtual void Update () {
		if(targetlock)
		{
			transform.LookAt(lookTarget);
		}
	}

	public virtual void Main()
	{
	}
}
