/*
 * When a collider tagged PlayerBall enters this trigger, sends BoostDown to the GameScript on
 * _GameMaster and then always destroys this pickup.
 */
using System;
using UnityEngine;

[Serializable]
public class BoostDown : MonoBehaviour
{
	public BoostDown()
	{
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
			GameObject.Find("_GameMaster").GetComponent("GameScript").SendMessage("BoostDown");
			Destroy(gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
