/*
 * Shows a picture message when the ball enters this trigger. It pauses the game through
 * GameScript, then draws the picture as a button on each GUI pass. Clicking it unpauses and
 * destroys this object, so the message appears once.
 */
using System;
using UnityEngine;

[Serializable]
public class MsgTrigger : MonoBehaviour
{
    public bool showMSG;

    public Texture MsgPict;

    public MsgTrigger()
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
            GameObject.Find("_GameMaster").GetComponent("GameScript").SendMessage("PauseGame");
            
            showMSG = true;
        }
	}
	
	public virtual void OnGUI()
	{
		// Screens up to 400 px high put the picture at the top. Taller ones centre it in the upper
		// 75%, e.g. height 800 and a 200 px picture give y = (600 − 200) / 2 = 200.
		if (showMSG)
			 if (Screen.height <= 400)
			 {
			  if (GUI.Button(new Rect((Screen.width-MsgPict.width) / 2, 0, MsgPict.width, MsgPict.height), MsgPict))
			  {
                  GameObject.Find("_GameMaster").GetComponent("GameScript").SendMessage("UnPauseGame");
                  
                  Destroy(gameObject);
			  }
    		
	            
		   }else
		   {
			  if (GUI.Button(new Rect((Screen.width-MsgPict.width) / 2, (Screen.height*0.75f-MsgPict.height) / 2, MsgPict.width, MsgPict.height), MsgPict))
			  {
                    
                  GameObject.Find("_GameMaster").GetComponent("GameScript").SendMessage("UnPauseGame");
                  
                  Destroy(gameObject);
			  }
    		
	        
		   }
	}
	
	public virtual void Main()
	{
	}
}
