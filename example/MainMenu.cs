/*
 * Builds the main menu for the example host: a zero-scaled title, three tk2dButton buttons, an
 * empty marker object and four particle objects, all wired to one Main_Manue while none of them is
 * active yet. Each button gets the host as its targetObject and a message name as its ActionDown.
 * The buttons take whatever Camera.main is at the moment they are made.
 */
using UnityEngine;

/// <summary>
/// The host's part for the first scene, the main menu, built the way the engine loads a scene:
/// objects inactive, components added and public fields set, then activated.
/// </summary>
public static class MainMenu
{
	public static Main_Manue Build ()
	{
		GameObject title = Sprite ("name", new Vector3 (0, 2.5f, 0));
		// At zero scale the title has no size until something scales it up.
		title.transform.localScale = Vector3.zero;
		GameObject play = Button ("Play", new Vector3 (0, -0.5f, 0));
		GameObject more = Button ("MoreGames", new Vector3 (-3, -3, 0));
		GameObject rate = Button ("Rate", new Vector3 (3, -3, 0));
		GameObject marker = Object ("tempObjectUse", Vector3.zero);

		GameObject host = Object ("Main_Manue", Vector3.zero);
		Main_Manue menu = host.AddComponent<Main_Manue> ();
		// Program.Main presses at the position of Arrays[0], so Play has to stay first in this
		// array.
		menu.Arrays = new [] { play, more, rate };
		menu.tempObjectUse = marker;
		menu.Particles1 = Particles ("Particles1");
		menu.Particles2 = Particles ("Particles2");
		menu.Particles3 = Particles ("Particles3");
		menu.Particles4 = Particles ("Particles4");
		Press (play, host, "PlayGame");
		Press (more, host, "MoreGame");
		Press (rate, host, "RateGame");

		// Any object left out of this list keeps the inactive state that Object gave it, so it
		// never wakes and GameObject.Find cannot see it.
		Engine.Activate (new [] { title, play, more, rate, marker, host, menu.Particles1, menu.Particles2, menu.Particles3, menu.Particles4 });
		return menu;
	}

	static GameObject Object (string name, Vector3 position)
	{
		var g = new GameObject (name);
		// While the object is inactive, AddComponent runs no Awake or OnEnable, so the fields set
		// after it are in place before those run.
		g.SetActive (false);
		g.transform.position = position;
		return g;
	}

	static GameObject Sprite (string name, Vector3 position)
	{
		GameObject g = Object (name, position);
		g.AddComponent<SpriteRenderer> ();
		return g;
	}

	static GameObject Button (string name, Vector3 position)
	{
		GameObject g = Sprite (name, position);
		g.transform.localScale = new Vector3 (2, 1, 1);
		g.AddComponent<tk2dButton> ().viewCamera = Camera.main;
		return g;
	}

	static void Press (GameObject button, GameObject target, string message)
	{
		button.GetComponent<tk2dButton> ().targetObject = target;
		button.GetComponent<tk2dButton> ().ActionDown = message;
	}

	/// <summary>A particle prefab, parked below the view.</summary>
	static GameObject Particles (string name)
	{
		GameObject g = Object (name, new Vector3 (0, -20, 0));
		g.AddComponent<Renderer> ();
		g.AddComponent<ParticleSystem> ();
		return g;
	}
}
