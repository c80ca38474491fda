/*
 * Survives scene loads and, if the HighScore preference is missing, creates it with 0.
 */
using UnityEngine;
[System.Serializable]
public class PlayerData : MonoBehaviour {
	
	public PlayerData()
	{
	}
	public virtual void Awake()
	{
		DontDestroyOnLoad(this);
		if(!PlayerPrefs.HasKey("HighScore"))
		{
			Debug.Log("Creating HighScore!");
			PlayerPrefs.SetInt("HighScore",0);
		}
	}

	public virtual void Main()
	{
	}
}
