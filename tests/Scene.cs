using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Builds what a level's scene holds, the way the engine loads one (objects inactive, components
/// and fields set, then activated), and plays it with the pointer.
/// </summary>
public static class Scene
{
	static readonly List<GameObject> built = new List<GameObject> ();

	/// <summary>An empty world with a main camera, and a GameManager as at the game's start.</summary>
	public static void New ()
	{
		Engine.Reset ();
		built.Clear ();
		typeof (GameManager).GetField ("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue (null, null);
	}

	public static GameObject Object (string name, float x = 0, float y = 0, GameObject parent = null)
	{
		var g = new GameObject (name);
		built.Add (g);
		g.SetActive (false);
		if (parent)
			g.transform.parent = parent.transform;
		g.transform.position = new Vector3 (x, y, 0);
		return g;
	}

	public static GameObject Sprite (string name, float x = 0, float y = 0, GameObject parent = null)
	{
		GameObject g = Object (name, x, y, parent);
		g.AddComponent<SpriteRenderer> ();
		return g;
	}

	/// <summary>A particle prefab, parked below the view.</summary>
	public static GameObject Particles (string name = "Particles")
	{
		GameObject g = Object (name, 0, -20);
		g.AddComponent<Renderer> ();
		g.AddComponent<ParticleSystem> ();
		return g;
	}

	/// <summary>A button whose press sends message to target.</summary>
	public static GameObject Button (string name, float x, float y, GameObject target, string message)
	{
		GameObject g = Sprite (name, x, y);
		tk2dButton b = g.AddComponent<tk2dButton> ();
		b.targetObject = target;
		b.ActionDown = message;
		return g;
	}

	public static T With<T> (this GameObject g) where T : Component { return g.AddComponent<T> (); }

	/// <summary>Left inactive when the scene loads.</summary>
	public static GameObject Hidden (this GameObject g)
	{
		built.Remove (g);
		return g;
	}

	/// <summary>Activates what was built, as a loaded scene does.</summary>
	public static void Load ()
	{
		foreach (GameObject g in built)
			g.SetActive (true);
		built.Clear ();
	}

	/// <summary>Presses at from, drags there in steps, releases.</summary>
	public static void Drag (Vector3 from, Vector3 to, int steps = 10)
	{
		Engine.Press (from);
		Engine.Step ();
		for (int i = 1; i <= steps; i++) {
			Engine.Move (Vector3.Lerp (from, to, i / (float)steps));
			Engine.Step ();
		}
		Engine.Release ();
		Engine.Step ();
	}

	public static void Tap (Vector3 at)
	{
		Engine.Press (at);
		Engine.Step ();
		Engine.Release ();
		Engine.Step ();
	}

	public static void NoExceptions ()
	{
		Assert.DoesNotContain (Engine.Log, l => l.StartsWith ("Exception"));
	}
}
