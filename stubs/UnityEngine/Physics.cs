// Stand-in for the Unity engine's 2D physics: colliders with their bounds, Rigidbody2D, and the
// trigger messages the engine sends between overlapping colliders.
namespace UnityEngine
{
	public class Collider2D : Behaviour
	{
		public bool isTrigger;

		public Bounds bounds { get { return Engine.BoundsOf (transform); } }
	}

	public class PolygonCollider2D : Collider2D { }

	public class BoxCollider2D : Collider2D { }

	/// <summary>The 3D box that some scripts require; the pointer finds it as it finds the 2D ones.</summary>
	public class BoxCollider : Component
	{
		public bool enabled = true;

		public Bounds bounds { get { return Engine.BoundsOf (transform); } }
	}

	public class Rigidbody2D : Component
	{
		public float gravityScale = 1;
		public bool fixedAngle;
	}
}
