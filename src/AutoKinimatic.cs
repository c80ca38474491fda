/*
 * Awake starts a coroutine that makes this object's rigidbody kinematic, taking it out of physics,
 * once countdowntime seconds (12 by default) have passed.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class AutoKinimatic : MonoBehaviour
{
	public float countdowntime;

	public AutoKinimatic()
	{
		countdowntime = 12f;
	}

	public virtual void Awake()
	{
		StartCoroutine(autoKinimatic());
	}

	public virtual IEnumerator autoKinimatic()
	{
		yield return new WaitForSeconds(countdowntime);
		gameObject.rigidbody.isKinematic = true;
	}

	public virtual void Main()
	{
	}
}
