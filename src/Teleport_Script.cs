/*
 * When a collider tagged PlayerBall enters this trigger, moves the object named PlayerBall to
 * TeleDestination's x and y and keeps its z. It turns off the destination's own teleporter first,
 * so arriving there cannot send the ball straight back. It asks _GameMaster's GameScript to slow
 * time, then after half a second unpauses and turns the destination back on.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Teleport_Script : MonoBehaviour {

    public Transform TeleDestination;
    public bool TeleActive;
	// Use this for initialization
    public Teleport_Script()
    {
        TeleActive = true;
    }
    public virtual void Start()
    {
    }
	
	// Update is called once per frame
    public virtual void Update()
    {
    }

    public virtual IEnumerator OnTriggerEnter(Collider collision)
    {
        if (collision.transform.tag == "PlayerBall" && TeleActive)
        {
            if (TeleDestination.GetComponent("Teleport_Script") != null)
                TeleDestination.GetComponent("Teleport_Script").SendMessage("TPOff");
            GameObject.Find("_GameMaster").GetComponent("GameScript").SendMessage("SlowTime");
            GameObject.Find("PlayerBall").transform.position = new Vector3(GameObject.Find("PlayerBall").transform.position.x, TeleDestination.position.y, GameObject.Find("PlayerBall").transform.position.z);
            GameObject.Find("PlayerBall").transform.position = new Vector3(TeleDestination.position.x, GameObject.Find("PlayerBall").transform.position.y, GameObject.Find("PlayerBall").transform.position.z);
            // This wait uses scaled time, so if SlowTime lowers timeScale it takes longer in real
            // seconds.
            yield return new WaitForSeconds(0.5f);
            GameObject.Find("_GameMaster").GetComponent("GameScript").SendMessage("UnPauseGame");
            if (TeleDestination.GetComponent("Teleport_Script") != null)
                TeleDestination.GetComponent("Teleport_Script").SendMessage("TPOn");
        }
    }
    public virtual void TPOff()
    {
        TeleActive = false;
    }
    public virtual void TPOn()
    {
        TeleActive = true;
    }
    public virtual void Main()
    {
    }
}
