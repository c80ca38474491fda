/*
 * Drives the menu screens: touches on named boxes go to a main camera that carries the intro
 * animation and TouchButtonControls. The checks read the loaded level name, animation state, drawn
 * labels and PlayerPrefs. Menu and LevelButton build the shared fixtures. A level button carries a
 * text child and three hidden star renderers, which LevelSelectorController fills from the saved
 * Acc and Stars keys. Later cases cover list scrolling, the story and settings screens, tilt
 * controls, the logo splash and Escape.
 */
using UnityEngine;
using Xunit;

/// <summary>Menus and screens.</summary>
public class MenuTests : Scene
{
	/// <summary>
	/// The IntroCam clip gets length 5 so cases can check that a touch skips the intro by moving
	/// its time to 5.
	/// </summary>
	private static GameObject Menu()
	{
		GameObject cam = MainCamera(typeof(Animation), typeof(TouchButtonControls));
		cam.animation["IntroCam"].length = 5;
		return cam;
	}

	/// <summary>
	/// The controller is named "Level " plus the button name and gets two distinct materials, so
	/// checks can tell which one was applied.
	/// </summary>
	private static GameObject LevelButton(string name, string tag)
	{
		GameObject button = Box(name, 0, 0, 10);
		button.tag = tag;
		button.AddComponent<Renderer>();
		Add<TextMesh>("LevelText").transform.parent = button.transform;
		for (int i = 1; i <= 3; i++)
		{
			Renderer star = Add<Renderer>("star" + i);
			star.enabled = false;
			star.transform.parent = button.transform;
		}
		LevelSelectorController c = button.AddComponent<LevelSelectorController>();
		c.LevelName = "Level " + name;
		c.AcessMat = new Material();
		c.FullStarMat = new Material();
		return button;
	}

	/// <summary>
	/// TutorialButton loads TestLevel. Tut1 and Ball both load Story. Every row also expects the
	/// intro to be skipped to its end.
	/// </summary>
	[Theory]
	[InlineData("TutorialButton", "TestLevel")]
	[InlineData("SettingButton", "Settings")]
	[InlineData("Tut1", "Story")]
	[InlineData("Ball", "Story")]
	[InlineData("BackToMenu", "Menus")]
	public void MenuTouchSkipsIntroAndLoadsScene(string button, string scene)
	{
		GameObject cam = Menu();
		Engine.Frame();
		Touch(TouchPhase.Began, Box(button, 0, 0, 10));
		Assert.Equal(5f, cam.animation["IntroCam"].time);
		Assert.Equal(scene, Application.loadedLevelName);
	}

	[Fact]
	public void MenuTouchesTurnTheCubeAndQuit()
	{
		Menu();
		Animation cube = Obj("BGCube", typeof(Animation)).animation;
		cube["MenuCubeToLS"].length = 3;
		Engine.Frame();
		// A Moved touch on Exit does not quit. Only the later Began touch on Exit requests it.
		Touch(TouchPhase.Moved, Box("ExitButton", 3, 0, 10));
		Assert.False(Application.quitRequested);
		// StartButton plays the cube animation forward at speed 1. ToMenu then reverses it at
		// speed -1 from its end time of 3.
		Touch(TouchPhase.Began, Box("StartButton", -3, 0, 10));
		Assert.True(cube.isPlaying);
		Assert.Equal(1f, cube["MenuCubeToLS"].speed);
		Touch(TouchPhase.Began, Box("ToMenu", 0, 0, 10));
		Assert.Equal(-1f, cube["MenuCubeToLS"].speed);
		Assert.Equal(3f, cube["MenuCubeToLS"].time);
		Touch(TouchPhase.Began, GameObject.Find("ExitButton"));
		Assert.True(Application.quitRequested);
	}

