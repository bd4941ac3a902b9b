/*
 * Exercises GameManager's helpers for tweens, audio, particles, cloning, sprites and scenes as a
 * caller would use them. Nine sprites along y = 0 are tweened at once and checked mid-way at 0.25
 * s and at the end at 0.65 s. Callbacks go by method name to a Listener, and calls that pass "not"
 * name no method it has, so only three calls are heard. Engine.LoadScene is replaced so the scene
 * number NewScene asks for is recorded rather than loaded.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>GameManager's public helpers, as a caller uses them.</summary>
public class GameManagerTests
{
	/// <summary>Records the callbacks the helpers send by name.</summary>
	class Listener : MonoBehaviour
	{
		public string heard = "";
		public object argument;

		/// <summary>
		/// Appending keeps the order of the callbacks, while argument holds only the last one
		/// passed.
		/// </summary>
		void Done (object arg) { heard += "Done;"; argument = arg; }
		void Begun () { heard += "Begun;"; }
	}

	[Fact]
	public void Helpers_MoveTurnScaleShakeAndCallBack_PlayAndStop_CloneLoadAndChangeSprites ()
	{
		Scene.New ();
		GameManager gm = GameManager.Instance;
		// Sprites sit at x = -6 + 1.5 * i, so thing6 starts at (3, 0, 0), the point its shake must
		// return to.
		GameObject[] things = Enumerable.Range (0, 9).Select (i => Scene.Sprite ("thing" + i, -6 + 1.5f * i, 0)).ToArray ();
		Listener listener = Scene.Object ("listener").With<Listener> ();
		GameObject goal = Scene.Object ("goal", 3, 3);
		// The goal's scale (2, 3, 1) and 60° angle are the targets for ScaleToObject and
		// RotateToObject.
		goal.transform.localScale = new Vector3 (2, 3, 1);
		goal.transform.eulerAngles = new Vector3 (0, 0, 60);
		GameObject sound = Scene.Object ("sound");
		sound.With<AudioSource> ();
		GameObject particles = Scene.Particles ("particles");
		tk2dSprite face = Scene.Object ("face").With<tk2dSprite> ();
		face.Collection = new tk2dSpriteCollectionData { spriteNames = new [] { "sad", "happy" } };
		Scene.Load ();
		int asked = -1;
		Engine.LoadScene = level => asked = level;

		gm.MoveToValue (things [0], 1, 2, 0.5f, 0, "linear", "none", "Done", listener.gameObject);
		// goal is passed as the callback argument, and the listener is expected to hold that same
		// object.
		gm.MoveToObjectParams (things [1], goal.transform, 0.5f, 0, "easeOutBounce", "none", "Done", listener.gameObject, goal);
		gm.RotateToValue (things [2], 0, 0, 90, 0.5f, 0, "linear", "none", "not", listener.gameObject);
		gm.RotateToValueBy (things [3], 0, 0, 0.25f, 0.5f, 0, "linear", "none", "not", listener.gameObject);
		// "Begun" is heard first, before the two move completions, and the end callback "not" is
		// never heard.
		gm.ScaleToValue (things [4], 2, 2, 1, 0.5f, 0, "linear", "none", "Begun", listener.gameObject, "not", listener.gameObject);
		gm.ScaleToObject (things [5], goal.transform, 0.5f, 0, "linear", "none", "not", listener.gameObject);
		gm.ShakeToValuePosition (things [6], 0.5f, 0.5f, 0, 0.5f, 0, "linear", "none", "not", listener.gameObject);
		gm.ShakeToValueRotation (things [7], 0, 0, 20, 0.5f, 0, "linear", "none", "not", listener.gameObject);
		gm.RotateToObject (things [8], goal.transform, 0.5f, 0, "linear", "none", "not", listener.gameObject);
		Engine.Run (0.25f);
		Assert.NotEqual (new Vector3 (3, 0, 0), things [6].At ());
		Assert.NotEqual (0, things [7].transform.eulerAngles.z);
		Engine.Run (0.4f);
		Assert.Equal (new Vector3 (1, 2, 0), things [0].At ());
		Assert.Equal (new Vector3 (3, 3, 0), things [1].At ());
		Assert.Equal ("Begun;Done;Done;", listener.heard);
		Assert.Same (goal, listener.argument);
		Assert.Equal (90, things [2].transform.eulerAngles.z, 2);
		Assert.Equal (90, things [3].transform.eulerAngles.z, 2);
		Assert.Equal (new Vector3 (2, 2, 1), things [4].transform.localScale);
		Assert.Equal (new Vector3 (2, 3, 1), things [5].transform.localScale);
		Assert.Equal (new Vector3 (3, 0, 0), things [6].At ());
		Assert.Equal (0, things [7].transform.eulerAngles.z, 2);
		Assert.Equal (60, things [8].transform.eulerAngles.z, 2);

		// ItweenStop halfway through a 1 s move freezes the position for the next second.
		gm.MoveToValue (things [0], 5, 5, 1, 0, "linear", "none", "not", listener.gameObject);
		Engine.Run (0.5f);
		gm.ItweenStop (things [0]);
		Vector3 stopped = things [0].At ();
		Engine.Run (1);
		Assert.Equal (stopped, things [0].At ());
		gm.ItweenResume (things [0]);

		gm.ParticlesPlay (particles);
		Assert.True (particles.GetComponent<ParticleSystem> ().isPlaying);
		// Besides playing, ParticlesPlay sets the renderer's sorting order to 500.
		Assert.Equal (500, particles.GetComponent<Renderer> ().sortingOrder);
		gm.PartilcesStop (particles);
		Assert.False (particles.GetComponent<ParticleSystem> ().isPlaying);
		gm.AudioPlay (sound);
		Assert.True (sound.GetComponent<AudioSource> ().isPlaying);
		gm.AudioStop (sound);
		Assert.False (sound.GetComponent<AudioSource> ().isPlaying);

		GameObject[] stored = null;
		// Clones are named object0 and object1, each placed at its source's position, and the ref
		// array receives them.
		gm.CreateObject (new [] { things [0], things [1] }, ref stored, goal);
		Assert.Equal (things [1].At (), GameObject.Find ("object1").At ());
		Assert.Same (GameObject.Find ("object0"), stored [0]);
		gm.AddPlayButtonScript (things [2]);
		Assert.NotNull (things [2].GetComponent<PlayButtonTween> ());
		gm.SpriteChange (face.gameObject, "happy");
		// "happy" is at index 1 of spriteNames.
		Assert.Equal (1, face.spriteId);
		gm.NewScene (7);
		// The request to NewScene only reaches LoadScene on the following frame.
		Engine.Step ();
		Assert.Equal (7, asked);
		Scene.NoExceptions ();
	}
}
