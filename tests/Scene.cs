using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty engine and builds the objects a level's scene would hold.
/// </summary>
public abstract class Scene
{
	protected Scene() { Engine.Reset(); }

	protected static GameObject Obj(string name, params Type[] components)
	{
		GameObject g = new GameObject(name);
		foreach (Type t in components)
			g.AddComponent(t);
		return g;
	}

	protected static T Add<T>(string name) where T : Component { return new GameObject(name).AddComponent<T>(); }

	protected static Texture Tex(string name, int width = 100, int height = 50) { return new Texture { name = name, width = width, height = height }; }

	/// <summary>_GameMaster with GameScript, InGameButtons and GameData, and the objects GameScript looks up.</summary>
	protected static GameScript Level(string next = "Tut2")
	{
		GameObject master = Obj("_GameMaster", typeof(GameData));
		GameScript game = master.AddComponent<GameScript>();
		game.CurrentLevelName = "Tut1";
		game.NextLevelName = next;
		InGameButtons buttons = master.AddComponent<InGameButtons>();
		buttons.RightButTexture = Tex("Right");
		buttons.LeftButTexture = Tex("Left");
		Add<TextMesh>("TipText");
		Obj("MSG_BG", typeof(Renderer), typeof(Animation)).renderer.enabled = false;
		for (int i = 1; i <= 3; i++)
			Add<Renderer>("ScoreStar" + i).enabled = false;
		return game;
	}

	/// <summary>"PlayerBall" with its child "Ball".</summary>
	protected static Rigidbody Ball(float x = 0)
	{
		GameObject ball = new GameObject("PlayerBall") { tag = "PlayerBall" };
		ball.AddComponent<SphereCollider>();
		Add<Renderer>("Ball").transform.parent = ball.transform;
		ball.transform.position = new Vector3(x, 0, 0);
		return ball.AddComponent<Rigidbody>();
	}

	/// <summary>A trigger box at x holding T.</summary>
	protected static T Trigger<T>(float x = 0) where T : Component
	{
		GameObject g = new GameObject(typeof(T).Name);
		g.AddComponent<BoxCollider>().isTrigger = true;
		g.transform.position = new Vector3(x, 0, 0);
		return g.AddComponent<T>();
	}

	protected static void Frames(int n, float dt = 0.02f)
	{
		for (int i = 0; i < n; i++)
			Engine.Frame(dt);
	}

	protected static void Press(string label)
	{
		Engine.Click(label);
		Engine.Frame();
	}

	protected static string Tip { get { return ((TextMesh)GameObject.Find("TipText").GetComponent(typeof(TextMesh))).text; } }

	protected static bool Drawn(string label) { return Engine.Drawn.Exists(d => d.text == label); }
}
