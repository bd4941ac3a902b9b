// Stand-in for the Unity engine's Object: names, the destroyed-equals-null rule, Instantiate
// (clones a whole GameObject tree) and deferred Destroy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName = "";

		public virtual string name { get { return objectName; } set { objectName = value; } }

		static bool IsNull (Object o) { return ReferenceEquals (o, null) || o.destroyed; }

		public static implicit operator bool (Object o) { return !IsNull (o); }

		public static bool operator == (Object a, Object b)
		{
			if (IsNull (a) || IsNull (b))
				return IsNull (a) && IsNull (b);
			return ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b) { return !(a == b); }
		public override bool Equals (object other) { return other is Object o ? this == o : other == null && IsNull (this); }
		public override int GetHashCode () { return base.GetHashCode (); }
		public override string ToString () { return name; }

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy (Object obj) { Destroy (obj, 0f); }

		public static void Destroy (Object obj, float t)
		{
			if (IsNull (obj))
				return;
			Engine.ScheduleDestroy (obj, t);
		}

		public static void DontDestroyOnLoad (Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go)
				go.transform.root.gameObject.keptOnLoad = true;
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			if (original is GameObject go)
				return CloneTree (go, position, rotation);
			if (original is Component c)
				return CloneTree (c.gameObject, position, rotation).GetComponent (c.GetType ());
			// A non-null Object that is neither a GameObject nor a Component, such as a Sprite or
			// an AudioClip, also ends here with the null message. Unity clones those objects too.
			throw new ArgumentException ("The Object you want to instantiate is null.");
		}

		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object
		{
			return (T)Instantiate ((Object)original, position, rotation);
		}

		static GameObject CloneTree (GameObject original, Vector3 position, Quaternion rotation)
		{
			if (IsNull (original))
				throw new ArgumentException ("The Object you want to instantiate is null.");
			var map = new Dictionary<Object, Object> ();
			GameObject root = CopyObjects (original, null, map);
			foreach (var pair in map)
				if (pair.Key is Component from && !(from is Transform))
					CopyFields (from, (Component)pair.Value, map);
			root.transform.position = position;
			root.transform.rotation = rotation;
			root.name = original.name + "(Clone)";
			if (original.activeSelf)
				root.Activate ();
			return root;
		}

		static GameObject CopyObjects (GameObject from, Transform parent, Dictionary<Object, Object> map)
		{
			var go = new GameObject (from.name, false);
			go.tag = from.tag;
			map [from] = go;
			map [from.transform] = go.transform;
			go.transform.Attach (parent);
			go.transform.localPosition = from.transform.localPosition;
			go.transform.localRotation = from.transform.localRotation;
			go.transform.localScale = from.transform.localScale;
			foreach (Component c in from.components)
				if (!(c is Transform) && !c.destroyed)
					map [c] = go.AddComponentUnchecked (c.GetType ());
			for (int i = 0; i < from.transform.childCount; i++) {
				GameObject child = CopyObjects (from.transform.GetChild (i).gameObject, go.transform, map);
				child.activeSelfValue = from.transform.GetChild (i).gameObject.activeSelf;
			}
			return go;
		}

		/// <summary>Copies what the engine would serialize: public fields and [SerializeField] ones.</summary>
		static void CopyFields (Component from, Component to, Dictionary<Object, Object> map)
		{
			for (Type t = from.GetType (); t != null && t != typeof (Component); t = t.BaseType) {
				foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					// Public readonly fields and fields marked [NonSerialized] are copied here as
					// well. Unity's serializer leaves both out.
					if (!f.IsPublic && f.GetCustomAttribute<SerializeField> () == null)
						continue;
					if (typeof (Delegate).IsAssignableFrom (f.FieldType))
						continue;
					f.SetValue (to, Remap (f.GetValue (from), map));
				}
			}
			if (from is Behaviour b)
				((Behaviour)to).enabledValue = b.enabledValue;
		}

		static object Remap (object value, Dictionary<Object, Object> map)
		{
			if (value is Object o)
				return map.TryGetValue (o, out Object clone) ? clone : o;
			// Arrays with value-type elements skip this branch and come back unchanged, so the
			// original and the clone share one array. Unity gives the clone its own copy.
			if (value is Array array && !array.GetType ().GetElementType ().IsValueType) {
				Array copy = (Array)array.Clone ();
				for (int i = 0; i < copy.Length; i++)
					copy.SetValue (Remap (copy.GetValue (i), map), i);
				return copy;
			}
			if (value is IList list && value.GetType ().IsGenericType) {
				var copy = (IList)Activator.CreateInstance (value.GetType ());
				foreach (object item in list)
					copy.Add (Remap (item, map));
				return copy;
			}
			return value;
		}
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class SerializeField : Attribute { }

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type m_Type0, m_Type1;

		public RequireComponent (Type requiredComponent) { m_Type0 = requiredComponent; }
		public RequireComponent (Type requiredComponent, Type requiredComponent2) { m_Type0 = requiredComponent; m_Type1 = requiredComponent2; }
	}
}