	/// <summary>
	/// The gates slvl1, slvl2 and slvl3 need 42, 84 and 123 total stars. One star short, nothing
	/// loads and a message appears, and pressing that message removes it.
	/// </summary>
	[Theory]
	[InlineData("slvl1", 41, 42)]
	[InlineData("slvl1", 42, 42)]
	[InlineData("slvl2", 83, 84)]
	[InlineData("slvl2", 84, 84)]
	[InlineData("slvl3", 122, 123)]
	[InlineData("slvl3", 123, 123)]
	public void StarGateLoadsOnlyAtItsThreshold(string gate, int total, int threshold)
	{
		PlayerPrefs.SetInt("TotalStar", total);
		Menu();
		Engine.Frame();
		Touch(TouchPhase.Began, Box(gate, 0, 0, 10));
		if (total >= threshold)
		{
			Assert.Equal(gate, Application.loadedLevelName);
			return;
		}
		Assert.Equal("", Application.loadedLevelName);
		// The label has a double slash and no space before "stars", and the press matches it
		// exactly.
		string message = "You only have: " + total + "//" + threshold + "stars";
		Press(message);
		Engine.Frame();
		Assert.False(Drawn(message));
	}

	[Fact]
	public void PickerLoadsUnlockedLevelsByNameAndStopsTheRing()
	{
		Animation ring = Obj("InsideRing", typeof(Animation)).animation;
		ring.Play();
		GameObject cam = Menu();
		Engine.Frame();
		// WaitStopRing lets the ring keep playing for at least 95 frames and stops it by frame
		// 105.
		cam.SendMessage("WaitStopRing");
		Frames(95);
		Assert.True(ring.isPlaying);
		Frames(10);
		Assert.False(ring.isPlaying);
		// An object tagged AccLVL loads the level named after the object. LoadThis loads whatever
		// name is sent with it.
		GameObject level = Box("Game3", 0, 0, 10);
		level.tag = "AccLVL";
		Touch(TouchPhase.Began, level);
		Assert.Equal("Game3", Application.loadedLevelName);
		Menu().SendMessage("LoadThis", "Game7");
		Engine.Frame();
		Assert.Equal("Game7", Application.loadedLevelName);
	}

	/// <summary>
	/// FullOnlyLVL keeps its tag even with Acc 1 and shows the full-version message. LockedLVL with
	/// Acc 0 shows the locked message. Neither loads a level.
	/// </summary>
	[Theory]
	[InlineData("FullOnlyLVL", 1, "Full Ver at GooglePlay")]
	[InlineData("LockedLVL", 0, "This Level is Still Locked")]
	public void GatedLevelShowsItsMessageAndNeverLoads(string tag, int acc, string message)
	{
		PlayerPrefs.SetInt("Game30Acc", acc);
		Menu();
		GameObject level = LevelButton("Game30", tag);
		Engine.Frame();
		Assert.Equal(tag, level.tag);
		Touch(TouchPhase.Began, level);
		Assert.Equal("", Application.loadedLevelName);
		Assert.True(Drawn(message));
	}

	/// <summary>
	/// Acc 1 retags a LockedLVL button to AccLVL and writes its name into LevelText. The button
	/// gets FullStarMat only at 3 stars and AcessMat otherwise. Stars 1 through the saved count are
	/// lit.
	/// </summary>
	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	public void LevelButtonShowsNameStarsAndUnlockedLook(int stars)
	{
		PlayerPrefs.SetInt("Game2Acc", 1);
		PlayerPrefs.SetInt("Game2Stars", stars);
		GameObject button = LevelButton("Game2", "LockedLVL");
		LevelSelectorController c = button.GetComponent<LevelSelectorController>();
		Engine.Frame();
		Assert.Equal("AccLVL", button.tag);
		Assert.Equal("Level Game2", button.transform.FindChild("LevelText").GetComponent<TextMesh>().text);
		Assert.Same(stars == 3 ? c.FullStarMat : c.AcessMat, button.renderer.material);
		for (int i = 1; i <= 3; i++)
			Assert.Equal(i <= stars, button.transform.FindChild("star" + i).renderer.enabled);
	}

