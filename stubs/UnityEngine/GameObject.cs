// Stand-in for the Unity engine's GameObject: finding, activation (with Awake and OnEnable),
// components (RequireComponent, the serializer's empty arrays and strings) and SendMessage.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool activeSelfValue = true;
		internal bool keptOnLoad;
		internal readonly int order;
		Transform transformValue;

		public string tag = "Untagged";

		public GameObject () : this ("New Game Object") { }

		public GameObject (string name) : this (name, true) { }

		internal GameObject (string name, bool active)
		{
			this.name = name;
			activeSelfValue = active;
			order = Engine.Register (this);
			transformValue = (Transform)AddComponentUnchecked (typeof (Transform));
		}

		public Transform transform { get { return transformValue; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return activeSelfValue; } }

		public bool activeInHierarchy {
			get { return activeSelfValue && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			if (value == activeSelfValue)
				return;
			if (value) {
				Activate ();
				return;
			}
			List<Behaviour> wasOn = Behaviours ().Where (b => b.isActiveAndEnabled).ToList ();
			activeSelfValue = false;
			foreach (Behaviour b in wasOn)
				Engine.Call (b, "OnDisable");
		}

		/// <summary>Awake for components that have not had it, then OnEnable for enabled ones.</summary>
		internal void Activate ()
		{
			activeSelfValue = true;
			if (!activeInHierarchy)
				return;
			List<Component> all = Tree ().Where (g => g.activeInHierarchy).SelectMany (g => g.components).ToList ();
			foreach (Component c in all)
				c.Wake ();
			foreach (Component c in all)
				if (c is Behaviour b && b.isActiveAndEnabled && b.awakened)
					Engine.Call (b, "OnEnable");
		}

		/// <summary>Awake and OnEnable for this object's components that have not woken yet.</summary>
		internal void Wake ()
		{
			if (!activeInHierarchy)
				return;
			List<Component> sleeping = components.Where (c => !c.awakened).ToList ();
			foreach (Component c in sleeping)
				c.Wake ();
			foreach (Component c in sleeping)
				if (c is Behaviour b && b.isActiveAndEnabled)
					Engine.Call (b, "OnEnable");
		}

		internal IEnumerable<GameObject> Tree ()
		{
			yield return this;
			for (int i = 0; i < transform.childCount; i++)
				foreach (GameObject g in transform.GetChild (i).gameObject.Tree ())
					yield return g;
		}

		IEnumerable<Behaviour> Behaviours ()
		{
			return Tree ().SelectMany (g => g.components).OfType<Behaviour> ();
		}

		public static GameObject Find (string name)
		{
			// Unlike Unity, which reads a name containing '/' as a path down the hierarchy, this
			// stub only matches the whole string against each object's own name.
			return Engine.Objects ().FirstOrDefault (g => g.name == name && g.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			// A tag that is not defined gives null in this stub, unlike Unity, which throws.
			return Engine.Objects ().FirstOrDefault (g => g.tag == tag && g.activeInHierarchy);
		}

		public T AddComponent<T> () where T : Component { return (T)AddComponent (typeof (T)); }

		public Component AddComponent (Type componentType)
		{
			foreach (RequireComponent r in componentType.GetCustomAttributes<RequireComponent> (true))
				foreach (Type needed in new [] { r.m_Type0, r.m_Type1 })
					if (needed != null && GetComponent (needed) == null)
						AddComponent (needed);
			Component c = AddComponentUnchecked (componentType);
			if (activeInHierarchy) {
				c.Wake ();
				if (c is Behaviour b && b.enabledValue)
					Engine.Call (b, "OnEnable");
			}
			return c;
		}

		internal Component AddComponentUnchecked (Type componentType)
		{
			var c = (Component)Activator.CreateInstance (componentType, true);
			c.gameObjectValue = this;
			foreach (FieldInfo f in componentType.GetFields (BindingFlags.Instance | BindingFlags.Public)) {
				if (f.FieldType.IsArray && f.GetValue (c) == null)
					f.SetValue (c, Array.CreateInstance (f.FieldType.GetElementType (), 0));
				else if (f.FieldType == typeof (string) && f.GetValue (c) == null)
					f.SetValue (c, "");
			}
			components.Add (c);
			return c;
		}

		public T GetComponent<T> () { return (T)(object)GetComponent (typeof (T)); }

		public Component GetComponent (Type type)
		{
			return components.FirstOrDefault (c => !c.destroyed && type.IsInstanceOfType (c));
		}

		public T[] GetComponents<T> ()
		{
			return components.Where (c => !c.destroyed).OfType<T> ().ToArray ();
		}

		public T GetComponentInChildren<T> ()
		{
			return GetComponentsInChildren<T> ().FirstOrDefault ();
		}

		/// <summary>Active objects only, this one first, as the engine does without includeInactive.</summary>
		public T[] GetComponentsInChildren<T> ()
		{
			return Tree ().Where (g => g.activeInHierarchy).SelectMany (g => g.components).Where (c => !c.destroyed).OfType<T> ().ToArray ();
		}

		public void SendMessage (string methodName) { SendMessage (methodName, null, SendMessageOptions.RequireReceiver); }

		public void SendMessage (string methodName, object value) { SendMessage (methodName, value, SendMessageOptions.RequireReceiver); }

		public void SendMessage (string methodName, SendMessageOptions options) { SendMessage (methodName, null, options); }

		/// <summary>Reaches private methods and disabled scripts.</summary>
		public void SendMessage (string methodName, object value, SendMessageOptions options)
		{
			// Unlike Unity, which sends no messages to inactive objects, this stub calls the
			// scripts of an inactive object too.
			bool received = false;
			foreach (Component c in components.ToList ())
				if (c is MonoBehaviour && !c.destroyed)
					received |= Engine.Call (c, methodName, value);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError ("SendMessage " + methodName + " has no receiver!");
		}
	}
}
