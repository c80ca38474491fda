/*
 * Runs one level's session. Pickups and buttons call in by SendMessage to change the ball's
 * velocity, its gravity or the time scale, and addStar counts stars. GameWon and GameLost freeze
 * the ball, hide InGameButtons' controls, show the message backdrop and a tip, and switch OnGUI to
 * the matching button set. Only a win writes progress to PlayerPrefs, under keys made from the
 * level names plus Acc or Stars, the same keys GameData seeds.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class GameScript : MonoBehaviour
{
	public int Points;

	/// <summary>
	/// Start resets this to 0; only the counts 0 to 3 get a tip and score stars in GameWon and
	/// GameLost, and any other count leaves the previous tip text in place.
	/// </summary>
	public int StarsCollected;

	public string CurrentLevelName;

	public string NextLevelName;

	public bool started;

	/// <summary>
	/// The normal play speed: Start applies it and UnPauseGame restores it, while PauseGame sets
	/// the time scale to 0 and SlowTime sets it to 0.7.
	/// </summary>
	public float GameTimeScale;

	public string BacktoMenuText;

	public string RetryText;

	public string NextLevelText;

	/// <summary>
	/// showW and showL choose which button set OnGUI draws; ShowWinMenu and ShowLoseMenu set them,
	/// and only Start clears them, which happens when the scene is loaded again.
	/// </summary>
	private bool showW;

	private bool showL;

	public GameScript()
	{
		CurrentLevelName = string.Empty;
		NextLevelName = string.Empty;
		GameTimeScale = 1.7f;
		BacktoMenuText = "Back to Menu";
		RetryText = "Retry";
		NextLevelText = "Next Level";
	}

	public virtual void Start()
	{
		Time.timeScale = GameTimeScale;
		StarsCollected = 0;
		showW = false;
		showL = false;
	}

	/// <summary>
	/// Enables score stars cumulatively, so 2 shows ScoreStar1 and ScoreStar2; 0 or any count above
	/// 3 shows none.
	/// </summary>
	public virtual void ShowCollectedStars(int showStars)
	{
		if (showStars == 1)
		{
			GameObject.Find("ScoreStar1").renderer.enabled = true;
		}
		if (showStars == 2)
		{
			GameObject.Find("ScoreStar1").renderer.enabled = true;
			GameObject.Find("ScoreStar2").renderer.enabled = true;
		}
		if (showStars == 3)
		{
			GameObject.Find("ScoreStar1").renderer.enabled = true;
			GameObject.Find("ScoreStar2").renderer.enabled = true;
			GameObject.Find("ScoreStar3").renderer.enabled = true;
		}
	}

	/// <summary>
	/// Adds 30 along the current direction of travel with gravity off, so (3,4,0) becomes (21,28,0)
	/// while a zero velocity is unchanged; gravity returns after 2 seconds of scaled time.
	/// </summary>
	public virtual IEnumerator antiGravity()
	{
		GameObject.Find("PlayerBall").rigidbody.useGravity = false;
		GameObject.Find("PlayerBall").rigidbody.velocity = GameObject.Find("PlayerBall").rigidbody.velocity + GameObject.Find("PlayerBall").rigidbody.velocity.normalized * 30f;
		yield return new WaitForSeconds(2f);
		GameObject.Find("PlayerBall").rigidbody.useGravity = true;
	}

	/// <summary>
	/// Halves x and then adds 100 to y, turning (10,-5,0) into (5,95,0); gravity stays off for 2
	/// seconds of scaled time.
	/// </summary>
	public virtual IEnumerator BoostUp()
	{
		GameObject.Find("PlayerBall").rigidbody.useGravity = false;
		Vector3 velocity = GameObject.Find("PlayerBall").rigidbody.velocity;
		velocity.x = velocity.x * 0.5f;
		GameObject.Find("PlayerBall").rigidbody.velocity = velocity;
		Vector3 velocity2 = GameObject.Find("PlayerBall").rigidbody.velocity;
		velocity2.y = velocity2.y + 100f;
		GameObject.Find("PlayerBall").rigidbody.velocity = velocity2;
		yield return new WaitForSeconds(2f);
		GameObject.Find("PlayerBall").rigidbody.useGravity = true;
	}

	/// <summary>
	/// Like BoostUp but subtracts 100 from y, and it leaves gravity on, so it needs no wait and is
	/// a plain method.
	/// </summary>
	public virtual void BoostDown()
	{
		Vector3 velocity = GameObject.Find("PlayerBall").rigidbody.velocity;
		velocity.x = velocity.x * 0.5f;
		GameObject.Find("PlayerBall").rigidbody.velocity = velocity;
		Vector3 velocity2 = GameObject.Find("PlayerBall").rigidbody.velocity;
		velocity2.y = velocity2.y - 100f;
		GameObject.Find("PlayerBall").rigidbody.velocity = velocity2;
	}

	/// <summary>
	/// Halves y and then subtracts 100 from x, pushing toward negative x; BoostLeft mirrors it with
	/// +100. Gravity is off for 2 seconds in both.
	/// </summary>
	public virtual IEnumerator BoostRight()
	{
		GameObject.Find("PlayerBall").rigidbody.useGravity = false;
		Vector3 velocity = GameObject.Find("PlayerBall").rigidbody.velocity;
		velocity.y = velocity.y * 0.5f;
		GameObject.Find("PlayerBall").rigidbody.velocity = velocity;
		Vector3 velocity2 = GameObject.Find("PlayerBall").rigidbody.velocity;
		velocity2.x = velocity2.x - 100f;
		GameObject.Find("PlayerBall").rigidbody.velocity = velocity2;
		yield return new WaitForSeconds(2f);
		GameObject.Find("PlayerBall").rigidbody.useGravity = true;
	}

	public virtual IEnumerator BoostLeft()
	{
		GameObject.Find("PlayerBall").rigidbody.useGravity = false;
		Vector3 velocity = GameObject.Find("PlayerBall").rigidbody.velocity;
		velocity.y = velocity.y * 0.5f;
		GameObject.Find("PlayerBall").rigidbody.velocity = velocity;
		Vector3 velocity2 = GameObject.Find("PlayerBall").rigidbody.velocity;
		velocity2.x = velocity2.x + 100f;
		GameObject.Find("PlayerBall").rigidbody.velocity = velocity2;
		yield return new WaitForSeconds(2f);
		GameObject.Find("PlayerBall").rigidbody.useGravity = true;
	}

	public virtual void PauseGame()
	{
		Time.timeScale = 0f;
	}

	public virtual void UnPauseGame()
	{
		Time.timeScale = GameTimeScale;
	}

	public virtual void SlowTime()
	{
		Time.timeScale = 0.7f;
	}

	/// <summary>
	/// Shows the running total in TipText; nothing here caps the count at 3.
	/// </summary>
	public virtual void addStar()
	{
		StarsCollected++;
		ChangeTipText("Stars Collected: " + StarsCollected);
	}

	public virtual void reloadLevel()
	{
		Application.LoadLevel(Application.loadedLevel);
	}

	public virtual void showsens()
	{
		ChangeTipText("Sensitivity: " + PlayerPrefs.GetFloat("TiltSpeed").ToString("f1"));
	}

	/// <summary>
	/// With an empty NextLevelName the Next Level button does nothing.
	/// </summary>
	public virtual void loadnextlevel()
	{
		if (NextLevelName == string.Empty)
		{
			return;
		}
		Application.LoadLevel(NextLevelName);
	}

	public virtual void GameWon()
	{
		ShowWinMenu();
		showMSG_BG();
		if (StarsCollected == 0)
		{
			ChangeTipText("You win, but no Stars");
		}
		if (StarsCollected == 1)
		{
			ChangeTipText("You win, but only 1 Star");
		}
		if (StarsCollected == 2)
		{
			ChangeTipText("You win, not bad 2 Stars");
		}
		if (StarsCollected == 3)
		{
			ChangeTipText("Well Done 3 Stars");
		}
		// GetInt returns 0 for a missing key too, so the label is reset when the next level is
		// still locked or has no Acc key.
		if (PlayerPrefs.GetInt(NextLevelName + "Acc") == 0)
		{
			NextLevelText = "Next Level";
		}
		ShowCollectedStars(StarsCollected);
		recordGameStats();
	}

	public virtual void GameLost()
	{
		ShowLoseMenu();
		showMSG_BG();
		if (StarsCollected == 0)
		{
			ChangeTipText("Try Again");
		}
		if (StarsCollected == 1)
		{
			ChangeTipText("Try Again");
		}
		if (StarsCollected == 2)
		{
			ChangeTipText("2 Stars, Almost");
		}
		if (StarsCollected == 3)
		{
			ChangeTipText("3 Stars, so Close");
		}
	}

	public virtual void ShowWinMenu()
	{
		GameObject.Find("PlayerBall").rigidbody.isKinematic = true;
		showW = true;
		GameObject.Find("_GameMaster").GetComponent("InGameButtons").SendMessage("hideTheButtons");
	}

	public virtual void ShowLoseMenu()
	{
		GameObject.Find("PlayerBall").rigidbody.isKinematic = true;
		showL = true;
		GameObject.Find("_GameMaster").GetComponent("InGameButtons").SendMessage("hideTheButtons");
	}

	public virtual void showMSG_BG()
	{
		GameObject.Find("MSG_BG").renderer.enabled = true;
		// Playing at speed 1 from time 0 runs the clip forward from its start, undoing the reverse
		// setup that hideMSG_BG leaves behind.
		GameObject.Find("MSG_BG").animation["MSG_BG"].speed = 1f;
		GameObject.Find("MSG_BG").animation["MSG_BG"].time = 0f;
		GameObject.Find("MSG_BG").animation.Play();
	}

	public virtual void hideMSG_BG()
	{
		// Starting at the clip's length with speed -1 plays the show animation backward.
		GameObject.Find("MSG_BG").animation["MSG_BG"].speed = -1f;
		GameObject.Find("MSG_BG").animation["MSG_BG"].time = GameObject.Find("MSG_BG").animation["MSG_BG"].length;
		GameObject.Find("MSG_BG").animation.Play();
		GameObject.Find("MSG_BG").renderer.enabled = false;
	}

	public virtual void recordGameStats()
	{
		// The HasKey guards mean only names that GameData seeded, such as Tut3 or Game12, are
		// unlocked or scored; any other name writes nothing.
		if (PlayerPrefs.HasKey(NextLevelName + "Acc"))
		{
			PlayerPrefs.SetInt(NextLevelName + "Acc", 1);
		}
		// Stars are only raised: a saved 2 stays after a replay that gets 1, and becomes 3 after a
		// replay that gets 3.
		if (PlayerPrefs.HasKey(CurrentLevelName + "Stars") && PlayerPrefs.GetInt(CurrentLevelName + "Stars") < StarsCollected)
		{
			print("recording stars");
			PlayerPrefs.SetInt(CurrentLevelName + "Stars", StarsCollected);
		}
	}

	public virtual void ChangeTipText(string intext)
	{
		((TextMesh)GameObject.Find("TipText").GetComponent(typeof(TextMesh))).text = intext;
	}

	public virtual void OnGUI()
	{
		// The win buttons are centred horizontally at 25%, 50% and 75% of screen height, each half
		// the screen wide and a fifth of it tall.
		if (showW)
		{
			if (GUI.Button(new Rect(Screen.width * 0.25f, Screen.height * 0.75f, Screen.width * 0.5f, Screen.height * 0.2f), BacktoMenuText))
			{
				Application.LoadLevel("Menus");
			}
			if (GUI.Button(new Rect(Screen.width * 0.25f, Screen.height * 0.5f, Screen.width * 0.5f, Screen.height * 0.2f), RetryText))
			{
				reloadLevel();
			}
			if (GUI.Button(new Rect(Screen.width * 0.25f, Screen.height * 0.25f, Screen.width * 0.5f, Screen.height * 0.2f), NextLevelText))
			{
				loadnextlevel();
			}
		}
		if (showL)
		{
			// The lose set has two taller buttons, each 30% of the height, at 25% and 60% down the
			// screen.
			if (GUI.Button(new Rect(Screen.width * 0.25f, Screen.height * 0.6f, Screen.width * 0.5f, Screen.height * 0.3f), BacktoMenuText))
			{
				Application.LoadLevel("Menus");
			}
			if (GUI.Button(new Rect(Screen.width * 0.25f, Screen.height * 0.25f, Screen.width * 0.5f, Screen.height * 0.3f), RetryText))
			{
				reloadLevel();
			}
		}
	}

	public virtual void Main()
	{
	}
}