	[Fact]
	public void LevelListsScrollWithTheFinger()
	{
		GameObject list = Obj("List", typeof(TouchScrollControl), typeof(SmoothSwipeControl), typeof(SwipeControlUD));
		GameObject holder = Obj("Level_Holder"), sholder = Obj("LevelSHolder");
		GameObject cam = MainCamera();
		Obj("Swiper", typeof(SwipeDetector)).transform.position = new Vector3(0, 0, -5);
		Engine.Frame();
		// A 100-pixel upward drag, from y 100 to 200, moves the list to y 16, both holders to 2
		// and the camera to 10.
		Touch(TouchPhase.Began, new Vector2(100, 100));
		Touch(TouchPhase.Moved, new Vector2(100, 150));
		Touch(TouchPhase.Ended, new Vector2(100, 200));
		Assert.Equal(16f, list.transform.position.y, 3);
		Assert.Equal(2f, holder.transform.position.y, 3);
		Assert.Equal(2f, sholder.transform.position.y, 3);
		Assert.Equal(10f, cam.transform.position.y, 3);
	}

	[Fact]
	public void StoryScreenSkipsToFirstTutorialOrGoesBack()
	{
		// At first Skip is hidden and ShowSkipStory holds the string "false". ShowskipBut reveals
		// Skip, and Skip loads Tut1 with the flag left at "false". A fresh story screen's Back
		// button loads Menus.
		Obj("Story").AddComponent<SimpleButtons>().backpic = Tex("Back");
		Engine.Frame();
		Assert.False(Drawn("Skip"));
		Assert.Equal("false", PlayerPrefs.GetString("ShowSkipStory"));
		GameObject.Find("Story").SendMessage("ShowskipBut");
		Engine.Frame();
		Press("Skip");
		Assert.Equal("Tut1", Application.loadedLevelName);
		Assert.Equal("false", PlayerPrefs.GetString("ShowSkipStory"));
		Obj("Story").AddComponent<SimpleButtons>().backpic = Tex("Back");
		Engine.Frame();
		Press("Back");
		Assert.Equal("Menus", Application.loadedLevelName);
	}

	[Fact]
	public void SkipShowsAfterTut1Touch()
	{
		Menu();
		Engine.Frame();
		// Touching Tut1 in the menu is what lets a new story screen show Skip.
		Touch(TouchPhase.Began, Box("Tut1", 0, 0, 10));
		Obj("Story", typeof(SimpleButtons));
		Engine.Frame();
		Assert.True(Drawn("Skip"));
	}

	[Fact]
	public void SettingsTuneSensitivityOnTestPlanksAndSaveThenLeave()
	{
		PlayerPrefs.SetFloat("TiltSpeed", 4);
		GameObject tip = Add<TextMesh>("TipText").gameObject;
		PlankTiltControl[] planks = new PlankTiltControl[4];
		for (int i = 0; i < 4; i++)
			planks[i] = Add<PlankTiltControl>("Test_P_" + (i + 1));
		Rigidbody ball = Ball();
		SettingsButtons settings = Obj("Settings").AddComponent<SettingsButtons>();
		settings.UpPict = Tex("Up");
		settings.downPict = Tex("Down");
		settings.savePict = Tex("Save");
		settings.RightButTexture = Tex("Right");
		settings.LeftButTexture = Tex("Left");
		// The saved TiltSpeed of 4 shows as 4.0, and TipText is moved to (5, 110, 0).
		Engine.Frame();
		Assert.Equal("Sensitivity: 4.0", Tip);
		Near(tip.transform.position, 5, 110, 0);
		// Up and Down step the value by 0.1 and apply it to all four Test_P planks at once. The
		// pref stays 4 until Save writes 3.9.
		Press("Up");
		Assert.Equal("Sensitivity: 4.1", Tip);
		Press("Down");
		Press("Down");
		Assert.Equal("Sensitivity: 3.9", Tip);
		foreach (PlankTiltControl plank in planks)
			Assert.Equal(3.9f, plank.sensitivity, 3);
		Assert.Equal(4f, PlayerPrefs.GetFloat("TiltSpeed"));
		Press("Left");
		// Left on the settings screen gives the same (2, -2, 0) push as in a level.
		Near(ball.velocity, 2, -2, 0);
		Press("Save");
		Assert.Equal(3.9f, PlayerPrefs.GetFloat("TiltSpeed"), 3);
		// After Save, the screen stays up for 45 frames and has loaded Menus by frame 55.
		Frames(45);
		Assert.Equal("", Application.loadedLevelName);
		Frames(10);
		Assert.Equal("Menus", Application.loadedLevelName);
	}

