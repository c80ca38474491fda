/*
 * Checks saved progress. GameData seeds PlayerPrefs on first launch and recounts the star total on
 * later launches. PlayerData and GameScore keep the high score. GameVersion and VersionAdjustment
 * choose the camera's field of view and the tip's height from the version string.
 */
using UnityEngine;
using Xunit;

/// <summary>Progress and data.</summary>
public class ProgressTests : Scene
{
	[Fact]
	public void GameDataSetsUpFirstLaunchAndSurvivesLoads()
	{
		// On first launch, Acc and Stars keys are created up to Tut6 and Game40 but not Tut7 or
		// Game41. TiltSpeed becomes 4, FtimeLoad 1, and TotalStar exists. The object then survives
		// loading Menus.
		Obj("Data", typeof(GameData));
		Engine.Frame();
		Assert.True(PlayerPrefs.HasKey("Tut6Acc") && PlayerPrefs.HasKey("Tut6Stars") && PlayerPrefs.HasKey("Game40Stars"));
		Assert.False(PlayerPrefs.HasKey("Tut7Acc") || PlayerPrefs.HasKey("Game41Acc"));
		Assert.Equal(4f, PlayerPrefs.GetFloat("TiltSpeed"));
		Assert.Equal(1, PlayerPrefs.GetInt("FtimeLoad"));
		Assert.True(PlayerPrefs.HasKey("TotalStar"));
		Application.LoadLevel("Menus");
		Engine.Frame();
		Assert.True(GameObject.Find("Data"));
	}

	[Fact]
	public void LaterLaunchResetsNothingButRecountsTotalStars()
	{
		// FtimeLoad of 1 marks a later launch. Tilt and stars are left alone and no Tut2Acc is
		// made, but TotalStar is recounted as 3 + 2 = 5, replacing the stale 99.
		PlayerPrefs.SetInt("FtimeLoad", 1);
		PlayerPrefs.SetFloat("TiltSpeed", 2.5f);
		PlayerPrefs.SetInt("Tut1Stars", 3);
		PlayerPrefs.SetInt("Game40Stars", 2);
		PlayerPrefs.SetInt("TotalStar", 99);
		Obj("Data", typeof(GameData));
		Engine.Frame();
		Assert.Equal(2.5f, PlayerPrefs.GetFloat("TiltSpeed"));
		Assert.Equal(3, PlayerPrefs.GetInt("Tut1Stars"));
		Assert.False(PlayerPrefs.HasKey("Tut2Acc"));
		Assert.Equal(5, PlayerPrefs.GetInt("TotalStar"));
	}

	[Fact]
	public void ScoreShowsInBlackAndRaisesHighScoreWhenBeaten()
	{
		Obj("Player", typeof(PlayerData));
		GUIText board = Add<GUIText>("Score");
		GameScore score = board.gameObject.AddComponent<GameScore>();
		score.ScoreBoard = board;
		Engine.Frame();
		Assert.True(PlayerPrefs.HasKey("HighScore"));
		Assert.Equal(Color.black, board.material.color);
		Assert.Equal("0", board.text);
		// addPoint 7 followed by setPoint 12 shows 12 and raises HighScore to 12. addPoint -9 then
		// gives 3, and the high score stays 12.
		score.SendMessage("addPoint", 7);
		score.SendMessage("setPoint", 12);
		Engine.Frame();
		Assert.Equal("12", board.text);
		Assert.Equal(12, PlayerPrefs.GetInt("HighScore"));
		score.SendMessage("addPoint", -9);
		Engine.Frame();
		Assert.Equal("3", board.text);
		Assert.Equal(12, PlayerPrefs.GetInt("HighScore"));
	}

	[Fact]
	public void PlayerDataKeepsAnExistingHighScore()
	{
		PlayerPrefs.SetInt("HighScore", 50);
		Obj("Player", typeof(PlayerData));
		Engine.Frame();
		Assert.Equal(50, PlayerPrefs.GetInt("HighScore"));
	}

	[Theory]
	[InlineData("tablet", 50, 100)]
	[InlineData("phone", 35, 29)]
	public void VersionSetsFieldOfViewAndPhoneTipHeight(string version, float fov, float tipY)
	{
		// A tablet gets a field of view of 50 and leaves the tip at y 100. A phone gets 35 and
		// moves the tip to y 29, keeping x and z. The version string is also saved as GameVersion.
		Obj("Version").AddComponent<GameVersion>().Version = version;
		GameObject tip = Add<TextMesh>("TipText").gameObject;
		tip.transform.position = new Vector3(1, 100, 2);
		Camera cam = MainCamera(typeof(VersionAdjustment)).GetComponent<Camera>();
		Engine.Frame();
		Assert.Equal(version, PlayerPrefs.GetString("GameVersion"));
		Assert.Equal(fov, cam.fieldOfView);
		Near(tip.transform.position, 1, tipY, 2);
	}
}
