/*
 * Destroys its own game object countdowntime seconds after Awake, 0.1 by default.
 */
using UnityEngine;
[System.Serializable]
public class SelfClean : MonoBehaviour {

	public float countdowntime;
	public SelfClean()
	{
		countdowntime = 0.1f;
	}
	public virtual void Awake()
	{
		Destroy(gameObject,countdowntime);
	}

	public virtual void Main()
	{
	}
}
