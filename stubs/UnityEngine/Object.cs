// Stand-in for Unity 4's UnityEngine object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform). Not Unity: only the members the game calls, run by Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static bool operator == (Object a, Object b)
		{
			bool aGone = (object)a == null || a.destroyed, bGone = (object)b == null || b.destroyed;
			return aGone || bGone ? aGone && bGone : ReferenceEquals (a, b);
		}
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public static implicit operator bool (Object o) { return o != null; }
		public override bool Equals (object o) { return ReferenceEquals (this, o); }
		public override int GetHashCode () { return base.GetHashCode (); }

		/// <summary>
		/// Only game objects can be copied here: a component fails the cast, while Unity copies the
		/// component's object and returns the copied component.
		/// </summary>
		public static Object Instantiate (Object original) { return Engine.Clone ((GameObject)original, null); }
		/// <summary>
		/// The rotation is dropped, while Unity gives the copy that rotation.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) { return Engine.Clone ((GameObject)original, position); }
		public static void Destroy (Object obj) { Destroy (obj, 0f); }
		public static void Destroy (Object obj, float t) { Engine.destroyQueue.Add (new KeyValuePair<Object, float> (obj, Time.time + t)); }
		/// <summary>
		/// A component fails the cast here, while Unity keeps the component's game object.
		/// </summary>
		public static void DontDestroyOnLoad (Object obj) { ((GameObject)obj).keep = true; }
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component> ();
		internal bool active = true, keep, isPrefab;
		public string tag = "Untagged";
		public Transform transform;

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this, name = name };
			components.Add (transform);
			Engine.objects.Add (this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		internal bool inScene { get { return !destroyed && !Root ().isPrefab; } }
		internal GameObject Root () { return transform.parent == null ? this : transform.parent.gameObject.Root (); }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }

		public T GetComponent<T> () where T : class
		{
			foreach (Component c in components)
				if (c is T && !c.destroyed)
					return c as T;
			return null;
		}

		public T[] GetComponents<T> () where T : class
		{
			List<T> found = new List<T> ();
			foreach (Component c in components)
				if (c is T && !c.destroyed)
					found.Add (c as T);
			return found.ToArray ();
		}

		public T AddComponent<T> () where T : Component, new()
		{
			return (T)AddComponent (typeof(T));
		}

		public Component AddComponent (Type type)
		{
			Component c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			c.name = name;
			components.Add (c);
			if (!Engine.loading && inScene && activeInHierarchy)
				Engine.Wake (c);
			return c;
		}

		public void SetActive (bool value)
		{
			if (active == value)
				return;
			if (!value)
				Engine.Disable (this);
			active = value;
			if (value && !Engine.loading && inScene && activeInHierarchy)
				foreach (Component c in Engine.Tree (this))
					Engine.Wake (c);
		}

		public void SendMessage (string methodName) { SendMessage (methodName, null); }
		public void SendMessage (string methodName, object value)
		{
			if (!Engine.Send (this, methodName, value))
				Debug.Log ("SendMessage " + methodName + " has no receiver on " + name);
		}

		public static GameObject Find (string name)
		{
			foreach (GameObject go in Engine.objects)
				if (go.name == name && go.inScene && go.activeInHierarchy)
					return go;
			return null;
		}

		/// <summary>
		/// An undefined tag gives null in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag (string tag)
		{
			foreach (GameObject go in Engine.objects)
				if (go.tag == tag && go.inScene && go.activeInHierarchy)
					return go;
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool awoken, started;
		public Transform transform { get { return gameObject.transform; } }
		public Animation animation { get { return GetComponent<Animation> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public Camera camera { get { return GetComponent<Camera> (); } }
		public T GetComponent<T> () where T : class { return gameObject.GetComponent<T> (); }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value)
					return;
				isEnabled = value;
				if (awoken && gameObject.inScene && gameObject.activeInHierarchy)
					Engine.Call (this, value ? "OnEnable" : "OnDisable", null);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke (string methodName, float time) { InvokeRepeating (methodName, time, 0f); }
		public void InvokeRepeating (string methodName, float time, float repeatRate)
		{
			Engine.invokes.Add (new Engine.Timer { owner = this, method = methodName, at = Time.time + time, repeat = repeatRate });
		}
		public void CancelInvoke (string methodName) { Engine.invokes.RemoveAll (t => t.owner == this && t.method == methodName); }
		public void StartCoroutine (IEnumerator routine)
		{
			Engine.Timer co = new Engine.Timer { owner = this, routine = routine };
			Engine.coroutines.Add (co);
			Engine.Step (co);
		}
	}

	public class Transform : Component
	{
		Vector3 local, euler, scale = Vector3.one;
		Transform parentTransform;
		internal List<Transform> children = new List<Transform> ();

		public Vector3 localPosition { get { return local; } set { local = value; } }
		public Vector3 localScale { get { return scale; } set { scale = value; } }
		// A child's position follows its parent's; rotation and scale of parents are not applied.
		public Vector3 position
		{
			get { return parentTransform == null ? local : parentTransform.position + local; }
			set { local = parentTransform == null ? value : value - parentTransform.position; }
		}
		public Vector3 localEulerAngles
		{
			get { return euler; }
			set { euler = new Vector3 (Wrap (value.x), Wrap (value.y), Wrap (value.z)); }
		}
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				if (parentTransform != null)
					parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null)
					value.children.Add (this);
				position = world;
			}
		}
		/// <summary>
		/// Built from this transform's own angles only; Unity uses its world rotation, parents
		/// included.
		/// </summary>
		public Vector3 forward
		{
			get
			{
				float x = euler.x * Mathf.Deg2Rad, y = euler.y * Mathf.Deg2Rad;
				return new Vector3 (Mathf.Sin (y) * Mathf.Cos (x), -Mathf.Sin (x), Mathf.Cos (y) * Mathf.Cos (x));
			}
		}
		/// <summary>
		/// Adds Euler angles, where Unity composes rotations in local space, so turns about several
		/// axes can end differently.
		/// </summary>
		public void Rotate (Vector3 eulerAngles) { localEulerAngles = euler + eulerAngles; }
		/// <summary>
		/// Moves along world axes, ignoring rotation; Unity's default moves along the object's own
		/// axes.
		/// </summary>
		public void Translate (Vector3 translation) { local += translation; }
		static float Wrap (float a) { return ((a % 360f) + 360f) % 360f; }
	}
}
