// Stand-in for the Unity engine (not the engine itself): objects, components and messages, only as
// far as the game's scripts and a host need them. See README and ../shared/engine-standin.md.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		private string objectName = "";

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public static bool operator ==(Object a, Object b) { return (bool)a || (bool)b ? ReferenceEquals(a, b) : true; }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object other && this == other; }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name; }

		public static void Destroy(Object o) { Destroy(o, 0f); }
		public static void Destroy(Object o, float delay) { Engine.destroys.Add((o, Time.now + delay)); }

		public static void DontDestroyOnLoad(Object o) { ((o as GameObject) ?? ((Component)o).gameObject).kept = true; }

		/// <summary>Copies the object with its children and components and returns the copy of what was passed.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (original as GameObject) ?? ((Component)original).gameObject;
			// Unlike Unity, which calls Awake on the copy's active scripts during Instantiate,
			// this stub leaves Awake and Start to the next Engine.Frame.
			GameObject copy = source.Copy(null);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			if (original is Component c)
				return copy.comps[source.comps.IndexOf(c)];
			return copy;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> comps = new List<Component>();
		internal bool active = true;
		internal bool kept;

		public string tag { get; set; } = "Untagged";
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		internal bool live { get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.live); } }

		public void SetActive(bool value) { active = value; }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			// Unity runs Awake inside AddComponent on an active object; here Awake waits for the
			// next Engine.Frame.
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			comps.Add(c);
			return c;
		}

		public Component GetComponent(Type type) { return comps.Find(c => type.IsInstanceOfType(c)); }
		public Component GetComponent(string type) { return comps.Find(c => c.GetType().Name == type); }
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }

		/// <summary>
		/// Only the exact name of a live object matches; Unity's Find also takes a slash-separated
		/// path.
		/// </summary>
		public static GameObject Find(string name) { return Engine.objects.Find(o => o.live && o.name == name); }

		/// <summary>Calls the method on every MonoBehaviour that has it; an IEnumerator result runs as a coroutine.</summary>
		public void SendMessage(string method, object value = null)
		{
			foreach (Component c in comps.ToArray())
				if (c is MonoBehaviour b)
					Engine.Call(b, method, value);
		}

		internal GameObject Copy(Transform parent)
		{
			// The copy keeps the source's exact name, unlike Unity, which appends "(Clone)" to the
			// root copy's name.
			GameObject copy = new GameObject(name) { tag = tag };
			copy.transform.position = transform.position;
			copy.transform.rotation = transform.rotation;
			copy.transform.parent = parent;
			foreach (Component c in comps)
				if (!(c is Transform))
				{
					Component k = c.Clone();
					k.gameObject = copy;
					copy.comps.Add(k);
				}
			foreach (Transform child in transform.children.ToArray())
				child.gameObject.Copy(copy.transform);
			return copy;
		}
	}

	public class Component : Object
	{
		internal bool awakeCalled, startCalled;

		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public Camera camera { get { return GetComponent<Camera>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public Component GetComponent(string type) { return gameObject.GetComponent(type); }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		public void SendMessage(string method, object value = null) { gameObject.SendMessage(method, value); }

		internal Component Clone()
		{
			// MemberwiseClone copies fields shallowly, so a copied script shares lists and arrays
			// with its source and still points at the source's objects; Unity gives the copy its
			// own lists and points references within the copied hierarchy at the copies.
			Component c = (Component)MemberwiseClone();
			c.awakeCalled = c.startCalled = false;
			return c;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine(IEnumerator routine) { Engine.StartCoroutine(this, routine); }

		public static void print(object message) { Debug.Log(message); }
	}

	public class Transform : Component
	{
		private Vector3 pos;
		private Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		/// <summary>Moving a transform moves its children by the same amount.</summary>
		public Vector3 position
		{
			get { return pos; }
			set
			{
				Vector3 shift = value - pos;
				pos = value;
				foreach (Transform child in children)
					child.position = child.position + shift;
			}
		}

		/// <summary>
		/// Setting rotation turns neither the children's rotations nor their positions, unlike
		/// Unity, where a parent's rotation carries its children; only position changes pass to
		/// children here.
		/// </summary>
		public Quaternion rotation { get; set; } = new Quaternion();
		public Vector3 eulerAngles { get { return rotation.EulerAngles(); } }

		public Vector3 forward
		{
			get { return rotation.Rotate(new Vector3(0, 0, 1)); }
			set { rotation = Quaternion.LookRotation(value); }
		}

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public void Rotate(float x, float y, float z) { rotation = Quaternion.Multiply(rotation, Quaternion.Euler(x, y, z)); }
		public void LookAt(Transform target) { rotation = Quaternion.LookRotation(target.position - position); }
		public void Translate(Vector3 v) { position = position + rotation.Rotate(v); }
		public Transform FindChild(string name) { return children.Find(c => c.name == name); }
	}
}
