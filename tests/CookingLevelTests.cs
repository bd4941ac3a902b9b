/*
 * Plays the cooking levels. Tools are dragged from their starting spots onto a pot scaled 3 at the
 * origin, settle at a fix point at (0, 0.5), and pour through an Oil_Rotate that grows a
 * zero-scaled object to full size. Each level is built in the LoadAt callback and joined to its
 * level script. A tool can be picked up only once the previous step has enabled its collider, so
 * the pours must stay in order. Rainbow holds the shared flow for Scene5 and Scene6. Every test
 * ends with Scene.Completes, using the number one above the one given to LoadAt.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class CookingLevelTests
{
	/// <summary>
	/// These are the starting x positions for four-tool levels, from left to right.
	/// </summary>
	static readonly float[] ToolX = { -5, -3, 3, 5 };

	static GameObject Pot ()
	{
		GameObject pot = Scene.Sprite ("pot", 0, 0);
		// Scaling the pot to 3 puts the origin, where Pour drops each tool, well inside it.
		pot.transform.localScale = new Vector3 (3, 3, 1);
		return pot;
	}

	/// <summary>Oil_Rotate left disabled on the tool, reporting by scriptNumber, growing what it pours.</summary>
	static Oil_Rotate Oil (GameObject tool, int scriptNumber, GameObject poured)
	{
		// The poured object starts at zero scale, so the assert that it grows to Vector3.one shows
		// the pour ran.
		Oil_Rotate oil = tool.Off<Oil_Rotate> ();
		oil.ScriptNumber = scriptNumber;
		oil.things_scale = new [] { poured };
		poured.transform.localScale = Vector3.zero;
		oil.sprite_change = poured;
		// The sprite is looked up as folder_name/sprite_name. For the butter tool it is expected
		// to be named "Batter/butter", unless a resource at that path supplies a sprite with its
		// own name.
		oil.folder_name = "Batter";
		oil.sprite_name = tool.name;
		return oil;
	}

	static void Pour (GameObject tool)
	{
		// Drags from where the tool is now to the origin, over the pot.
		Scene.Drag (tool.At (), Vector3.zero);
	}

	[Fact]
	public void Scene1_ThreePacksInTurn_EndWithTheNextButtonHome_AndAMissedDropGoesBack ()
	{
		Scene.New ();
		Scene1 level = null;
		GameObject[] tools = new GameObject[3];
		GameObject truck = null;
		List<int> asked = Scene.LoadAt (11, () => {
			level = Scene.Level<Scene1> ("Scene1");
			GameObject pot = Pot (), fix = Scene.Object ("fix", 0, 0.5f);
			tools [0] = Scene.Tool<SugerPack_Drag> ("suger", -5, -3, pot, fix);
			// Only the sugar pack starts enabled, and the other two have their colliders off, so
			// they cannot be taken early.
			tools [0].GetComponent<SugerPack_Drag> ().enabled = true;
			tools [1] = Scene.Tool<IceCreamPack_Drag> ("icecream", -3, -3, pot, fix);
			tools [2] = Scene.Tool<EggTray_Drag> ("eggs", 3, -3, pot, fix);
			tools [1].GetComponent<Collider2D> ().enabled = false;
			tools [2].GetComponent<Collider2D> ().enabled = false;
			truck = Scene.Sprite ("truck", 0, -1);
			Scene.Join (level, tools [0], tools [1], tools [2], truck);
		});
		Vector3 nextHome = level.Arrays [0].At (), truckHome = truck.At ();

		Engine.Run (3.5f);
		// A drop at (-3, 3) misses the pot, and the pack must go back to (-5, -3).
		Scene.Drag (tools [0].At (), new Vector3 (-3, 3, 0));
		Assert.Equal (new Vector3 (-5, -3, 0), tools [0].At ());
		// A tap on the ice cream pack, whose collider is off, leaves it in place.
		Scene.Tap (tools [1].At ());
		Assert.Equal (new Vector3 (-3, -3, 0), tools [1].At ());

		for (int i = 0; i < 3; i++) {
			Pour (tools [i]);
			// Every pour lands the tool on the fix point at (0, 0.5).
			Assert.Equal (new Vector3 (0, 0.5f, 0), tools [i].At ());
			if (i < 2) {
				// After pour i of the first two, level.Arrays[3 + i] has its collider enabled, and
				// the particle clones number i + 1.
				Assert.True (level.Arrays [3 + i].GetComponent<Collider2D> ().enabled);
				Assert.Equal (i + 1, Engine.Objects ().Count (g => g.name == "Particles1(Clone)"));
			}
		}
		Engine.Run (3.5f);
		// 3.5 seconds after the last pour, the truck has moved 10 to the right of where it was
		// after loading.
		Assert.Equal (truckHome.x + 10, truck.At ().x, 3);
		Engine.Run (1.5f);
		Scene.Completes (level.Arrays [0], nextHome, asked, 12);
	}

	[Fact]
	public void Scene2_ThreeOilRotatesAndTheMachine_EndWithTheNextButtonHome ()
	{
		Scene.New ();
		Scene2 level = null;
		GameObject[] tools = new GameObject[4], poured = new GameObject[4];
		List<int> asked = Scene.LoadAt (12, () => {
			level = Scene.Level<Scene2> ("Scene2");
			GameObject pot = Pot (), fix = Scene.Object ("fix", 0, 0.5f);
			tools [0] = Scene.Tool<Floor_Drag> ("floor", -5, -3, pot, fix);
			tools [1] = Scene.Tool<Sauce_Drag> ("sauce", -3, -3, pot, fix);
			tools [2] = Scene.Tool<Butter_Drag> ("butter", 3, -3, pot, fix);
			tools [3] = Scene.Tool<Machine_Drag> ("machine", 5, -3, pot, fix);
			tools [0].GetComponent<Floor_Drag> ().enabled = true;
			for (int i = 1; i < 4; i++)
				tools [i].GetComponent<Collider2D> ().enabled = false;
			for (int i = 0; i < 3; i++)
				Oil (tools [i], i, poured [i] = Scene.Sprite ("batter" + i, i - 1, 1));
			Oil_Rotate slow = tools [1].GetComponent<Oil_Rotate> ();
			// The sauce pours with direct_itween 0 and grows two objects, which is why its wait
			// below is 9 seconds instead of 6.
			slow.direct_itween = 0;
			slow.things_scale = new [] { poured [1], poured [3] = Scene.Sprite ("batter3", 0, 2) };
			foreach (string bowl in new [] { "floor_bowl", "milk_bowl", "butter1_bowl", "butter2_bowl", "butter3_bowl" })
				Scene.Sprite (bowl, 0, -1).Off<Color_0> ();
			Scene.Sprite ("final_color_bowl", 0, -1).GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
			Scene.Object ("tool4").With<AudioSource> ().Play ();
			// The sound and animation start playing so that the machine's step can be seen to stop
			// them.
			Scene.Object ("tool44").With<tk2dSpriteAnimator> ().Play ();
			Scene.Join (level, tools);
		});
		// This resource is added after loading and before the first pour. Its sprite, named "floor
		// batter", is the one the floor pour must show.
		Engine.AddResource ("Batter/floor", new Sprite { name = "floor batter" });
		Vector3 nextHome = level.Arrays [0].At ();

		for (int i = 0; i < 3; i++) {
			Pour (tools [i]);
			Engine.Run (i == 1 ? 9 : 6);
			Assert.Equal (Vector3.one, poured [i].transform.localScale);
			// Each tool returns to its starting point: i = 0 gives x -5, i = 1 gives -3, and i = 2
			// gives -5 + 8 = 3.
			Assert.Equal (new Vector3 (-5 + (i == 2 ? 8 : 2 * i), -3, 0), tools [i].At ());
			// Each pour enables the next tool's collider; the fourth one is the machine.
			Assert.True (tools [i + 1].GetComponent<Collider2D> ().enabled);
		}
		Assert.Equal ("floor batter", poured [0].GetComponent<SpriteRenderer> ().sprite.name);
		Assert.Equal ("Batter/butter", poured [2].GetComponent<SpriteRenderer> ().sprite.name);
		// The slow pour grows two things, yet its step runs once.
		Assert.Equal (3, Engine.Objects ().Count (g => g.name == "Particles1(Clone)"));

		Pour (tools [3]);
		Engine.Run (4.5f);
		Assert.Equal (0, GameObject.Find ("milk_bowl").GetComponent<SpriteRenderer> ().color.a);
		Assert.Equal (1, GameObject.Find ("final_color_bowl").GetComponent<SpriteRenderer> ().color.a);
		Assert.False (GameObject.Find ("tool4").GetComponent<AudioSource> ().isPlaying);
		Assert.False (GameObject.Find ("tool44").GetComponent<tk2dSpriteAnimator> ().playing);
		Engine.Run (1.5f);
		Scene.Completes (level.Arrays [0], nextHome, asked, 13);
	}

	[Fact]
	public void Scene4_CreamSaltAndTheMixer_EndWithTheNextButtonHome ()
	{
		Scene.New ();
		Scene4 level = null;
		GameObject[] tools = new GameObject[3];
		List<int> asked = Scene.LoadAt (14, () => {
			level = Scene.Level<Scene4> ("Scene4");
			GameObject pot = Pot (), fix = Scene.Object ("fix", 0, 0.5f);
			tools [0] = Scene.Tool<Cream_Drag> ("cream_tool", -5, -3, pot, fix);
			tools [1] = Scene.Tool<Salt_Drag> ("salt", -3, -3, pot, fix);
			tools [2] = Scene.Tool<Machine1_Drag> ("mixer", 3, -3, pot, fix);
			// Cream and salt pour with script numbers 6 and 7.
			Oil (tools [0], 6, Scene.Sprite ("cream_poured", 0, 1));
			Oil (tools [1], 7, Scene.Sprite ("salt_poured", 0, 1));
			foreach (string used in new [] { "floor1", "oil", "butter11", "egg11", "egg22", "egg33", "cream", "vanila" })
				Scene.Sprite (used, 0, -1).Off<Color_0> ();
			Scene.Sprite ("final_color", 0, -1).GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
			GameObject mixing = Scene.Object ("tool44");
			mixing.With<AudioSource> ().Play ();
			mixing.With<tk2dSpriteAnimator> ().Play ();
			Scene.Join (level, tools);
		});
		Vector3 nextHome = level.Arrays [0].At ();

		for (int i = 0; i < 2; i++) {
			Pour (tools [i]);
			Engine.Run (6);
			Assert.True (tools [i + 1].GetComponent<Collider2D> ().enabled);
		}
		Pour (tools [2]);
		Engine.Run (4.5f);
		Assert.Equal (0, GameObject.Find ("vanila").GetComponent<SpriteRenderer> ().color.a);
		Assert.Equal (1, GameObject.Find ("final_color").GetComponent<SpriteRenderer> ().color.a);
		Assert.False (GameObject.Find ("tool44").GetComponent<AudioSource> ().isPlaying);
		Engine.Run (3);
		// Three seconds later the mixer is back at its start, (3, -3).
		Assert.Equal (new Vector3 (3, -3, 0), tools [2].At ());
		Scene.Completes (level.Arrays [0], nextHome, asked, 15);
	}

	/// <summary>Scene5 and Scene6: four rainbow colours, each poured into the bowl that slides in.</summary>
	static void Rainbow<T> (int firstScriptNumber, bool scales) where T : MonoBehaviour
	{
		Scene.New ();
		T level = null;
		GameObject[] tools = new GameObject[4], bowls = new GameObject[4];
		List<int> asked = Scene.LoadAt (15, () => {
			level = Scene.Level<T> (typeof (T).Name);
			level.gameObject.With<AudioSource> ();
			GameObject pot = Pot (), fix = Scene.Object ("fix", 0, 0.5f);
			Scene.Object ("bowl_position", 0, -1);
			for (int i = 0; i < 4; i++) {
				// Tool i pours with script number firstScriptNumber + i, so Scene5 uses 16 to 19
				// and Scene6 uses 9 to 12.
				tools [i] = Scene.Tool<RainBow_Drag> ("colour" + i, ToolX [i], -3, pot, fix);
				Oil (tools [i], firstScriptNumber + i, Scene.Sprite ("poured" + i, 0, 1));
				// The first bowl starts at bowl_position (0, -1) and the rest at x 7. Each must
				// have slid to (0, -1) by the time its colour is poured.
				bowls [i] = Scene.Sprite (i == 0 ? "bowl" : "bowl" + i, i == 0 ? 0 : 7, -1);
				bowls [i].Off<Up> ();
				if (scales) {
					// With scales, each tool gets disabled Scale_0 and Scale_1; Scale_1 uses
					// direct_itween 0 and a one-second time.
					tools [i].Off<Scale_0> ();
					Scale_1 grow = tools [i].Off<Scale_1> ();
					grow.direct_itween = 0;
					grow.Itween_time = 1;
				}
			}
			Scene.Join (level, tools);
		});
		// T is constrained only to MonoBehaviour, so its public Arrays field is read by
		// reflection; a level type without that field makes GetValue throw here.
		GameObject next = ((GameObject[])typeof (T).GetField ("Arrays").GetValue (level)) [0];
		Vector3 nextHome = next.At ();

		for (int i = 0; i < 4; i++) {
			Assert.Equal (new Vector3 (0, -1, 0), bowls [i].At ());
			Pour (tools [i]);
			Engine.Run (7.5f);
			if (i < 3) {
				// After 7.5 seconds the filled bowl has left upward and the next tool's collider
				// is on.
				Assert.True (bowls [i].At ().y > 5);
				Assert.True (tools [i + 1].GetComponent<Collider2D> ().enabled);
				// With scales the poured tool shrinks to zero; without them it stays at one.
				Assert.Equal (scales ? Vector3.zero : Vector3.one, tools [i].transform.localScale);
				Assert.Null (tools [i + 1].GetComponent<Scale_1> ());
			}
		}
		// The level's own AudioSource is playing at the end.
		Assert.True (level.GetComponent<AudioSource> ().isPlaying);
		Scene.Completes (next, nextHome, asked, 16);
	}

	[Fact]
	public void Scene5_FourColoursWithScales_EndWithTheNextButtonHome () { Rainbow<Scene5> (16, true); }

	[Fact]
	public void Scene6_FourColours_EndWithTheNextButtonHome () { Rainbow<Scene6> (9, false); }

	[Fact]
	public void Scene8_FourIngredientsJoinTheBowl_EndWithTheNextButtonHome ()
	{
		Scene.New ();
		Scene8 level = null;
		GameObject[] tools = new GameObject[4], bowls = new GameObject[4];
		List<int> asked = Scene.LoadAt (18, () => {
			level = Scene.Level<Scene8> ("Scene8");
			GameObject pot = Pot (), fix = Scene.Object ("fix", 0, 0.5f);
			Scene.Object ("bowl_position", 0, -1);
			// The four tools use four different drag scripts but all pour with script number 8.
			tools [0] = Scene.Tool<B1_Drag> ("final_color0", ToolX [0], -3, pot, fix);
			tools [1] = Scene.Tool<B1_Drag1> ("final_color1", ToolX [1], -3, pot, fix);
			tools [2] = Scene.Tool<B1_Drag2> ("final_color2", ToolX [2], -3, pot, fix);
			tools [3] = Scene.Tool<B1_Drag3> ("final_color3", ToolX [3], -3, pot, fix);
			for (int i = 0; i < 4; i++) {
				Oil (tools [i], 8, Scene.Sprite ("poured" + i, 0, 1));
				// All four bowls start at x 7, and the first slides to (0, -1) within the opening
				// two seconds.
				bowls [i] = Scene.Sprite (i == 0 ? "bowl" : "bowl" + i, 7, -1);
				bowls [i].Off<Up> ();
			}
			Scene.Join (level, tools);
		});
		Vector3 nextHome = level.Arrays [0].At ();

		Engine.Run (2);
		Assert.Equal (new Vector3 (0, -1, 0), bowls [0].At ());
		for (int i = 0; i < 4; i++) {
			Pour (tools [i]);
			// During the pour, the tool is re-parented under the level.
			Assert.Equal (level.transform, tools [i].transform.parent);
			Engine.Run (3);
			Assert.Equal (new Vector3 (ToolX [i], -3, 0), tools [i].At ());
			// Three seconds later the tool is back at its ToolX spot but still turned on z.
			Assert.NotEqual (0, tools [i].transform.eulerAngles.z, 0);
			Engine.Run (12.5f);
			// After 12.5 more seconds the bowl has left upward, and the next bowl has taken its
			// place at (0, -1).
			Assert.True (bowls [i].At ().y > 5);
			if (i < 3)
				Assert.Equal (new Vector3 (0, -1, 0), bowls [i + 1].At ());
		}
		Engine.Run (0.5f);
		Scene.Completes (level.Arrays [0], nextHome, asked, 19);
	}
}
