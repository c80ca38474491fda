// Stand-in for the Unity engine (not the engine itself): camera, GUI, rendering, animation and
// sound as data. Nothing is drawn and nothing is heard; GUI calls are recorded for the host.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width, height;
	}

	public class Font : Object { }

	public class AudioClip : Object { }

	public class Material : Object
	{
		public Color color = new Color(1, 1, 1, 1);
		public Vector2 mainTextureScale = new Vector2(1, 1);
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component
	{
		private Material current;

		public bool enabled = true;
		public Material material { get { return current ?? (current = new Material()); } set { current = value; } }
		public Material sharedMaterial { get { return material; } }
		public bool isVisible { get { return enabled; } }
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class GUIText : Behaviour
	{
		public string text;
		public Material material { get; } = new Material();
	}

	public class AudioSource : Behaviour
	{
		/// <summary>The clips played, in order.</summary>
		public readonly List<AudioClip> played = new List<AudioClip>();

		public void PlayOneShot(AudioClip clip) { played.Add(clip); }
	}

	public class AnimationState
	{
		public float speed = 1, time, length;
	}

	public class Animation : Behaviour
	{
		private readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public bool isPlaying { get; private set; }

		public AnimationState this[string clip]
		{
			get { return states.TryGetValue(clip, out AnimationState s) ? s : states[clip] = new AnimationState(); }
		}

		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void Rewind(string clip) { this[clip].time = 0; }
	}

	/// <summary>A perspective camera looking along its transform's forward.</summary>
	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		public static Camera main
		{
			get
			{
				GameObject o = Engine.objects.Find(g => g.live && g.tag == "MainCamera" && g.GetComponent<Camera>());
				return o ? o.GetComponent<Camera>() : null;
			}
		}

		/// <summary>The point at depth 1 in front of the camera that the screen point shows.</summary>
		private Vector3 Direction(Vector3 p)
		{
			float tan = (float)Math.Tan(fieldOfView * Math.PI / 360);
			float sx = (p.x / Screen.width * 2 - 1) * tan * Screen.width / Screen.height, sy = (p.y / Screen.height * 2 - 1) * tan;
			Quaternion r = transform.rotation;
			return r.Rotate(new Vector3(0, 0, 1)) + r.Rotate(new Vector3(1, 0, 0)) * sx + r.Rotate(new Vector3(0, 1, 0)) * sy;
		}

		/// <summary>From the near plane (0.3 in front) through the screen point.</summary>
		public Ray ScreenPointToRay(Vector3 p)
		{
			Vector3 d = Direction(p);
			return new Ray(transform.position + d * 0.3f, d);
		}
		public Vector3 ScreenToWorldPoint(Vector3 p) { return transform.position + Direction(p) * p.z; }

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Quaternion r = transform.rotation;
			Vector3 d = p - transform.position;
			float depth = Vector3.Dot(d, r.Rotate(new Vector3(0, 0, 1)));
			float tan = (float)Math.Tan(fieldOfView * Math.PI / 360);
			float sx = Vector3.Dot(d, r.Rotate(new Vector3(1, 0, 0))) / (depth * tan * Screen.width / Screen.height);
			float sy = Vector3.Dot(d, r.Rotate(new Vector3(0, 1, 0))) / (depth * tan);
			return new Vector3((sx + 1) / 2 * Screen.width, (sy + 1) / 2 * Screen.height, depth);
		}
	}

	public static class Screen
	{
		public static int width = 800, height = 480;
	}

	public class GUISkin
	{
		public Font font;
	}

	/// <summary>Records what each OnGUI pass draws; a button returns true for the host's pending click.</summary>
	public static class GUI
	{
		public static GUISkin skin { get; } = new GUISkin();

		public static bool Button(Rect position, string text) { return Engine.Draw(text, position, true); }
		public static bool Button(Rect position, Texture image) { return Engine.Draw(image ? image.name : "", position, true); }
		public static void DrawTexture(Rect position, Texture image) { Engine.Draw(image ? image.name : "", position, false); }
	}

	public static class Gizmos
	{
		public static Color color;

		public static void DrawWireSphere(Vector3 center, float radius) { }
	}
}
