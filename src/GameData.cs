/*
 * Seeds PlayerPrefs on the first launch and recomputes the star total on every Awake;
 * DontDestroyOnLoad keeps the object alive across scene loads.
 */
using System;
using UnityEngine;

[Serializable]
public class GameData : MonoBehaviour
{
	public int numbOTutLvl;

	public int numbOGameLvl;

	public GameData()
	{
		numbOTutLvl = 6;
		numbOGameLvl = 40;
	}

	public virtual void Awake()
	{
		DontDestroyOnLoad(this);
		// FtimeLoad is written last, after Acc and Stars are zeroed for Tut1 to Tut6 and Game1 to
		// Game40 and TiltSpeed is set to 4, so it only marks a completed seeding.
		if (!PlayerPrefs.HasKey("FtimeLoad"))
		{
			int level = 1;
			for (; level <= numbOTutLvl; level++)
			{
				PlayerPrefs.SetInt("Tut" + level + "Acc", 0);
				PlayerPrefs.SetInt("Tut" + level + "Stars", 0);
			}
			level = 1;
			for (; level <= numbOGameLvl; level++)
			{
				PlayerPrefs.SetInt("Game" + level + "Acc", 0);
				PlayerPrefs.SetInt("Game" + level + "Stars", 0);
			}
			PlayerPrefs.SetFloat("TiltSpeed", 4f);
			PlayerPrefs.SetInt("TotalStar", 0);
			PlayerPrefs.SetInt("FtimeLoad", 1);
		}
		SaveTotalStars();
	}

	public virtual void SaveTotalStars()
	{
		// Sums Stars over the same level ranges, with a missing key read as 0; for example,
		// Tut2Stars 3 and Game5Stars 2 give a TotalStar of 5.
		int total = 0;
		int level = 1;
		for (; level <= numbOTutLvl; level++)
		{
			total += PlayerPrefs.GetInt("Tut" + level + "Stars");
		}
		level = 1;
		for (; level <= numbOGameLvl; level++)
		{
			total += PlayerPrefs.GetInt("Game" + level + "Stars");
		}
		PlayerPrefs.SetInt("TotalStar", total);
	}

	public virtual void Main()
	{
	}
}
