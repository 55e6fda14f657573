// Stand-in for the Unity player loop: not Unity. Keeps the scene's objects, calls the messages by
// name in Unity's order, runs Invoke, coroutines, Destroy and LoadLevel, and copies prefabs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Timer
		{
			public MonoBehaviour owner;
			public string method;
			public float at, repeat;
			public IEnumerator routine;
			public int frame;
		}

		public static List<GameObject> objects = new List<GameObject> ();
		internal static List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>> ();
		internal static List<Timer> invokes = new List<Timer> ();
		internal static List<Timer> coroutines = new List<Timer> ();
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo> ();
		// Set while a scene is built: its objects all exist before any Awake runs.
		public static bool loading;
		// Builds the scene of that name; false when the build has no such scene.
		public static Func<string, bool> sceneBuilder;
		public static string[] levels = new string[0];
		internal static string pendingLevel;
		static int frameCount;
		static float fixedTime;

		// Drops every object and timer and starts time again from 0 with the given seed.
		public static void Reset (int seed)
		{
			foreach (GameObject go in objects.ToArray ())
				if (go.transform.parent == null)
					DestroyNow (go);
			objects.Clear ();
			destroyQueue.Clear ();
			invokes.Clear ();
			coroutines.Clear ();
			pendingLevel = null;
			Time.time = 0;
			Time.timeScale = 1;
			Random.generator = new System.Random (seed);
		}

		public static void LoadLevel (string level)
		{
			foreach (GameObject go in objects.ToArray ())
				if (go.transform.parent == null && !go.keep)
					DestroyNow (go);
			Application.loadedLevelName = level;
			Application.loadedLevel = Array.IndexOf (levels, level);
			loading = true;
			bool found;
			try {
				found = sceneBuilder (level);
			} finally {
				loading = false;
			}
			if (!found)
				Debug.Log ("Scene \"" + level + "\" is not part of this build: the scene is empty");
			foreach (GameObject go in objects.ToArray ())
				if (go.inScene && go.activeInHierarchy)
					foreach (Component c in go.components.ToArray ())
						if (!c.awoken)
							Wake (c);
		}

		// An object outside the scene, as a prefab is: it gets no message until it is instantiated.
		public static GameObject Prefab (string name)
		{
			GameObject go = new GameObject (name);
			go.isPrefab = true;
			return go;
		}

		public static List<GameObject> SceneObjects (bool activeOnly)
		{
			List<GameObject> found = new List<GameObject> ();
			foreach (GameObject go in objects)
				if (go.inScene && (!activeOnly || go.activeInHierarchy))
					found.Add (go);
			return found;
		}

		// Calls the method on each component of the object; false when none has it.
		public static bool Send (GameObject go, string method, object arg)
		{
			bool found = false;
			foreach (Component c in go.components.ToArray ())
				found |= Call (c, method, arg);
			return found;
		}

		// One frame of 1/30 s of scaled time.
		public static void Frame ()
		{
			frameCount++;
			float dt = Time.timeScale / 30f;
			Time.deltaTime = dt;
			Time.time += dt;
			for (fixedTime += dt; fixedTime >= Time.fixedDeltaTime; fixedTime -= Time.fixedDeltaTime) {
				Time.deltaTime = Time.fixedDeltaTime;
				StartNew ();
				foreach (Behaviour b in Live ())
					if (b.started)
						Call (b, "FixedUpdate", null);
			}
			Time.deltaTime = dt;
			StartNew ();
			foreach (Behaviour b in Live ())
				if (b.started)
					Call (b, "Update", null);
			foreach (Timer t in invokes.ToArray ()) {
				if (t.owner == null)
					invokes.Remove (t);
				else if (Time.time + 1e-4f >= t.at) {
					if (t.repeat > 0)
						t.at += t.repeat;
					else
						invokes.Remove (t);
					Call (t.owner, t.method, null);
				}
			}
			foreach (Timer co in coroutines.ToArray ()) {
				if (co.owner == null || !co.owner.gameObject.activeInHierarchy)
					coroutines.Remove (co);
				else if (frameCount > co.frame && Time.time + 1e-4f >= co.at)
					Step (co);
			}
			GUI.labels.Clear ();
			foreach (Behaviour b in Live ())
				if (b.started)
					Call (b, "OnGUI", null);
			foreach (KeyValuePair<Object, float> d in destroyQueue.ToArray ())
				if (Time.time + 1e-4f >= d.Value) {
					destroyQueue.Remove (d);
					DestroyNow (d.Key);
				}
			if (pendingLevel != null) {
				string level = pendingLevel;
				pendingLevel = null;
				LoadLevel (level);
			}
		}

		// As in Unity, new behaviours start before the next FixedUpdate step or Update.
		static void StartNew ()
		{
			foreach (Behaviour b in Live ())
				if (!b.started) {
					b.started = true;
					Call (b, "Start", null);
				}
		}

		static IEnumerable<Behaviour> Live ()
		{
			foreach (GameObject go in objects.ToArray ())
				foreach (Component c in go.components.ToArray ()) {
					Behaviour b = c as Behaviour;
					if (b != null && b.enabled && b.awoken && go.inScene && go.activeInHierarchy)
						yield return b;
				}
		}

		// Sends a message to every awake component of the scene's active objects.
		public static void Broadcast (string method, object arg)
		{
			foreach (GameObject go in objects.ToArray ())
				if (go.inScene && go.activeInHierarchy)
					foreach (Component c in go.components.ToArray ())
						if (c.awoken && !c.destroyed)
							Call (c, method, arg);
		}

		internal static void Step (Timer co)
		{
			bool more;
			try {
				more = co.routine.MoveNext ();
			} catch (Exception e) {
				Report (e);
				more = false;
			}
			if (!more) {
				coroutines.Remove (co);
				return;
			}
			WaitForSeconds wait = co.routine.Current as WaitForSeconds;
			co.at = Time.time + (wait != null ? wait.seconds : 0f);
			co.frame = frameCount;
		}

		internal static void Wake (Component c)
		{
			if (c.destroyed)
				return;
			bool first = !c.awoken;
			c.awoken = true;
			if (first)
				Call (c, "Awake", null);
			Behaviour b = c as Behaviour;
			if (b != null && b.enabled && !b.destroyed)
				Call (b, "OnEnable", null);
		}

		// The components of an object and of its active children.
		internal static List<Component> Tree (GameObject go)
		{
			List<Component> all = new List<Component> (go.components);
			foreach (Transform child in go.transform.children.ToArray ())
				if (child.gameObject.active)
					all.AddRange (Tree (child.gameObject));
			return all;
		}

		// OnDisable to the enabled behaviours of an active object and its active children.
		internal static void Disable (GameObject go)
		{
			if (!go.inScene || !go.activeInHierarchy)
				return;
			foreach (Component c in Tree (go)) {
				Behaviour b = c as Behaviour;
				if (c.awoken && b != null && b.enabled)
					Call (c, "OnDisable", null);
			}
		}

		internal static void DestroyNow (Object obj)
		{
			if (obj == null)
				return;
			GameObject go = obj as GameObject;
			if (go == null) {
				Component c = (Component)obj;
				Behaviour b = c as Behaviour;
				if (b != null && b.enabled && c.awoken && c.gameObject.activeInHierarchy)
					Call (c, "OnDisable", null);
				c.destroyed = true;
				c.gameObject.components.Remove (c);
				return;
			}
			Disable (go);
			if (go.transform.parent != null)
				go.transform.parent.children.Remove (go.transform);
			Mark (go);
		}

		static void Mark (GameObject go)
		{
			go.destroyed = true;
			objects.Remove (go);
			foreach (Component c in go.components)
				c.destroyed = true;
			foreach (Transform child in go.transform.children)
				Mark (child.gameObject);
		}

		// Copies the whole tree with its components' fields; references inside the tree point at
		// the copies, as Unity does when it instantiates a prefab.
		internal static GameObject Clone (GameObject original, Vector3? position)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object> ();
			List<Component> sources = new List<Component> ();
			GameObject copy = CopyTree (original, null, map, sources);
			copy.name = original.name + "(Clone)";
			if (position.HasValue)
				copy.transform.position = position.Value;
			foreach (Component source in sources)
				for (Type t = source.GetType (); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						f.SetValue (map [source], Remap (f.GetValue (source), map));
			if (!loading && copy.activeInHierarchy)
				foreach (Component c in Tree (copy))
					Wake (c);
			return copy;
		}

		static GameObject CopyTree (GameObject source, Transform parent, Dictionary<Object, Object> map, List<Component> sources)
		{
			GameObject go = new GameObject (source.name);
			go.tag = source.tag;
			go.active = source.active;
			go.transform.parent = parent;
			go.transform.localPosition = source.transform.localPosition;
			go.transform.localScale = source.transform.localScale;
			go.transform.localEulerAngles = source.transform.localEulerAngles;
			map [source] = go;
			map [source.transform] = go.transform;
			foreach (Component c in source.components)
				if (!(c is Transform) && !c.destroyed) {
					Component n = (Component)Activator.CreateInstance (c.GetType ());
					n.gameObject = go;
					n.name = go.name;
					go.components.Add (n);
					map [c] = n;
					sources.Add (c);
				}
			foreach (Transform child in source.transform.children.ToArray ())
				CopyTree (child.gameObject, go.transform, map, sources);
			return go;
		}

		static object Remap (object value, Dictionary<Object, Object> map)
		{
			Object o = value as Object;
			Object copy;
			if ((object)o != null && map.TryGetValue (o, out copy))
				return copy;
			Array array = value as Array;
			if (array == null || !typeof(Object).IsAssignableFrom (array.GetType ().GetElementType ()))
				return value;
			Array result = (Array)array.Clone ();
			for (int i = 0; i < array.Length; i++)
				result.SetValue (Remap (array.GetValue (i), map), i);
			return result;
		}

		// Calls a method by name, private ones too, as Unity sends its messages; false when the
		// component has no such method. A script's exception is printed and the caller goes on.
		internal static bool Call (Component c, string method, object arg)
		{
			MethodInfo m = Method (c.GetType (), method);
			if (m == null)
				return false;
			ParameterInfo[] ps = m.GetParameters ();
			object[] args = null;
			if (ps.Length == 1)
				args = new object[] { arg == null && ps [0].ParameterType.IsValueType ? Activator.CreateInstance (ps [0].ParameterType) : arg };
			try {
				m.Invoke (c, args);
			} catch (Exception e) {
				Report (e is TargetInvocationException ? e.InnerException : e);
			}
			return true;
		}

		static MethodInfo Method (Type type, string name)
		{
			string key = type.FullName + ":" + name;
			MethodInfo found;
			if (methods.TryGetValue (key, out found))
				return found;
			for (Type t = type; found == null && t != null && t != typeof(Component); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters ().Length <= 1) {
						found = m;
						break;
					}
			methods [key] = found;
			return found;
		}

		static void Report (Exception e)
		{
			string[] stack = (e.StackTrace ?? "").Split ('\n');
			Console.WriteLine (e.GetType ().Name + ": " + e.Message + (stack [0].Length > 0 ? "\n" + stack [0].TrimEnd () : ""));
		}
	}
}
