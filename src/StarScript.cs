/*
 * Acts as a collectible. When the PlayerBall-tagged collider enters, it sends addStar to
 * GameScript on _GameMaster and then destroys its own object.
 */
using System;
using UnityEngine;

[Serializable]
public class StarScript : MonoBehaviour
{
	public StarScript()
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
            GameObject.Find("_GameMaster").GetComponent("GameScript").SendMessage("addStar");
            Destroy(this.gameObject);
        }
	}
	
	public virtual void Main()
	{
	}
}
