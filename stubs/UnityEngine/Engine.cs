// The host side of the engine stand-in: the world's objects, the frame loop (Start, triggers,
// mouse messages, Update, tweens, Invoke, coroutines, deferred Destroy, level loads), the pointer
// and the log. The host (the example, a test) calls it; the game's scripts never do.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		class Scheduled
		{
			public MonoBehaviour target;
			public string method;
			public float due, repeat;
		}

		static readonly List<GameObject> objects = new List<GameObject> ();
		static readonly List<Scheduled> invokes = new List<Scheduled> ();
		static readonly List<Coroutine> coroutines = new List<Coroutine> ();
		static readonly List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>> ();
		static readonly HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)> ();
		internal static readonly List<KeyValuePair<string, Object>> resources = new List<KeyValuePair<string, Object>> ();
		static int created;
		static int? levelToLoad;
		static bool pressPending, releasePending, held;
		static GameObject pressed;

		/// <summary>Debug.Log, OpenURL, LoadLevel, the ad stand-ins and caught exceptions, a line each.</summary>
		public static readonly List<string> Log = new List<string> ();

		/// <summary>Asked by Application.LoadLevel, at the end of the frame, to build that level.</summary>
		public static Action<int> LoadScene;

		/// <summary>Seconds since Reset.</summary>
		public static float time { get; private set; }

		/// <summary>Empties the world and leaves a main camera.</summary>
		public static void Reset ()
		{
			objects.Clear ();
			invokes.Clear ();
			coroutines.Clear ();
			doomed.Clear ();
			touching.Clear ();
			resources.Clear ();
			Log.Clear ();
			iTween.Clear ();
			LoadScene = null;
			levelToLoad = null;
			pressPending = releasePending = held = false;
			pressed = null;
			time = 0;
			Application.level = 0;
			Input.pointer = Vector3.zero;
			Cursor.visible = true;
			var camera = new GameObject ("Main Camera");
			camera.tag = "MainCamera";
			camera.transform.position = new Vector3 (0, 0, -10);
			camera.AddComponent<Camera> ();
			camera.keptOnLoad = true;
		}

		/// <summary>
		/// Activates a loaded scene's objects together, as the engine does: all are active before
		/// any Awake, so an Awake sees the whole scene.
		/// </summary>
		public static void Activate (IEnumerable<GameObject> scene)
		{
			List<GameObject> all = scene.ToList ();
			foreach (GameObject g in all)
				g.activeSelfValue = true;
			foreach (GameObject g in all)
				g.Wake ();
		}

		/// <summary>
		/// Registers an asset for Resources.Load and LoadAll; a GameObject leaves the world and is
		/// kept as a prefab is, to be cloned.
		/// </summary>
		public static void AddResource (string path, Object asset)
		{
			if (asset is GameObject prefab)
				foreach (GameObject g in prefab.Tree ())
					objects.Remove (g);
			resources.Add (new KeyValuePair<string, Object> (path, asset));
		}

		public static void Press (Vector3 world)
		{
			Move (world);
			pressPending = true;
		}

		public static void Move (Vector3 world) { Input.pointer = Camera.main.WorldToScreenPoint (world); }

		public static void Release () { releasePending = true; }

		/// <summary>Runs frames until that much time has passed.</summary>
		public static void Run (float seconds)
		{
			float end = time + seconds;
			while (time < end - 1e-4f)
				Step ();
		}

		/// <summary>One frame.</summary>
		public static void Step (float seconds = 1 / 60f)
		{
			time += seconds;
			foreach (MonoBehaviour b in Live<MonoBehaviour> ()) {
				// Checked here, as an earlier Start may disable or start this one.
				if (b.started || !b.isActiveAndEnabled)
					continue;
				b.started = true;
				Call (b, "Start");
			}
			Triggers ();
			Mouse ();
			foreach (MonoBehaviour b in Live<MonoBehaviour> ())
				if (b.started && b.isActiveAndEnabled)
					Call (b, "Update");
			iTween.Tick (seconds);
			RunInvokes ();
			RunCoroutines ();
			EndOfFrame ();
		}

		internal static int Register (GameObject go)
		{
			objects.Add (go);
			return created++;
		}

		internal static IEnumerable<GameObject> Objects () { return objects.Where (g => !g.destroyed).ToList (); }

		static List<T> Live<T> ()
		{
			return objects.Where (g => !g.destroyed && g.activeInHierarchy).SelectMany (g => g.components).Where (c => !c.destroyed).OfType<T> ().ToList ();
		}

		internal static void Write (string line) { Log.Add (line); }

		/// <summary>Calls a method by name, private ones too; an exception is caught and logged.</summary>
		internal static bool Call (Component target, string method, object arg = null)
		{
			MethodInfo m = Find (target.GetType (), method);
			if (m == null)
				return false;
			try {
				object[] args = m.GetParameters ().Length == 0 ? null : new [] { arg };
				object result = m.Invoke (target, args);
				if (result is IEnumerator routine && target is MonoBehaviour mb)
					AddCoroutine (mb, routine);
			} catch (TargetInvocationException e) {
				Write ("Exception: " + e.InnerException.GetType ().Name + ": " + e.InnerException.Message + " (" + target.GetType ().Name + "." + method + ")" + Environment.NewLine + e.InnerException.StackTrace);
			}
			return true;
		}

		static MethodInfo Find (Type type, string method)
		{
			for (Type t = type; t != null && t != typeof (Component); t = t.BaseType) {
				MethodInfo m = t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault (x => x.Name == method && x.GetParameters ().Length <= 1);
				if (m != null)
					return m;
			}
			return null;
		}

		internal static void AddInvoke (MonoBehaviour target, string method, float delay, float repeat)
		{
			invokes.Add (new Scheduled { target = target, method = method, due = time + delay, repeat = repeat });
		}

		internal static void CancelInvoke (MonoBehaviour target, string method)
		{
			invokes.RemoveAll (s => s.target == target && (method == null || s.method == method));
		}

		static void RunInvokes ()
		{
			foreach (Scheduled s in invokes.Where (s => s.due <= time + 1e-4f).OrderBy (s => s.due).ToList ()) {
				if (!invokes.Contains (s))
					continue;
				if (!s.target) {
					invokes.Remove (s);
					continue;
				}
				if (s.repeat > 0)
					s.due += s.repeat;
				else
					invokes.Remove (s);
				Call (s.target, s.method);
			}
		}

		internal static Coroutine AddCoroutine (MonoBehaviour owner, IEnumerator routine)
		{
			var c = new Coroutine { owner = owner, routine = routine };
			coroutines.Add (c);
			Advance (c);
			return c;
		}

		static void RunCoroutines ()
		{
			foreach (Coroutine c in coroutines.ToList ())
				if (c.waitUntil <= time + 1e-4f)
					Advance (c);
			coroutines.RemoveAll (c => c.done);
		}

		static void Advance (Coroutine c)
		{
			if (!c.owner || !c.owner.gameObject.activeInHierarchy) {
				c.done = true;
				return;
			}
			try {
				if (!c.routine.MoveNext ()) {
					c.done = true;
					return;
				}
			} catch (Exception e) {
				Write ("Exception: " + e.GetType ().Name + ": " + e.Message + " (" + c.owner.GetType ().Name + " coroutine)");
				c.done = true;
				return;
			}
			c.waitUntil = c.routine.Current is WaitForSeconds w ? time + w.seconds : time;
		}

		internal static void ScheduleDestroy (Object obj, float delay)
		{
			doomed.Add (new KeyValuePair<Object, float> (obj, time + delay));
		}

		internal static void RequestLevel (int index) { levelToLoad = index; }

		static void EndOfFrame ()
		{
			foreach (var d in doomed.Where (d => d.Value <= time + 1e-4f).ToList ()) {
				doomed.Remove (d);
				Kill (d.Key);
			}
			if (levelToLoad is int level) {
				levelToLoad = null;
				foreach (GameObject g in Objects ().Where (g => g.transform.parent == null && !g.keptOnLoad))
					Kill (g);
				pressed = null;
				held = false;
				Application.level = level;
				Write ("LoadLevel " + level);
				LoadScene?.Invoke (level);
			}
			objects.RemoveAll (g => g.destroyed);
		}

		static void Kill (Object obj)
		{
			if (obj.destroyed)
				return;
			if (obj is GameObject go) {
				foreach (GameObject g in go.Tree ().ToList ()) {
					foreach (Component c in g.components)
						c.destroyed = true;
					g.destroyed = true;
				}
				if (go.transform.parent != null)
					go.transform.Attach (null);
			} else if (obj is Component c) {
				if (c is Behaviour b && b.isActiveAndEnabled && b.awakened)
					Call (b, "OnDisable");
				c.destroyed = true;
				c.gameObject.components.Remove (c);
			} else
				obj.destroyed = true;
		}

		internal static Bounds BoundsOf (Transform t)
		{
			Vector3 s = t.lossyScale;
			return new Bounds (t.position, new Vector3 (Math.Abs (s.x), Math.Abs (s.y), Math.Abs (s.z)));
		}

		static bool Overlap (Bounds a, Bounds b)
		{
			return a.min.x < b.max.x && b.min.x < a.max.x && a.min.y < b.max.y && b.min.y < a.max.y;
		}

		static bool HasBody (Collider2D c)
		{
			for (Transform t = c.transform; t != null; t = t.parent)
				if (t.GetComponent<Rigidbody2D> () != null)
					return true;
			return false;
		}

		/// <summary>OnTriggerEnter2D when two colliders start to overlap, OnTriggerStay2D while they do.</summary>
		static void Triggers ()
		{
			List<Collider2D> all = Live<Collider2D> ().Where (c => c.enabled).ToList ();
			var now = new HashSet<(Collider2D, Collider2D)> ();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++) {
					Collider2D a = all [i], b = all [j];
					if (a.gameObject == b.gameObject || !(HasBody (a) || HasBody (b)) || !Overlap (a.bounds, b.bounds))
						continue;
					now.Add ((a, b));
				}
			foreach (var pair in now) {
				string message = touching.Contains (pair) ? "OnTriggerStay2D" : "OnTriggerEnter2D";
				Tell (pair.Item1.gameObject, message, pair.Item2);
				Tell (pair.Item2.gameObject, message, pair.Item1);
			}
			touching.Clear ();
			touching.UnionWith (now);
		}

		/// <summary>Trigger messages reach disabled scripts too.</summary>
		static void Tell (GameObject go, string message, Collider2D other)
		{
			if (!go || !other)
				return;
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour> ().ToList ())
				if (!b.destroyed)
					Call (b, message, other);
		}

		/// <summary>The mouse messages go to the enabled scripts of the object pressed on.</summary>
		static void Mouse ()
		{
			if (pressPending) {
				pressPending = false;
				held = true;
				pressed = HitObject ();
				Send (pressed, "OnMouseDown");
			} else if (releasePending) {
				releasePending = false;
				held = false;
				Send (pressed, "OnMouseUp");
				pressed = null;
			} else if (held)
				Send (pressed, "OnMouseDrag");
		}

		static void Send (GameObject go, string message)
		{
			if (!go)
				return;
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour> ().ToList ())
				if (!b.destroyed && b.enabled)
					Call (b, message);
		}

		/// <summary>
		/// The object whose enabled collider lies under the pointer, nearest the camera first; a
		/// collider scaled to nothing is not hit.
		/// </summary>
		static GameObject HitObject ()
		{
			Vector3 p = Camera.main.ScreenToWorldPoint (Input.pointer);
			var hits = new List<(Component, Bounds)> ();
			foreach (Component c in Live<Component> ())
				if (c is Collider2D flat && flat.enabled)
					hits.Add ((c, flat.bounds));
				else if (c is BoxCollider box && box.enabled)
					hits.Add ((c, box.bounds));
			return hits
				.Where (h => h.Item2.size.x > 0 && h.Item2.size.y > 0 && h.Item2.min.x <= p.x && p.x <= h.Item2.max.x && h.Item2.min.y <= p.y && p.y <= h.Item2.max.y)
				.OrderBy (h => h.Item1.transform.position.z).ThenByDescending (h => h.Item1.gameObject.order)
				.Select (h => h.Item1.gameObject).FirstOrDefault ();
		}
	}
}
