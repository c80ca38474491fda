/*
 * Reads the GameVersion preference in Awake. "tablet" sets the main camera's field of view to 50,
 * "phone" sets it to 35 and moves any TipText object to y 29, and any other value changes nothing.
 */
using UnityEngine;
[System.Serializable]
public class VersionAdjustment : MonoBehaviour {

	public VersionAdjustment()
	{
	}
	// Use this for initialization
	public virtual void Start () {
	}

	public virtual void Awake()
	{
		if(PlayerPrefs.GetString("GameVersion") == "tablet")
		{
       		Camera.main.fieldOfView = 50f;
		}
		if(PlayerPrefs.GetString("GameVersion") == "phone")
		{
			Camera.main.fieldOfView = 35f;
			if(GameObject.Find("TipText") != null)
			{
				GameObject.Find("TipText").transform.position = new Vector3(GameObject.Find("TipText").transform.position.x, 29, GameObject.Find("TipText").transform.position.z);
			}
		}
	}
	public virtual void Main()
	{
	}
}
