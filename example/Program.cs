// The host's part, as the engine would do it: builds the first tutorial level's objects in code, as
// its scene would hold them, runs frames on the engine stand-in (stubs/) and presses on-screen
// buttons. Every value printed comes from the game's scripts.
using System;
using UnityEngine;

public static class Program
{
	private static GameObject Make(string name, params Type[] components)
	{
		GameObject g = new GameObject(name);
		foreach (Type t in components)
			g.AddComponent(t);
		return g;
	}

	// Stars and the win spot lie on the ball's way down the slope.
	private static void Place(string name, Type script, float along)
	{
		GameObject g = Make(name, typeof(BoxCollider), script);
		g.GetComponent<BoxCollider>().isTrigger = true;
		g.transform.position = new Vector3(along, -along, 0);
	}

	private static string Tip()
	{
		return ((TextMesh)GameObject.Find("TipText").GetComponent(typeof(TextMesh))).text;
	}

	private static void Show()
	{
		Console.WriteLine("  tip: \"" + Tip() + "\"  buttons: " + string.Join(", ", Engine.Drawn.ConvertAll(d => d.text)));
	}

	public static void Main()
	{
		Make("GameData", typeof(GameData), typeof(PlayerData), typeof(GameVersion));
		GameObject master = Make("_GameMaster", typeof(GameScript), typeof(InGameButtons));
		GameScript game = master.GetComponent<GameScript>();
		game.CurrentLevelName = "Tut1";
		game.NextLevelName = "Tut2";
		InGameButtons buttons = master.GetComponent<InGameButtons>();
		buttons.LeftButTexture = new Texture { name = "Left" };
		buttons.RightButTexture = new Texture { name = "Right" };
		GameObject ball = Make("PlayerBall", typeof(SphereCollider), typeof(Rigidbody));
		ball.tag = "PlayerBall";
		Make("Ball", typeof(Renderer)).transform.parent = ball.transform;
		GameObject cam = Make("Main Camera", typeof(Camera), typeof(SmoothFixFollow), typeof(VersionAdjustment));
		cam.tag = "MainCamera";
		cam.GetComponent<SmoothFixFollow>().target = ball.transform;
		Place("Star1", typeof(StarScript), 3);
		Place("Star2", typeof(StarScript), 6);
		Place("WinSpot", typeof(WinSpot), 9);
		Make("TipText", typeof(TextMesh));
		GameObject panel = Make("MSG_BG", typeof(Renderer), typeof(Animation));
		panel.renderer.enabled = false;
		panel.animation["MSG_BG"].length = 1;
		for (int i = 1; i <= 3; i++)
			Make("ScoreStar" + i, typeof(Renderer)).renderer.enabled = false;

		Engine.Frame();
		Console.WriteLine("Level Tut1:");
		Show();
		Console.WriteLine("Press Left:");
		Engine.Click("Left");
		string tip = Tip();
		for (int frame = 0; frame < 1000 && !Engine.Drawn.Exists(d => d.text == "Next Level"); frame++)
		{
			Engine.Frame();
			if (Tip() != tip)
			{
				tip = Tip();
				Show();
			}
		}
		Console.WriteLine("Saved: Tut1Stars " + PlayerPrefs.GetInt("Tut1Stars") + ", Tut2Acc " + PlayerPrefs.GetInt("Tut2Acc"));
		Engine.Click("Next Level");
		Engine.Frame();
		Console.WriteLine("Press Next Level: loads \"" + Application.loadedLevelName + "\"");
	}
}
