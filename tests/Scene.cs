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

	protected static GameObject Box(string name, float x, float y = 0, float z = 0)
	{
		GameObject g = new GameObject(name);
		g.AddComponent<BoxCollider>();
		g.transform.position = new Vector3(x, y, z);
		return g;
	}

	/// <summary>A trigger box at x holding the component.</summary>
	protected static Component Trigger(Type type, float x = 0)
	{
		GameObject g = Box(type.Name, x);
		g.GetComponent<BoxCollider>().isTrigger = true;
		return g.AddComponent(type);
	}

	protected static T Trigger<T>(float x = 0) where T : Component { return (T)Trigger(typeof(T), x); }

	/// <summary>"Main Camera", tagged "MainCamera", at the origin looking along z.</summary>
	protected static GameObject MainCamera(params Type[] components)
	{
		GameObject cam = Obj("Main Camera", typeof(Camera));
		cam.tag = "MainCamera";
		foreach (Type t in components)
			cam.AddComponent(t);
		return cam;
	}

	/// <summary>One frame with a single touch in the given phase at a screen point.</summary>
	protected static void Touch(TouchPhase phase, Vector2 at, Vector2 delta = default(Vector2))
	{
		Input.touches = new[] { new UnityEngine.Touch { phase = phase, position = at, deltaPosition = delta } };
		Engine.Frame();
		Input.touches = new UnityEngine.Touch[0];
	}

	/// <summary>One frame with a single touch where the main camera shows the object.</summary>
	protected static void Touch(TouchPhase phase, GameObject on)
	{
		Vector3 p = Camera.main.WorldToScreenPoint(on.transform.position);
		Touch(phase, new Vector2(p.x, p.y));
	}

	protected static void Near(Vector3 v, float x, float y, float z)
	{
		Assert.Equal(x, v.x, 3);
		Assert.Equal(y, v.y, 3);
		Assert.Equal(z, v.z, 3);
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
