// Stand-in for the Unity engine (not the engine itself): the frame loop that calls the scripts,
// and the host-side calls (Frame, Reset, Click, Drawn) with which a host drives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Engine
	{
		private class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public double wake;
			public long frame;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(Object, double)> destroys = new List<(Object, double)>();
		internal static string load;
		private static readonly List<Routine> routines = new List<Routine>();
		private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		private static long frame;
		private static GameObject hover;
		private static Vector2? click;
		private static List<(string text, Rect rect)> drawing = new List<(string text, Rect rect)>();

		/// <summary>What the last OnGUI pass drew: a button's text or a texture's name, and where.</summary>
		public static List<(string text, Rect rect)> Drawn { get; private set; } = new List<(string text, Rect rect)>();

		/// <summary>Runs one frame of dt seconds.</summary>
		public static void Frame(float dt = 0.02f)
		{
			frame++;
			Time.deltaTime = dt * Time.timeScale;
			Time.now += Time.deltaTime;
			Input.Step();
			foreach (MonoBehaviour b in Live<MonoBehaviour>())
				if (!b.awakeCalled)
				{
					b.awakeCalled = true;
					Call(b, "Awake");
				}
			foreach (MonoBehaviour b in Live<MonoBehaviour>())
				if (!b.startCalled && b.enabled)
				{
					b.startCalled = true;
					Call(b, "Start");
				}
			if (Time.timeScale > 0)
			{
				// FixedUpdate and the physics step run once per frame with that frame's deltaTime;
				// Unity runs them at a fixed timestep, zero or several times per frame.
				Each("FixedUpdate");
				Physics.Step(Time.deltaTime);
			}
			MouseMessages();
			Each("Update");
			foreach (Routine r in routines.ToArray())
				if (!r.owner || !r.owner.gameObject)
					routines.Remove(r);
				else if (r.frame < frame && Time.now >= r.wake && !Step(r))
					routines.Remove(r);
			Each("LateUpdate");
			drawing = new List<(string text, Rect rect)>();
			// OnGUI runs once per frame here; Unity calls it several times per frame, for layout
			// and for each event.
			Each("OnGUI");
			Drawn = drawing;
			click = null;
			foreach ((Object o, double at) in destroys.ToArray())
				if (at <= Time.now)
				{
					destroys.Remove((o, at));
					Kill(o);
				}
			if (load != null)
			{
				foreach (GameObject o in objects.ToArray())
					if (!o.kept && o.transform.parent == null)
						Kill(o);
				// An unknown scene name is added to the list instead of failing as in Unity, and
				// no objects of the new scene are ever created.
				if (!Application.scenes.Contains(load))
					Application.scenes.Add(load);
				Application.loadedLevel = Application.scenes.IndexOf(load);
				Application.loadedLevelName = load;
				load = null;
			}
		}

		/// <summary>Empties the scene, PlayerPrefs, input, time and the load and quit records.</summary>
		public static void Reset()
		{
			objects.Clear();
			destroys.Clear();
			routines.Clear();
			load = null;
			frame = 0;
			hover = null;
			click = null;
			Drawn = new List<(string text, Rect rect)>();
			Physics.Reset();
			Input.Reset();
			PlayerPrefs.DeleteAll();
			Time.now = 0;
			Time.deltaTime = 0;
			Time.timeScale = 1;
			Screen.width = 800;
			Screen.height = 480;
			Application.scenes = new List<string> { "" };
			Application.loadedLevel = 0;
			Application.loadedLevelName = "";
			Application.quitRequested = false;
		}

		/// <summary>The next OnGUI pass presses the button last drawn with this text or texture name.</summary>
		public static void Click(string label)
		{
			int i = Drawn.FindLastIndex(d => d.text == label);
			if (i < 0)
				throw new InvalidOperationException("no button \"" + label + "\" was drawn");
			Rect r = Drawn[i].rect;
			click = new Vector2(r.x + r.width / 2, r.y + r.height / 2);
		}

		internal static bool Draw(string label, Rect rect, bool button)
		{
			drawing.Add((label, rect));
			if (!button || click == null || !rect.Contains(click.Value))
				return false;
			click = null;
			return true;
		}

		internal static List<T> Live<T>() where T : Component
		{
			List<T> found = new List<T>();
			foreach (GameObject o in objects.ToArray())
				if (o.live)
					foreach (Component c in o.comps.ToArray())
						if (c is T t)
							found.Add(t);
			return found;
		}

		private static void Each(string message)
		{
			foreach (MonoBehaviour b in Live<MonoBehaviour>())
				if (b.enabled && b.startCalled && b.gameObject.live)
					Call(b, message);
		}

		/// <summary>Calls the named method of any access level; an IEnumerator result runs as a coroutine.</summary>
		internal static void Call(MonoBehaviour b, string name, object value = null)
		{
			if (!methods.TryGetValue((b.GetType(), name), out MethodInfo m))
			{
				for (Type t = b.GetType(); m == null && t != typeof(MonoBehaviour); t = t.BaseType)
					m = Array.Find(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly),
						x => x.Name == name && x.GetParameters().Length <= 1);
				methods[(b.GetType(), name)] = m;
			}
			if (m == null)
				return;
			object result;
			try
			{
				result = m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { value });
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
			if (result is IEnumerator steps)
				StartCoroutine(b, steps);
		}

		/// <summary>Runs the first part at once; the rest waits for a frame or for WaitForSeconds of game time.</summary>
		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps)
		{
			Routine r = new Routine { owner = owner, steps = steps };
			if (Step(r))
				routines.Add(r);
		}

		private static bool Step(Routine r)
		{
			r.frame = frame;
			if (!r.steps.MoveNext())
				return false;
			r.wake = r.steps.Current is WaitForSeconds w ? Time.now + w.seconds : 0;
			return true;
		}

		private static void MouseMessages()
		{
			Camera cam = Camera.main;
			GameObject over = null;
			if (cam && Physics.Raycast(cam.ScreenPointToRay(Input.mousePosition), out RaycastHit hit))
				over = hit.collider.gameObject;
			if (over != hover)
			{
				if (hover)
					hover.SendMessage("OnMouseExit");
				if (over)
					over.SendMessage("OnMouseEnter");
				hover = over;
			}
			if (over && Input.GetMouseButtonDown(0))
				over.SendMessage("OnMouseDown");
		}

		private static void Kill(Object o)
		{
			if (o is Component c)
			{
				if (c is Transform)
					o = c.gameObject;
				else
					c.gameObject.comps.Remove(c);
			}
			o.destroyed = true;
			if (o is GameObject g)
			{
				foreach (Transform child in g.transform.children.ToArray())
					Kill(child.gameObject);
				foreach (Component k in g.comps)
					k.destroyed = true;
				g.transform.parent = null;
				objects.Remove(g);
			}
		}
	}
}
