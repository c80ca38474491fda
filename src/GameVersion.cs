using System;
using UnityEngine;

[Serializable]
public class GameVersion : MonoBehaviour
{
	public string Version;

	public GameVersion()
	{
		Version = "tablet";
	}

	public virtual void Awake()
	{
		PlayerPrefs.SetString("GameVersion", Version);
	}

	public virtual void Main()
	{
	}
}
