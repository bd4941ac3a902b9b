// Stand-in for the Unity engine's camera, pointer and cursor: an orthographic main camera at
// z = -10, size 5, on a 1024x768 screen.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		internal const float ScreenWidth = 1024, ScreenHeight = 768;

		public static Camera main {
			get {
				GameObject go = GameObject.FindGameObjectWithTag ("MainCamera");
				return go ? go.GetComponent<Camera> () : null;
			}
		}

		float HalfWidth { get { return orthographicSize * ScreenWidth / ScreenHeight; } }

		/// <summary>The z of the screen point is the distance from the camera.</summary>
		public Vector3 ScreenToWorldPoint (Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3 (c.x + (p.x / ScreenWidth * 2 - 1) * HalfWidth, c.y + (p.y / ScreenHeight * 2 - 1) * orthographicSize, c.z + p.z);
		}

		public Vector3 WorldToScreenPoint (Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3 (((p.x - c.x) / HalfWidth + 1) / 2 * ScreenWidth, ((p.y - c.y) / orthographicSize + 1) / 2 * ScreenHeight, p.z - c.z);
		}
	}

	public static class Input
	{
		internal static Vector3 pointer;

		public static Vector3 mousePosition { get { return pointer; } }
	}

	public static class Cursor
	{
		public static bool visible = true;
	}
}
