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
	static GameObject arrow;

	/// <summary>An empty world with a main camera, and a GameManager as at the game's start.</summary>
	public static void New ()
	{
		Engine.Reset ();
		built.Clear ();
		arrow = null;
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

	/// <summary>A level's buttons (Arrays[2] on) sending Button1, Button2... to the level.</summary>
	public static GameObject[] Buttons (GameObject host, int count)
	{
		var b = new GameObject[count];
		for (int i = 0; i < count; i++)
			b [i] = Button ("button" + (i + 1), -4 + 2 * i, 3.5f, host, "Button" + (i + 1));
		return b;
	}

	/// <summary>Appends the groups to the level's Arrays, after the next and back buttons.</summary>
	public static void Join (MonoBehaviour level, params GameObject[][] groups)
	{
		var all = new List<GameObject> ((GameObject[])level.GetType ().GetField ("Arrays").GetValue (level));
		foreach (GameObject[] g in groups)
			all.AddRange (g);
		Set (level, "Arrays", all.ToArray ());
	}

	public static void Join (MonoBehaviour level, params GameObject[] rest) { Join (level, new [] { rest }); }

	/// <summary>A component left disabled, as the scene holds it until a level enables it.</summary>
	public static T Off<T> (this GameObject g) where T : Behaviour
	{
		T c = g.AddComponent<T> ();
		c.enabled = false;
		return c;
	}

	/// <summary>
	/// A tool: a sprite with its drag script disabled, the target in Rects[0] and its fixed spot
	/// (fix_position or fixed_position, as the script names it), and an Up left disabled.
	/// </summary>
	public static GameObject Tool<T> (string name, float x, float y, GameObject target, GameObject fix) where T : MonoBehaviour
	{
		GameObject g = Sprite (name, x, y);
		T drag = g.Off<T> ();
		Set (drag, "Rects", target ? new [] { target } : new GameObject[0]);
		Set (drag, "fix_position", fix);
		Set (drag, "fixed_position", fix);
		Set (drag, "Arrow", arrow);
		g.Off<Up> ();
		return g;
	}

	/// <summary>Sets a public field the way the scene file does.</summary>
	public static void Set (object component, string field, object value)
	{
		FieldInfo f = component.GetType ().GetField (field);
		if (f != null)
			f.SetValue (component, value);
	}

	/// <summary>
	/// The objects every level has: the next and back buttons (Arrays[0], Arrays[1]) sending
	/// Button_Next and Button_Back to the level, the four LeftRighUpDown frames, the marker, the
	/// guiding arrow (given to the tools) and the particles, set on the level's controller of type T named name.
	/// </summary>
	public static T Level<T> (string name, params GameObject[] rest) where T : MonoBehaviour
	{
		GameObject host = Object (name);
		T level = host.AddComponent<T> ();
		var arrays = new List<GameObject> { Button ("next", 5, -4, host, "Button_Next"), Button ("back", -5, -4, host, "Button_Back") };
		arrays.AddRange (rest);
		Set (level, "Arrays", arrays.ToArray ());
		Set (level, "LeftRighUpDown", new [] { Object ("left"), Object ("right"), Object ("up"), Object ("down") });
		Set (level, "tempObjectUse", Object ("marker"));
		arrow = Sprite ("Arrow", 0, 3);
		foreach (string p in new [] { "Particles1", "Particles2", "Particles3", "Particles4" })
			Set (level, p, Particles (p));
		return level;
	}

	/// <summary>Loads the level at index through Engine.LoadScene, and records what it asks for next.</summary>
	public static List<int> LoadAt (int index, System.Action build)
	{
		var asked = new List<int> ();
		Engine.LoadScene = level => {
			if (level == index) {
				build ();
				Load ();
			} else
				asked.Add (level);
		};
		Application.LoadLevel (index);
		Engine.Step ();
		return asked;
	}

	public static Vector3 At (this GameObject g) { return g.transform.position; }

	/// <summary>
	/// The next button back home with its particles there, and Button_Next asking for the next
	/// level (for levels without Button_Next, asked is null).
	/// </summary>
	public static void Completes (GameObject next, Vector3 home, List<int> asked, int nextLevel)
	{
		Assert.Equal (home, next.At ());
		Assert.Contains (Engine.Objects (), g => g.name == "Particles3(Clone)" && g.At () == home);
		if (asked == null) {
			NoExceptions ();
			return;
		}
		Tap (home);
		Engine.Run (2.5f);
		Assert.Equal (new [] { nextLevel }, asked);
		NoExceptions ();
	}

	/// <summary>Left inactive when the scene loads.</summary>
	public static GameObject Hidden (this GameObject g)
	{
		built.Remove (g);
		return g;
	}

	/// <summary>Activates what was built, as a loaded scene does.</summary>
	public static void Load ()
	{
		Engine.Activate (built);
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

	/// <summary>Presses on the tool and rubs it through each point in turn, then releases.</summary>
	public static void Rub (GameObject tool, params Vector3[] points)
	{
		Vector3 from = tool.At ();
		Engine.Press (from);
		Engine.Step ();
		foreach (Vector3 to in points) {
			for (int i = 1; i <= 10; i++) {
				Engine.Move (Vector3.Lerp (from, to, i / 10f));
				Engine.Step ();
			}
			from = to;
		}
		Engine.Release ();
		Engine.Step ();
	}

	/// <summary>Dirt: a parent with count trigger sprites in a row from (x, y), a unit apart.</summary>
	public static GameObject Dirt (string name, float x, float y, int count)
	{
		GameObject dirt = Object (name, x, y);
		for (int i = 0; i < count; i++)
			Sprite (name + i, x + i, y, dirt).With<PolygonCollider2D> ().isTrigger = true;
		return dirt;
	}

	/// <summary>
	/// A cleaning tool: drag script TDrag (disabled) and trigger script TCount rubbing the dirt
	/// under check, reporting by scriptNumber to level; with its Rigidbody2D, Up and Particles_Run.
	/// </summary>
	public static GameObject Cleaner<TDrag, TCount> (string name, float x, float y, GameObject level, GameObject check, int scriptNumber)
		where TDrag : MonoBehaviour where TCount : MonoBehaviour
	{
		GameObject tool = Tool<TDrag> (name, x, y, null, null);
		tool.With<Rigidbody2D> ();
		tool.Off<Particles_Run> ();
		TCount counter = tool.With<TCount> ();
		Set (counter, "ScriptNumber", scriptNumber);
		Set (counter, "OtherGameObject", level);
		Set (counter, "check_component", check);
		Set (counter, "remove_drag", tool);
		return tool;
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
		List<string> thrown = Engine.Log.FindAll (l => l.StartsWith ("Exception"));
		Assert.True (thrown.Count == 0, string.Join ("\n", thrown));
	}
}
