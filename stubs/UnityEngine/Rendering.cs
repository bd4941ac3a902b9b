// Stand-in for the Unity engine's renderers, sprites, sound and particles. Nothing is drawn or
// heard: each keeps the state the scripts set and read.
namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
		public int sortingOrder;

		/// <summary>Centre at the object's position, 1x1 times its world scale.</summary>
		public Bounds bounds { get { return Engine.BoundsOf (transform); } }
	}

	public class SpriteRenderer : Renderer
	{
		public Color color = Color.white;
		public Sprite sprite;
	}

	public class LineRenderer : Renderer
	{
		internal readonly Vector3[] positions = new Vector3[2];

		public void SetPosition (int index, Vector3 position) { positions [index] = position; }
	}

	public class Sprite : Object { }

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool playOnAwake = true;
		internal bool playing;
		internal int oneShots;

		public bool isPlaying { get { return playing; } }

		public void Play () { playing = true; }
		public void Stop () { playing = false; }
		public void PlayOneShot (AudioClip clip) { oneShots++; }

		/// <summary>A source with a clip and playOnAwake plays when it becomes active and enabled.</summary>
		void OnEnable ()
		{
			if (clip != null && playOnAwake)
				Play ();
		}
	}

	public class ParticleSystem : Component
	{
		internal bool playing;

		public bool isPlaying { get { return playing; } }

		public void Play () { playing = true; }
		public void Stop () { playing = false; }
	}
}
