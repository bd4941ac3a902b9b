/*
 * Plays the kitchen-tool components in a simulated scene and checks what they do over time. Each
 * fact builds inactive objects by name with Scene, activates them with Scene.Load, then moves time
 * forward with Engine.Run and gives pointer input with Scene.Drag or Engine.Press, Move and
 * Release. It then asserts positions, scales, sprite names, alpha values and whether sounds or
 * particles are playing at set moments. The components find these objects by name, so the names
 * built here must stay exactly as written. Each fact ends with Scene.NoExceptions, which fails if
 * the engine log holds any exception line.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class KitchenToolTests
{
	/// <summary>
	/// Finds the object by name on every call, so it reads whichever object bears that name right
	/// then; the facts use it to check that h sprites end at alpha 1 and layer sprites at 0.
	/// </summary>
	static float Alpha (string name) { return GameObject.Find (name).GetComponent<SpriteRenderer> ().color.a; }

	/// <summary>
	/// White sprite at the given alpha, so a fade has a known start: each h sprite starts at 0 and
	/// each layer sprite at 1.
	/// </summary>
	static GameObject Faded (string name, float x, float y, float alpha)
	{
		GameObject g = Scene.Sprite (name, x, y);
		g.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, alpha);
		return g;
	}

	[Fact]
	public void Oven_FourTraysBakeInTurn_EndWithTheNextButtonHome_AndPlat5RunsE ()
	{
		Scene.New ();
		Owen oven = Scene.Object ("Owen").With<Owen> ();
		oven.next_button = Scene.Sprite ("next", 10, -4);
		oven.next_button_position = Scene.Object ("next_home", 5, -4);
		oven.Particles = Scene.Particles ();
		Scene.Object ("plat", -3, 0);
		GameObject pos = Scene.Sprite ("pos", 3, 0);
		pos.transform.localScale = new Vector3 (2, 2, 1);
		// Sits 0.2 above pos and is passed as every tray's fixed spot, together with pos as its
		// one target.
		GameObject inOven = Scene.Object ("in_oven", 3, 0.2f);
		// Four trays, plat1 to plat4, wait at x -6 with slightly different y values, their
		// colliders off; the oven is expected to bring them out one at a time to the plat spot at
		// (-3, 0).
		for (int i = 1; i <= 4; i++) {
			GameObject tray = Scene.Tool<Owen_Drag> ("plat" + i, -6, -3 + 0.1f * i, pos, inOven);
			tray.GetComponent<Collider2D> ().enabled = false;
			Faded ("h" + i, 3, 0, 0);
			Faded ("layer" + i, 3, 0, 1);
		}
		Scene.Sprite ("owen", 3, 0).With<AudioSource> ();
		Scene.Sprite ("owen1", 3, 0).With<AudioSource> ();
		GameObject timer = Scene.Object ("needle1", 3, 3);
		// The counter starts disabled, with limit 3, difference 2 and target 5; the timer text is
		// later expected to read "2" after 4 s and "6" at the end.
		Counting_Script count = timer.Off<Counting_Script> ();
		count.counting_object = timer.With<tk2dTextMesh> ().gameObject;
		count.counter_limite = 3;
		count.counter_difference = 2;
		count.counter_target = 5;
		// The sweep turns the hand object and sends "Counting" to the timer object; the hand is
		// expected at 90 degrees and then back at 0.
		Counting_Script sweep = Scene.Object ("needle2", 4, 3).Off<Counting_Script> ();
		sweep.z_rotation_object = Scene.Sprite ("hand", 4, 3);
		sweep.target_Object = timer;
		sweep.function_name = "Counting";
		Scene.Particles ("smoke");
		Scene.Object ("f_pos", 0, -4);
		Scene.Object ("f_pos1", -8, -4);
		Scene.Object ("pos1", 3, 0.4f);
		// The fifth tray uses Drag10, not the oven's tray script, and is dragged alone after the
		// four trays are done.
		Scene.Sprite ("plat5", 6, -3).With<Drag10> ();
		Faded ("h5", 3, 0, 0);
		Faded ("layer5", 3, 0, 1);
		Scene.Load ();

		// 4.5 s is long enough for plat1 to reach the plat spot before the fact drags it.
		Engine.Run (4.5f);
		GameObject plat1 = GameObject.Find ("plat1");
		Assert.Equal (new Vector3 (-3, 0, 0), plat1.At ());
		// Dropping the tray on pos at (3, 0) starts the bake: 4 s later the timer reads "2" and
		// the owen sound plays.
		Scene.Drag (plat1.At (), new Vector3 (3, 0, 0));
		Engine.Run (4);
		Assert.Equal ("2", timer.GetComponent<tk2dTextMesh> ().text);
		Assert.True (GameObject.Find ("owen").GetComponent<AudioSource> ().isPlaying);
		Engine.Run (3.5f);
		// Five counted, and one more sent by the sweeping needle when it ends.
		Assert.Equal ("6", timer.GetComponent<tk2dTextMesh> ().text);
		// The last argument rounds both angles to one decimal place before comparing.
		Assert.Equal (90, sweep.z_rotation_object.transform.eulerAngles.z, 1);
		Engine.Run (2);
		Assert.Equal (0, sweep.z_rotation_object.transform.eulerAngles.z, 1);
		// After 13 s more, plat1 is expected to be baked (h1 shown, layer1 gone, smoke and owen1
		// playing), moved to f_pos1 at (-8, -4), and plat2 to be waiting at the plat spot.
		Engine.Run (13);
		Assert.True (GameObject.Find ("smoke").GetComponent<ParticleSystem> ().isPlaying);
		Assert.True (GameObject.Find ("owen1").GetComponent<AudioSource> ().isPlaying);
		Assert.Equal (1, Alpha ("h1"), 3);
		Assert.Equal (0, Alpha ("layer1"), 3);
		Assert.Equal (new Vector3 (-8, -4, 0), plat1.At ());
		Assert.Equal (new Vector3 (-3, 0, 0), GameObject.Find ("plat2").At ());
		for (int i = 2; i <= 4; i++) {
			Scene.Drag (GameObject.Find ("plat" + i).At (), new Vector3 (3, 0, 0));
			// Trays 2 and 3 each get 22.5 s and tray 4 gets 25.5 s before the next button is
			// checked at next_home (5, -4).
			Engine.Run (i < 4 ? 22.5f : 25.5f);
			Assert.Equal (1, Alpha ("h" + i), 3);
		}
		Assert.Equal (new Vector3 (5, -4, 0), oven.next_button.At ());

		// plat5 snaps to pos1 at (3, 0.4) at once when dropped, and after 17 s is expected at
		// f_pos (0, -4) with h5 shown.
		Scene.Drag (new Vector3 (6, -3, 0), new Vector3 (3, 0, 0));
		Assert.Equal (new Vector3 (3, 0.4f, 0), GameObject.Find ("plat5").At ());
		Engine.Run (17);
		Assert.Equal (new Vector3 (0, -4, 0), GameObject.Find ("plat5").At ());
		Assert.Equal (1, Alpha ("h5"), 3);
		Scene.NoExceptions ();
	}

	[Fact]
	public void Noodles_FourSpoonsMixInTurn_EndWithTheNextButtonHome ()
	{
		Scene.New ();
		Spoon noodles = Scene.Object ("Spoon").With<Spoon> ();
		noodles.next_button = Scene.Sprite ("next", 10, -4);
		noodles.next_button_position = Scene.Object ("next_home", 5, -4);
		Scene.Sprite ("pos", 0, 0).transform.localScale = new Vector3 (2, 2, 1);
		Scene.Object ("ar", 3, -3);
		Scene.Object ("posz", 9, 0);
		// The suffixes build the names of each round: for i = 1, s is "11" and u is "_11", giving
		// spoon11, pos1_11, spoon2_11, mix_11, mix_s11, spoon_p11 and small11; round 0 uses the
		// bare names.
		string[] suffix = { "", "11", "22", "33" };
		for (int i = 0; i < 4; i++) {
			string s = suffix [i], u = i == 0 ? "" : "_" + s;
			GameObject spoon = Scene.Sprite ("spoon" + s, -4, -3);
			spoon.With<Drag11> ();
			// The later spoons start at zero scale, so they stay out of sight until their round.
			if (i > 0)
				spoon.transform.localScale = Vector3.zero;
			Scene.Object ("pos1" + u, 0, 1);
			Scene.Sprite ("spoon2" + u, 1, 1).transform.localScale = new Vector3 (0, 1, 1);
			Scene.Sprite ("mix" + u, 0, 0).transform.localScale = new Vector3 (0, 1, 1);
			Scene.Sprite ("mix_s" + s, 0, 0).transform.localScale = Vector3.zero;
			Scene.Object ("spoon_p" + s, 1, 2);
			Scene.Sprite ("small" + s, 8, -3);
		}
		Scene.Load ();

		// After 2.5 s the first small sprite is expected to have moved to ar at (3, -3).
		Engine.Run (2.5f);
		Assert.Equal (new Vector3 (3, -3, 0), GameObject.Find ("small").At ());
		for (int i = 0; i < 4; i++) {
			string s = suffix [i], u = i == 0 ? "" : "_" + s;
			// Every round drags from the same start at (-4, -3), because each spoon is built
			// there, and drops onto pos at the origin.
			Scene.Drag (new Vector3 (-4, -3, 0), Vector3.zero);
			Engine.Run (3.5f);
			// 3.5 s after the drop, the spoon in the bowl is full size and the dragged spoon has x
			// scale 0.
			Assert.Equal (new Vector3 (1, 1, 1), GameObject.Find ("spoon2" + u).transform.localScale);
			Assert.Equal (0, GameObject.Find ("spoon" + s).transform.localScale.x);
			Engine.Run (7.5f);
			// After 7.5 s of mixing, mix is expected at (0, 0, 1) and mix_s at (1, 1, 0).
			Assert.Equal (new Vector3 (0, 0, 1), GameObject.Find ("mix" + u).transform.localScale);
			Assert.Equal (new Vector3 (1, 1, 0), GameObject.Find ("mix_s" + s).transform.localScale);
			Engine.Run (4.5f);
			// The spoon in the bowl ends at posz (9, 0); the next round's small sprite moves to
			// ar, except after the last round.
			Assert.Equal (new Vector3 (9, 0, 0), GameObject.Find ("spoon2" + u).At ());
			if (i < 3)
				Assert.Equal (new Vector3 (3, -3, 0), GameObject.Find ("small" + suffix [i + 1]).At ());
		}
		Assert.Equal (new Vector3 (5, -4, 0), noodles.next_button.At ());
		Scene.NoExceptions ();
	}

	[Fact]
	public void EggsAndBottle_ShowTheirPressSprites_AndStayWhereTheySnap ()
	{
		Scene.New ();
		// The bowl, scaled by 3, is the one target of all four tools, and fix at (0, 0.5) is their
		// shared fixed spot.
		GameObject bowl = Scene.Sprite ("bowl", 0, 0);
		bowl.transform.localScale = new Vector3 (3, 3, 1);
		GameObject fix = Scene.Object ("fix", 0, 0.5f);
		GameObject[] tools = {
			Scene.Tool<Egg1_Drag> ("egg1", -5, -3, bowl, fix), Scene.Tool<Egg2_Drag> ("egg2", -3, -3, bowl, fix),
			Scene.Tool<Egg3_Drag> ("egg3", 3, -3, bowl, fix), Scene.Tool<Bottle1_Drag> ("bottle", 5, -3, bowl, fix)
		};
		// Tool leaves each drag script disabled, so the one whose type name ends with "_Drag" is
		// enabled here. A disabled Oil_Rotate with ScriptNumber 8 is added, and it must be enabled
		// once the tool is dropped on the bowl.
		foreach (GameObject tool in tools) {
			((Behaviour)tool.GetComponents<MonoBehaviour> ().First (m => m.GetType ().Name.EndsWith ("_Drag"))).enabled = true;
			tool.Off<Oil_Rotate> ().ScriptNumber = 8;
		}
		Scene.Load ();
		Engine.Step ();

		// Pressing egg1 shows sprite Egg/3, and releasing it shows Egg/2.
		Engine.Press (tools [0].At ());
		Engine.Step ();
		Assert.Equal ("Egg/3", tools [0].GetComponent<SpriteRenderer> ().sprite.name);
		Engine.Release ();
		Engine.Step ();
		Assert.Equal ("Egg/2", tools [0].GetComponent<SpriteRenderer> ().sprite.name);
		foreach (GameObject tool in tools) {
			Scene.Drag (tool.At (), Vector3.zero);
			Assert.True (tool.GetComponent<Oil_Rotate> ().enabled);
		}
		Engine.Run (1);
		// Once all tools are dropped, pressing at the fixed spot and moving to (4, 3) must leave
		// every tool at (0, 0.5), so they no longer follow the pointer.
		Engine.Press (new Vector3 (0, 0.5f, 0));
		Engine.Step ();
		Engine.Move (new Vector3 (4, 3, 0));
		Engine.Run (0.5f);
		Assert.All (tools, t => Assert.Equal (new Vector3 (0, 0.5f, 0), t.At ()));
		Engine.Release ();
		Engine.Step ();
		// After 4 s each tool's z angle is back at 0, to one decimal place.
		Engine.Run (4);
		Assert.All (tools, t => Assert.Equal (0, t.transform.eulerAngles.z, 1));
		Scene.NoExceptions ();
	}

	[Fact]
	public void MixAndKnife_TakeTheirPlaces ()
	{
		Scene.New ();
		// pos and pos_k are the targets; pos1 and pos_k1 are the spots the mix and the knife snap
		// to.
		Scene.Sprite ("pos", 0, 0);
		Scene.Object ("pos1", 0, 1);
		Scene.Sprite ("pos_k", 3, 0);
		Scene.Object ("pos_k1", 3, 1);
		Scene.Sprite ("mix", -4, -3).With<Drag12> ();
		Scene.Sprite ("knife", 4, -3).With<Drag12> ();
		Scene.Load ();

		// Dropping mix on the knife's target leaves it at its start, while dropping it on its own
		// target snaps it to pos1 at (0, 1).
		Scene.Drag (new Vector3 (-4, -3, 0), new Vector3 (3, 0, 0));
		Assert.Equal (new Vector3 (-4, -3, 0), GameObject.Find ("mix").At ());
		Scene.Drag (new Vector3 (-4, -3, 0), Vector3.zero);
		Assert.Equal (new Vector3 (0, 1, 0), GameObject.Find ("mix").At ());
		Scene.Drag (new Vector3 (4, -3, 0), new Vector3 (3, 0, 0));
		Engine.Run (1);
		Assert.Equal (new Vector3 (3, 1, 0), GameObject.Find ("knife").At ());
		// The knife snaps to pos_k1 at (3, 1) and after 1 s is expected at z angle 360 - 175.24,
		// which is 184.76, to one decimal place.
		Assert.Equal (360 - 175.24f, GameObject.Find ("knife").transform.eulerAngles.z, 1);
		Scene.NoExceptions ();
	}
}
