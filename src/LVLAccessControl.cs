/*
 * Every method here has an empty body, so this component does nothing at runtime.
 */
using System;
using UnityEngine;

[Serializable]
public class LVLAccessControl : MonoBehaviour
{
	public LVLAccessControl()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
