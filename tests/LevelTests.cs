using UnityEngine;
using Xunit;

public class LevelTests : Scene
{
	[Fact]
	public void BallRollingIntoStarCollectsIt()
	{
		Level();
		Ball().velocity = new Vector3(10, 0, 0);
		StarScript star = Trigger<StarScript>(3);
		Frames(10);
		Assert.Equal("Stars Collected: 1", Tip);
		Assert.False(star);
	}

	[Fact]
	public void WinSpotFreezesBallShowsWinMenuAndSavesProgress()
	{
		Level();
		Rigidbody ball = Ball();
		Trigger<StarScript>();
		Trigger<StarScript>();
		Trigger<WinSpot>(3);
		ball.velocity = new Vector3(10, 0, 0);
		Frames(20);
		Assert.True(ball.isKinematic);
		Assert.Equal("You win, not bad 2 Stars", Tip);
		Assert.True(Drawn("Back to Menu") && Drawn("Retry") && Drawn("Next Level"));
		Assert.False(Drawn("Bounce") || Drawn("Right"));
		GameObject panel = GameObject.Find("MSG_BG");
		Assert.True(panel.renderer.enabled && panel.animation.isPlaying);
		Assert.Equal(1f, panel.animation["MSG_BG"].speed);
		Assert.True(GameObject.Find("ScoreStar2").renderer.enabled);
		Assert.False(GameObject.Find("ScoreStar3").renderer.enabled);
		Assert.Equal(1, PlayerPrefs.GetInt("Tut2Acc"));
		Assert.Equal(2, PlayerPrefs.GetInt("Tut1Stars"));
	}
}
