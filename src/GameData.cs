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
		// This object survives scene loads, so this Awake runs once per instance created.
		DontDestroyOnLoad(this);
		// The FtimeLoad flag makes the reset below happen only on the first launch on a device.
		if (!PlayerPrefs.HasKey("FtimeLoad"))
		{
			int num = 1;
			for (; num <= numbOTutLvl; num++)
			{
				// Keys look like Tut1Acc and Tut1Stars; GameScript builds the same keys from level
				// names.
				PlayerPrefs.SetInt("Tut" + num + "Acc", 0);
				PlayerPrefs.SetInt("Tut" + num + "Stars", 0);
			}
			num = 1;
			for (; num <= numbOGameLvl; num++)
			{
				PlayerPrefs.SetInt("Game" + num + "Acc", 0);
				PlayerPrefs.SetInt("Game" + num + "Stars", 0);
			}
			// Default tilt sensitivity is 4, shown with one decimal place by showsens.
			PlayerPrefs.SetFloat("TiltSpeed", 4f);
			PlayerPrefs.SetInt("TotalStar", 0);
			PlayerPrefs.SetInt("FtimeLoad", 1);
		}
		// The total is rebuilt from each level's stars on every load rather than kept as a running
		// count.
		SaveTotalStars();
	}

	public virtual void SaveTotalStars()
	{
		int num = 0;
		int num2 = 1;
		for (; num2 <= numbOTutLvl; num2++)
		{
			num += PlayerPrefs.GetInt("Tut" + num2 + "Stars");
		}
		num2 = 1;
		// With 6 tutorial and 40 game levels, at most 46 keys are summed.
		for (; num2 <= numbOGameLvl; num2++)
		{
			num += PlayerPrefs.GetInt("Game" + num2 + "Stars");
		}
		PlayerPrefs.SetInt("TotalStar", num);
	}

	public virtual void Main()
	{
	}
}
