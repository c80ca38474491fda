using UnityEngine;
[System.Serializable]
public class WinSpot : MonoBehaviour {
	
	public WinSpot()
	{
	}
	// Use this for initialization
	public virtual void Start () {
	}
	
	// Update is called once per frame
	public virtual void Update () {
	}

	/// <summary>
	/// Only the PlayerBall-tagged object sends GameWon to _GameMaster's GameScript.
	/// </summary>
	public virtual void OnTriggerEnter(Collider collision)
	{
		if(collision.transform.tag == "PlayerBall")
		{
			GameObject.Find("_GameMaster").GetComponent("GameScript").SendMessage("GameWon");	
		}
	}

	public virtual void Main()
	{
	}
}