	[Fact]
	public void TiltTurnsPlanksBackgroundAndTestObjects()
	{
		PlayerPrefs.SetFloat("TiltSpeed", 2);
		PlankTiltControl plank = Add<PlankTiltControl>("Plank");
		Transform background = Add<BackgroundTiltControl>("Background").transform;
		Transform acc = Add<accelcontrol>("Acc").transform;
		Transform test = Add<TestAcc>("Test").transform;
		// With TiltSpeed 2 and acceleration (0.3, 0.5, 0), one frame turns the plank to z 359,
		// which is -1. The background turns to 359.5 and moves to z 0.5, the accelcontrol angles
		// are set to (0.3, 0, 0.5), and the TestAcc object turns to 359.5.
		Input.acceleration = new Vector3(0.3f, 0.5f, 0);
		Engine.Frame();
		Assert.Equal(359f, plank.transform.eulerAngles.z, 2);
		Assert.Equal(359.5f, background.eulerAngles.z, 2);
		Assert.Equal(0.5f, background.position.z, 3);
		Near(acc.eulerAngles, 0.3f, 0, 0.5f);
		Assert.Equal(359.5f, test.eulerAngles.z, 2);
		// After TiltSpeed 1 and UpdateSensitivty, the plank turns a further 0.5 to 358.5, so its
		// rotation accumulates frame by frame. The accelcontrol angles stay at the same values, so
		// they are set each frame rather than added.
		PlayerPrefs.SetFloat("TiltSpeed", 1);
		plank.SendMessage("UpdateSensitivty");
		Engine.Frame();
		Assert.Equal(358.5f, plank.transform.eulerAngles.z, 2);
		Near(acc.eulerAngles, 0.3f, 0, 0.5f);
		// With every pref deleted, the reloaded plank and a newly added one each turn by 0.5 in
		// the frame.
		PlayerPrefs.DeleteAll();
		plank.SendMessage("UpdateSensitivty");
		Transform unsaved = Add<PlankTiltControl>("Unsaved").transform;
		Engine.Frame();
		Assert.Equal(358f, plank.transform.eulerAngles.z, 2);
		Assert.Equal(359.5f, unsaved.eulerAngles.z, 2);
	}

	/// <summary>
	/// With TiltSpeed 2, a plank past 20 degrees either way moves back toward 20 by at most 2 per
	/// frame. 21 stops at 20, 24 goes to 22 and 30 to 28; 339, 336 and 330 mirror these.
	/// </summary>
	[Theory]
	[InlineData(21, 20)]
	[InlineData(24, 22)]
	[InlineData(339, 340)]
	[InlineData(336, 338)]
	[InlineData(30, 28)]
	[InlineData(330, 332)]
	public void PlankIsPushedBackJustPastItsFreedom(float start, float end)
	{
		PlayerPrefs.SetFloat("TiltSpeed", 2);
		Transform plank = Add<PlankTiltControl>("Plank").transform;
		plank.Rotate(0, 0, start);
		Engine.Frame();
		Assert.Equal(end, plank.eulerAngles.z, 2);
	}

	[Fact]
	public void LogoShowsForThreeSeconds()
	{
		// The 200 by 100 logo sits at (300, 130). It is still drawn at frame 145 and gone by 155.
		Obj("Logo").AddComponent<ShowLOGO>().LOGO = Tex("Logo", 200, 100);
		Engine.Frame();
		Rect r = Engine.Drawn.Find(d => d.text == "Logo").rect;
		Assert.Equal(300, r.x);
		Assert.Equal(130, r.y);
		Frames(145);
		Assert.True(Drawn("Logo"));
		Frames(10);
		Assert.False(Drawn("Logo"));
	}

	[Fact]
	public void EscapeLoadsMenus()
	{
		// Nothing loads until Escape is in the key set. The next frame then loads Menus.
		Obj("Esc", typeof(EscToMenu));
		Engine.Frame();
		Assert.Equal("", Application.loadedLevelName);
		Input.keys.Add(KeyCode.Escape);
		Engine.Frame();
		Assert.Equal("Menus", Application.loadedLevelName);
	}
}
