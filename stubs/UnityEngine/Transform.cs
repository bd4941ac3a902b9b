// Stand-in for the Unity engine's Transform: local values, world values that follow the parent,
// the hierarchy and Rotate.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		Vector3 localPositionValue;
		Quaternion localRotationValue = Quaternion.identity;
		Vector3 localScaleValue = Vector3.one;
		Transform parentValue;
		readonly List<Transform> children = new List<Transform> ();

		public Vector3 localPosition { get { return localPositionValue; } set { localPositionValue = value; } }
		public Quaternion localRotation { get { return localRotationValue; } set { localRotationValue = value; } }
		public Vector3 localScale { get { return localScaleValue; } set { localScaleValue = value; } }

		public Vector3 position {
			get { return parentValue == null ? localPositionValue : parentValue.TransformPoint (localPositionValue); }
			set { localPositionValue = parentValue == null ? value : parentValue.InverseTransformPoint (value); }
		}

		public Quaternion rotation {
			get { return parentValue == null ? localRotationValue : parentValue.rotation * localRotationValue; }
			set { localRotationValue = parentValue == null ? value : Quaternion.Inverse (parentValue.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler (value); } }
		public Vector3 localEulerAngles { get { return localRotationValue.eulerAngles; } set { localRotationValue = Quaternion.Euler (value); } }

		public Vector3 lossyScale {
			get { return parentValue == null ? localScaleValue : Vector3.Scale (parentValue.lossyScale, localScaleValue); }
		}

		public Vector3 TransformPoint (Vector3 local) { return position + rotation * Vector3.Scale (lossyScale, local); }

		public Vector3 InverseTransformPoint (Vector3 world)
		{
			Vector3 s = lossyScale;
			Vector3 v = Quaternion.Inverse (rotation) * (world - position);
			return new Vector3 (s.x == 0 ? 0 : v.x / s.x, s.y == 0 ? 0 : v.y / s.y, s.z == 0 ? 0 : v.z / s.z);
		}

		/// <summary>Keeps the world position and rotation, as the engine does.</summary>
		public Transform parent {
			get { return parentValue; }
			// Only position and rotation are kept. Unity also changes localScale here so that the
			// world scale stays the same.
			set {
				Vector3 world = position;
				Quaternion worldRotation = rotation;
				Attach (value);
				position = world;
				rotation = worldRotation;
			}
		}

		/// <summary>Keeps the local values, as a scene file or a clone gives them.</summary>
		internal void Attach (Transform p)
		{
			if (parentValue != null)
				parentValue.children.Remove (this);
			parentValue = p;
			if (p != null)
				p.children.Add (this);
		}

		public Transform root { get { return parentValue == null ? this : parentValue.root; } }
		public int childCount { get { return LiveChildren ().Count; } }
		public Transform GetChild (int index) { return LiveChildren () [index]; }

		List<Transform> LiveChildren () { return children.FindAll (c => !c.destroyed); }

		public bool IsChildOf (Transform p)
		{
			for (Transform t = this; t != null; t = t.parentValue)
				if (t == p)
					return true;
			return false;
		}

		public void Rotate (Vector3 eulers) { localRotationValue = localRotationValue * Quaternion.Euler (eulers); }
	}
}
