// Stand-in for the Unity engine's Component, Behaviour and MonoBehaviour: the life cycle rules
// (Awake, OnEnable/OnDisable, Start on first enable), Invoke by name and coroutines.
using System;
using System.Collections;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject gameObjectValue;
		internal bool awakened;

		public GameObject gameObject { get { return gameObjectValue; } }
		public Transform transform { get { return gameObjectValue.transform; } }
		public override string name { get { return gameObjectValue.name; } set { gameObjectValue.name = value; } }
		public string tag { get { return gameObjectValue.tag; } set { gameObjectValue.tag = value; } }

		public T GetComponent<T> () { return gameObjectValue.GetComponent<T> (); }
		public Component GetComponent (Type type) { return gameObjectValue.GetComponent (type); }
		public T GetComponentInChildren<T> () { return gameObjectValue.GetComponentInChildren<T> (); }
		public T[] GetComponentsInChildren<T> () { return gameObjectValue.GetComponentsInChildren<T> (); }
		public void SendMessage (string methodName) { gameObjectValue.SendMessage (methodName); }
		public void SendMessage (string methodName, object value) { gameObjectValue.SendMessage (methodName, value); }

		internal void Wake ()
		{
			if (awakened)
				return;
			awakened = true;
			if (this is MonoBehaviour)
				Engine.Call (this, "Awake");
		}
	}

	public class Behaviour : Component
	{
		internal bool enabledValue = true;

		public bool enabled {
			get { return enabledValue; }
			set {
				if (value == enabledValue)
					return;
				enabledValue = value;
				if (gameObject.activeInHierarchy && awakened && !destroyed)
					Engine.Call (this, value ? "OnEnable" : "OnDisable");
			}
		}

		public bool isActiveAndEnabled { get { return enabledValue && !destroyed && gameObject.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public static void print (object message) { Debug.Log (message); }

		/// <summary>Runs by name after the delay, also while the script is disabled.</summary>
		public void Invoke (string methodName, float time) { Engine.AddInvoke (this, methodName, time, -1); }

		public void InvokeRepeating (string methodName, float time, float repeatRate) { Engine.AddInvoke (this, methodName, time, repeatRate); }

		public void CancelInvoke () { Engine.CancelInvoke (this, null); }

		public void CancelInvoke (string methodName) { Engine.CancelInvoke (this, methodName); }

		/// <summary>
		/// Unlike Unity, which logs an error when the object is inactive, this stub gives no error
		/// and just marks the routine done without running it. A routine that yields null can also
		/// resume later in the same Step, where Unity waits for the next frame.
		/// </summary>
		public Coroutine StartCoroutine (IEnumerator routine) { return Engine.AddCoroutine (this, routine); }
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal float waitUntil;
		internal bool done;
	}

	public class YieldInstruction { }

	public class WaitForSeconds : YieldInstruction
	{
		internal float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}
}
