/*
 * When a collider tagged PlayerBall enters, pauses the game through _GameMaster's GameScript and
 * shows TipMsg as a centered button. Pressing that button unpauses the game and destroys this
 * object, so the tip appears once.
 */
using UnityEngine;
[System.Serializable]
public class Tiptrigger : MonoBehaviour {
	
	public bool showMSG;
	public string TipMsg;
	public Font myFont;
	public Tiptrigger()
	{
		TipMsg = "Write Tip here";
	}
	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
	
	public virtual void OnTriggerEnter(Collider collision)
	{
		if(collision.transform.tag == "PlayerBall")
		{
			GameObject.Find("_GameMaster").GetComponent("GameScript").SendMessage("PauseGame");	
			showMSG = true;
		}
	}
	
	public virtual void OnGUI()
	{
		GUI.skin.font = myFont;
		// The button starts 20% in and 30% down the screen and is 60% wide and 30% tall.
		if(showMSG && GUI.Button(new Rect(Screen.width * 0.2f, Screen.height * 0.3f, Screen.width * 0.6f, Screen.height * 0.3f), TipMsg))
		{
			GameObject.Find("_GameMaster").GetComponent("GameScript").SendMessage("UnPauseGame");
			Destroy(gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
