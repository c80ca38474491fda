/*
 * Ends the round when a collider tagged PlayerBall enters this trigger, by sending GameLost to the
 * GameScript component on the object named _GameMaster.
 */
using System;
using UnityEngine;

[Serializable]
public class LoseSpot : MonoBehaviour
{
	public LoseSpot()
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
            GameObject.Find("_GameMaster").GetComponent("GameScript").SendMessage("GameLost");
	}
	
	public virtual void Main()
	{
	}
}
