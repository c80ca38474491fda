/*
 * Has only an empty Start and Main, so it does nothing at runtime.
 */
using UnityEngine;
[System.Serializable]
public class TimeLimiteCheck : MonoBehaviour {
	
	public TimeLimiteCheck()
	{
	}
	// Use this for initialization
	public virtual void Start () {
	
	}

	public virtual void Main()
	{
	}
}
