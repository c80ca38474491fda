/*
 * When a collider tagged PlayerBall enters this trigger, sends BoostRight to the GameScript on
 * _GameMaster; with UseOnce set (the default) the pickup is destroyed, otherwise it fires on every
 * entry.
 */
using System;
using UnityEngine;

[Serializable]
public class BoostRight : MonoBehaviour
{
	public bool UseOnce;

	public BoostRight()
	{
		UseOnce = true;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider collision)
	{
		if (collision.transform.tag == "PlayerBall")
		{
			GameObject.Find("_GameMaster").GetComponent("GameScript").SendMessage("BoostRight");
			if (UseOnce)
			{
				Destroy(gameObject);
			}
		}
	}

	public virtual void Main()
	{
	}
}
