/*
 * Exercises level play with xUnit facts and theories. Each case builds a level, a player ball and
 * trigger objects, then runs frames. It then checks the time scale, the ball's physics, the drawn
 * GUI labels, the tip text and the saved PlayerPrefs. The expected numbers pin the game's rules:
 * 1.7 is running time, 0.7 is slowed and 0 is paused. The number of stars collected picks both the
 * end message and which score stars light.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>Level play.</summary>
public class LevelTests : Scene
{
	[Fact]
	public void LevelStartsFastWithNoStarsAndNoMenu()
	{
		GameScript game = Level();
		// Five stars are set before the first frame so the check shows that starting the level
		// zeroes the count.
		game.StarsCollected = 5;
		Engine.Frame();
		// 1.7 is the running time scale that later cases expect again after a pause, a tip or a
		// slow-down ends.
		Assert.Equal(1.7f, Time.timeScale);
		Assert.Equal(0, game.StarsCollected);
		Assert.True(Drawn("Bounce"));
		Assert.False(Drawn("Retry"));
	}

	[Fact]
	public void BallRollingIntoStarCollectsIt()
	{
		Level();
		Ball().velocity = new Vector3(10, 0, 0);
		// The ball starts with x velocity 10 and reaches the star within ten frames. The star
		// object is then destroyed, which Unity's bool conversion on the destroyed reference
		// reports as false.
		StarScript star = Trigger<StarScript>(3);
		Frames(10);
		Assert.Equal("Stars Collected: 1", Tip);
		Assert.False(star);
	}

	[Fact]
	public void OnlyThePlayerBallTriggers()
	{
		Level();
		Ball(10);
		// The crate has the same collider and rigidbody as the ball but is untagged, so the star
		// must stay and no tip may appear.
		Obj("Crate", typeof(SphereCollider), typeof(Rigidbody)).tag = "Untagged";
		StarScript star = Trigger<StarScript>();
		Frames(2);
		Assert.True(star);
		Assert.Null(Tip);
	}

	[Fact]
	public void WinSpotFreezesBallShowsWinMenuAndSavesProgress()
	{
		Level();
		Rigidbody ball = Ball();
		// Two stars collected before the win spot give the "not bad 2 Stars" message, light
		// ScoreStar2 but not ScoreStar3, and save Tut1Stars as 2. The same win sets Tut2Acc to 1.
		Trigger<StarScript>();
		Trigger<StarScript>();
		Trigger<WinSpot>(3);
		ball.velocity = new Vector3(10, 0, 0);
		Frames(20);
		Assert.True(ball.isKinematic);
		Assert.Equal("You win, not bad 2 Stars", Tip);
		Assert.True(Drawn("Back to Menu") && Drawn("Retry") && Drawn("Next Level"));
		// The steering buttons such as Bounce and Right disappear while the end menu shows.
		Assert.False(Drawn("Bounce") || Drawn("Right"));
		GameObject panel = GameObject.Find("MSG_BG");
		Assert.True(panel.renderer.enabled && panel.animation.isPlaying);
		// A speed of 1 means the panel's animation plays forward.
		Assert.Equal(1f, panel.animation["MSG_BG"].speed);
		Assert.True(GameObject.Find("ScoreStar2").renderer.enabled);
		Assert.False(GameObject.Find("ScoreStar3").renderer.enabled);
		Assert.Equal(1, PlayerPrefs.GetInt("Tut2Acc"));
		Assert.Equal(2, PlayerPrefs.GetInt("Tut1Stars"));
	}

	[Fact]
	public void LoseSpotFreezesBallAndShowsLoseMenu()
	{
		Level();
		Rigidbody ball = Ball();
		Trigger<LoseSpot>();
		Frames(2);
		Assert.True(ball.isKinematic);
		Assert.Equal("Try Again", Tip);
		Assert.True(GameObject.Find("MSG_BG").renderer.enabled);
		Assert.True(Drawn("Back to Menu") && Drawn("Retry"));
		Assert.False(Drawn("Next Level") || Drawn("Bounce"));
		// A loss leaves Tut2Acc at 0, so it does not unlock the next level.
		Assert.Equal(0, PlayerPrefs.GetInt("Tut2Acc"));
	}

	/// <summary>
	/// A loss with 1 star gives the plain "Try Again" message. Losses with 2 or 3 stars get their
	/// own near-miss messages. Score stars light only on a win, one for each star collected: a win
	/// with 2 stars lights ScoreStar1 and ScoreStar2 and leaves ScoreStar3 off.
	/// </summary>
	[Theory]
	[InlineData(0, true, "You win, but no Stars")]
	[InlineData(1, true, "You win, but only 1 Star")]
	[InlineData(2, true, "You win, not bad 2 Stars")]
	[InlineData(3, true, "Well Done 3 Stars")]
	[InlineData(1, false, "Try Again")]
	[InlineData(2, false, "2 Stars, Almost")]
	[InlineData(3, false, "3 Stars, so Close")]
	public void EndTipAndScoreStarsFollowStarCount(int stars, bool win, string tip)
	{
		Level();
		Ball();
		for (int i = 0; i < stars; i++)
			Trigger<StarScript>();
		Frames(2);
		Trigger(win ? typeof(WinSpot) : typeof(LoseSpot));
		Frames(2);
		Assert.Equal(tip, Tip);
		for (int i = 1; i <= 3; i++)
			Assert.Equal(win && i <= stars, GameObject.Find("ScoreStar" + i).renderer.enabled);
	}

	[Fact]
	public void StarsAreSavedOnlyWhenBetterAndOnlyForExistingKeys()
	{
		Level("Game9");
		Ball();
		Trigger<StarScript>();
		Trigger<WinSpot>(0.5f);
		// Tut1Stars already holds 2, which beats the single star won here, so it stays 2. Game9Acc
		// was never created beforehand and is not created by the win.
		PlayerPrefs.SetInt("Tut1Stars", 2);
		PlayerPrefs.SetInt("FtimeLoad", 1);
		Frames(2);
		Assert.Equal(2, PlayerPrefs.GetInt("Tut1Stars"));
		Assert.False(PlayerPrefs.HasKey("Game9Acc"));
		// Engine.Reset also clears the saved stars. After the second one-star win, Tut1Stars reads
		// 1 and not the earlier 2.
		Engine.Reset();
		Level("Nowhere");
		Ball();
		Trigger<StarScript>();
		Trigger<WinSpot>(0.5f);
		Frames(2);
		Assert.Equal(1, PlayerPrefs.GetInt("Tut1Stars"));
		Assert.False(PlayerPrefs.HasKey("NowhereAcc"));
	}

	[Fact]
	public void WinMenuButtonsLoadMenusRetryAndNextLevel()
	{
		// Tut1 is loaded first so Retry has a level to reload. After Retry, PlayerBall no longer
		// exists, which shows the scene was reloaded.
		Application.LoadLevel("Tut1");
		Engine.Frame();
		Level();
		Ball();
		Trigger<WinSpot>();
		Frames(2);
		Press("Retry");
		Assert.Equal("Tut1", Application.loadedLevelName);
		Assert.False(GameObject.Find("PlayerBall"));
		Press("Next Level");
		Assert.Equal("Tut2", Application.loadedLevelName);
		Press("Back to Menu");
		Assert.Equal("Menus", Application.loadedLevelName);
	}

	[Fact]
	public void NextLevelWithNoNameLoadsNothing()
	{
		// With an empty next-level name, pressing Next Level loads nothing and the ball is still
		// in the scene.
		Level("");
		Ball();
		Trigger<WinSpot>();
		Frames(2);
		Press("Next Level");
		Assert.Equal("", Application.loadedLevelName);
		Assert.True(GameObject.Find("PlayerBall"));
	}

	/// <summary>
	/// From a start velocity of (10, 6, 0), each pad halves the crosswise component and adds or
	/// subtracts 100 along its own axis. BoostUp gives (5, 106), BoostDown (5, -94), BoostLeft
	/// (110, 3) and BoostRight (-90, 3). Only BoostDown leaves useGravity true. Every pad is
	/// destroyed after one use.
	/// </summary>
	[Theory]
	[InlineData(typeof(BoostUp), 5, 106, false)]
	[InlineData(typeof(BoostDown), 5, -94, true)]
	[InlineData(typeof(BoostLeft), 110, 3, false)]
	[InlineData(typeof(BoostRight), -90, 3, false)]
	public void BoostPadsPushTheBallAndAreUsedUp(Type pad, float vx, float vy, bool gravity)
	{
		Level();
		Rigidbody ball = Ball();
		ball.velocity = new Vector3(10, 6, 0);
		Component used = Trigger(pad);
		Engine.Frame();
		Near(ball.velocity, vx, vy, 0);
		Assert.Equal(gravity, ball.useGravity);
		Assert.False(used);
	}

	[Fact]
	public void GravityReturnsTwoGameSecondsAfterBoostAndWaitsOutAPause()
	{
		GameScript game = Level();
		Rigidbody ball = Ball();
		Trigger<BoostUp>();
		Frames(30);
		// The 200 paused frames do not count toward the delay. Gravity is still off after 55
		// running frames and back on after 60.
		game.SendMessage("PauseGame");
		Frames(200);
		game.SendMessage("UnPauseGame");
		Frames(25);
		Assert.False(ball.useGravity);
		Frames(5);
		Assert.True(ball.useGravity);
	}

	[Fact]
	public void PadWithUseOnceOffStays()
	{
		Level();
		Ball();
		BoostLeft pad = Trigger<BoostLeft>();
		// With UseOnce false the pad survives, and it still sets the ball's x velocity to 100.
		pad.UseOnce = false;
		Frames(2);
		Assert.True(pad);
		Assert.Equal(100, GameObject.Find("PlayerBall").rigidbody.velocity.x);
	}

	[Fact]
	public void DiamondPushesAlongHeadingWithoutGravity()
	{
		Level();
		Rigidbody ball = Ball();
		// The diamond scales (3, 4), of length 5, to (21, 28), of length 35, keeping the
		// direction. It turns gravity off, destroys itself, and gravity is back within 60 frames.
		ball.velocity = new Vector3(3, 4, 0);
		DiamondScript diamond = Trigger<DiamondScript>();
		Engine.Frame();
		Near(ball.velocity, 21, 28, 0);
		Assert.False(ball.useGravity);
		Assert.False(diamond);
		Frames(60);
		Assert.True(ball.useGravity);
	}

	[Fact]
	public void TipPausesUntilPressed()
	{
		Level();
		Ball();
		// The tip trigger stops time until a button labelled with its message is pressed. Pressing
		// it restores 1.7 and destroys the trigger.
		Tiptrigger tip = Trigger<Tiptrigger>();
		tip.TipMsg = "Tilt to roll";
		Frames(2);
		Assert.Equal(0f, Time.timeScale);
		Press("Tilt to roll");
		Assert.Equal(1.7f, Time.timeScale);
		Assert.False(tip);
	}

	[Theory]
	[InlineData(400, 0)]
	[InlineData(480, 130)]
	public void PictureMessagePausesAndSitsByScreenHeight(int height, float y)
	{
		Screen.height = height;
		Level();
		Ball();
		MsgTrigger msg = Trigger<MsgTrigger>();
		msg.MsgPict = Tex("Picture", 200, 100);
		Frames(2);
		Assert.Equal(0f, Time.timeScale);
		Rect r = Engine.Drawn.Find(d => d.text == "Picture").rect;
		Assert.Equal(300, r.x);
		Assert.Equal(y, r.y);
		Press("Picture");
		Assert.Equal(1.7f, Time.timeScale);
		Assert.False(msg);
	}

	[Fact]
	public void TeleportMovesBallSlowsTimeAndRearmsDestination()
	{
		Level();
		Rigidbody ball = Ball();
		// The ball and the source pad share z 4. After the teleport the ball takes the
		// destination's x and y (50, 20) but keeps z 4.
		ball.transform.position = new Vector3(0, 0, 4);
		Teleport_Script from = Trigger<Teleport_Script>();
		from.transform.position = new Vector3(0, 0, 4);
		Teleport_Script to = Trigger<Teleport_Script>(50);
		to.transform.position = new Vector3(50, 20, 0);
		from.TeleDestination = to.transform;
		Frames(2);
		Near(ball.transform.position, 50, 20, 4);
		// While the teleport is in effect, time runs at 0.7 and the destination pad is disarmed.
		// Within 36 more frames the pad is rearmed and time is back at 1.7.
		Assert.Equal(0.7f, Time.timeScale);
		Assert.False(to.TeleActive);
		Frames(36);
		Assert.True(to.TeleActive);
		Assert.Equal(1.7f, Time.timeScale);
	}

	[Fact]
	public void TeleportToPlainMarkerStillWorks()
	{
		Level();
		Rigidbody ball = Ball();
		Teleport_Script from = Trigger<Teleport_Script>();
		// The destination is a plain object without Teleport_Script, and the teleport still
		// reaches it.
		from.TeleDestination = Obj("Marker").transform;
		from.TeleDestination.position = new Vector3(-30, 7, 0);
		Frames(40);
		Near(ball.transform.position, -30, 7, 0);
		Assert.Equal(1.7f, Time.timeScale);
	}

	[Fact]
	public void MagnetPullsBallAndPushesItInBounceMode()
	{
		Level();
		Rigidbody ball = Ball(5);
		// With the ball at 5, a field radius of 10 and a force of 5, one frame pulls the ball to x
		// velocity -2.5 and changes the magnet's texture scale.
		MagnetScript magnet = Obj("Magnet", typeof(Renderer)).AddComponent<MagnetScript>();
		magnet.FieldRadius = 10;
		magnet.FieldForce = 5;
		Engine.Frame();
		Assert.Equal(-2.5f, ball.velocity.x, 3);
		Assert.NotEqual(1f, magnet.renderer.material.mainTextureScale.x);
		// In bounce mode the same position and rest state push the ball away instead, to x
		// velocity +3.75.
		Press("Bounce");
		ball.velocity = Vector3.zero;
		ball.transform.position = new Vector3(5, 0, 0);
		Engine.Frame();
		Assert.Equal(3.75f, ball.velocity.x, 3);
	}

	[Fact]
	public void BeginningTouchActsOnlyOnAllowtouchObjects()
	{
		Level();
		MainCamera(typeof(InGameTouches));
		GameObject magnet = Box("Magnet", 0, 0, 10);
		magnet.tag = "allowtouch";
		magnet.AddComponent<Renderer>();
		magnet.AddComponent<MagnetScript>();
		GameObject other = Box("Other", 3, 0, 10);
		other.AddComponent<Renderer>();
		other.AddComponent<MagnetScript>();
		// A Moved touch on the allowtouch magnet and a Began touch on the untagged object both
		// leave the objects in place. Only a Began touch on the allowtouch object destroys it.
		Touch(TouchPhase.Moved, magnet);
		Touch(TouchPhase.Began, other);
		Assert.True(magnet && other);
		Time.timeScale = 0; // a frame with no physics step
		Touch(TouchPhase.Began, magnet);
		Assert.False(magnet);
	}

	[Fact]
	public void InGameButtonsSteerToggleBounceAndHide()
	{
		Level();
		Rigidbody ball = Ball();
		// The InGameButtons component is fetched from _GameMaster, which exists once Level() has
		// run.
		InGameButtons buttons = GameObject.Find("_GameMaster").GetComponent<InGameButtons>();
		buttons.ballmat = new PhysicMaterial();
		buttons.ballmatBounce = new Material();
		Engine.Frame();
		Press("Left");
		// Left sets the velocity to (2, -2, 0).
		Near(ball.velocity, 2, -2, 0);
		Press("Bounce");
		// Bounce puts ballmat on the ball's collider and ballmatBounce on the renderer of the
		// object named Ball. Roll later clears the collider's material to null.
		Assert.Same(buttons.ballmat, ball.GetComponent<Collider>().material);
		Assert.Same(buttons.ballmatBounce, GameObject.Find("Ball").renderer.material);
		Engine.Frame();
		Press("Roll");
		Assert.Null(ball.GetComponent<Collider>().material);
		buttons.SendMessage("GravityOff");
		Assert.False(ball.useGravity);
		buttons.SendMessage("hideTheButtons");
		Engine.Frame();
		// After hideTheButtons no GUI element is drawn at all. showTheButtons brings them back.
		Assert.Empty(Engine.Drawn);
		buttons.SendMessage("showTheButtons");
		Engine.Frame();
		Assert.True(Drawn("Right"));
	}

	/// <summary>
	/// Right sets x velocity to -2 in the air and to -10 with a floor box below. It changes nothing
	/// when the ball already moves at 46, which is over the speed cap.
	/// </summary>
	[Theory]
	[InlineData(false, 0, -2)]
	[InlineData(true, 0, -10)]
	[InlineData(true, 46, 46)]
	public void PushIsSmallInAirLargeOnGroundAndNoneOverSpeedCap(bool grounded, float vx, float expected)
	{
		Level();
		Rigidbody ball = Ball();
		if (grounded)
			Box("Floor", 0, -2);
		Engine.Frame();
		ball.velocity = new Vector3(vx, 0, 0);
		Press("Right");
		Assert.Equal(expected, ball.velocity.x);
	}

	/// <summary>
	/// NewInGameButton runs without Level(). Accelerate scales (3, 4) by 2.4 to (7.2, 9.6), so the
	/// length goes from 5 to 12. After Bounce its toggle label reads Roll.
	/// </summary>
	[Fact]
	public void NewInGameButtonAcceleratesAndTogglesBounce()
	{
		Rigidbody ball = Ball();
		NewInGameButton buttons = Obj("Buttons").AddComponent<NewInGameButton>();
		buttons.ballmat = new PhysicMaterial();
		ball.velocity = new Vector3(3, 4, 0);
		Engine.Frame();
		Press("Accelerate");
		Near(ball.velocity, 7.2f, 9.6f, 0);
		Press("Bounce");
		Assert.Same(buttons.ballmat, ball.GetComponent<Collider>().material);
		Engine.Frame();
		Assert.True(Drawn("Roll"));
		buttons.SendMessage("GravityOff");
		Assert.False(ball.useGravity);
		buttons.SendMessage("hideTheButtons");
		Engine.Frame();
		Assert.Empty(Engine.Drawn);
	}

	[Fact]
	public void PauseSlowAndShowSensitivity()
	{
		GameScript game = Level();
		Engine.Frame();
		game.SendMessage("PauseGame");
		Assert.Equal(0f, Time.timeScale);
		game.SendMessage("SlowTime");
		Assert.Equal(0.7f, Time.timeScale);
		game.SendMessage("UnPauseGame");
		Assert.Equal(1.7f, Time.timeScale);
		// showsens writes the sensitivity with one decimal place, here "Sensitivity: 4.0".
		game.SendMessage("showsens");
		Assert.Equal("Sensitivity: 4.0", Tip);
	}
}
