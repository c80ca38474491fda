using System;
using UnityEngine;
using Boo.Lang.Runtime;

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
