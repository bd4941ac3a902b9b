/*
 * Drives two mini-games. In the germ game Scene_9 spawns germs from resources, and collider shots
 * clear the germs and wear down three homes until they disappear and the buttons slide in. In the
 * wire game a board of five coloured wire pairs is built; dragging each left end to its own right
 * end must draw a line, shrink and grow the end pieces, remove that row's germ, and finally lift
 * Wire_James's dialog and bring in its next button. A release over another colour connects
 * nothing. Two Wire_Drag_Latest plugs count completed drags up to a limit of 2 before the stove is
 * lit.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GermsAndWiresTests
{
	static readonly string[] Colours = { "black", "blue", "green", "red", "yellow" };

	static GameObject Shot (Vector3 at)
	{
		// A trigger box with a Rigidbody2D, since Unity raises 2D trigger events only when one
		// side has a rigidbody.
		var shot = new GameObject ("shot");
		shot.transform.position = at;
		shot.AddComponent<BoxCollider2D> ().isTrigger = true;
		shot.AddComponent<Rigidbody2D> ();
		shot.AddComponent<Fire_Collision> ();
		return shot;
	}

	[Fact]
	public void Germs_ShotsClearGermsAndWearDownTheHomes_UntilTheButtonsSlideIn ()
	{
		Scene.New ();
		for (int i = 0; i < 3; i++) {
			var germ = new GameObject ("germ" + i);
			germ.tag = "germs_tag";
			germ.AddComponent<SpriteRenderer> ();
			germ.AddComponent<BoxCollider2D> ().isTrigger = true;
			// Germ templates are registered as Germs/germ0 to Germs/germ2, each with a 15 s
			// lifetime.
			germ.AddComponent<DestoryGermByTime> ().destory_object_by_time = 15;
			Engine.AddResource ("Germs/germ" + i, germ);
		}
		Scene_9 spawner = Scene.Object ("Scene_9", -4, 3).With<Scene_9> ();
		spawner.position_move = Scene.Object ("far", 4, 3).transform;
		string[] homes = { "germs_home", "germs_home1", "germs_home2" };
		for (int i = 0; i < 3; i++) {
			GameObject home = Scene.Sprite ("home" + (i + 1), -4 + 4 * i, -2);
			// Tags run germs_home1 to germs_home3, while the score objects use the names in homes,
			// which begin with plain "germs_home".
			home.tag = "germs_home" + (i + 1);
			home.With<BoxCollider2D> ();
			Scene.Object (homes [i] + "_score", -4 + 4 * i, -3).With<tk2dTextMesh> ();
		}
		Scene.Object ("hello_sound").With<AudioSource> ();
		Scene.Object ("germs_home_sound").With<AudioSource> ();
		Scene.Sprite ("button_Back", -10, -4);
		Scene.Object ("button_Back1", -5, -4);
		Scene.Sprite ("button_Next", 10, -4);
		Scene.Object ("button_Next1", 5, -4);
		Scene.Load ();
		// Set after loading; after five seconds it must read 20.
		GameManager.Instance.germs_home_value = 3;

		Engine.Run (5);
		Assert.Equal (20, GameManager.Instance.germs_home_value);
		// Five seconds must produce exactly two germs.
		GameObject[] germs = Engine.Objects ().Where (g => g.tag == "germs_tag").ToArray ();
		Assert.Equal (2, germs.Length);
		Assert.True (spawner.transform.position.x > -4);

		// Two frames after a shot lands on a germ, hello_sound plays and both the germ and the
		// shot are destroyed.
		GameObject shot = Shot (germs [0].At ());
		Engine.Step ();
		Engine.Step ();
		Assert.True (GameObject.Find ("hello_sound").GetComponent<AudioSource> ().isPlaying);
		Assert.False (germs [0]);
		Assert.False (shot);

		// The first hit leaves 19, 29 and 14, so the homes start at 20, 30 and 15 and vanish
		// exactly on hit 21, 31 and 16; the third home's score ends at 15 - 16 = -1.
		int[] hits = { 21, 31, 16 };
		for (int i = 0; i < 3; i++)
			for (int k = 0; k < hits [i]; k++) {
				Shot (new Vector3 (-4 + 4 * i, -2, 0));
				Engine.Step ();
				Engine.Step ();
				if (k == 0)
					Assert.Equal (new [] { "19", "29", "14" } [i], GameObject.Find (homes [i] + "_score").GetComponent<tk2dTextMesh> ().text);
				Assert.Equal (k == hits [i] - 1, GameObject.Find ("home" + (i + 1)) == null);
			}
		Assert.Equal ("-1", GameObject.Find ("germs_home2_score").GetComponent<tk2dTextMesh> ().text);
		// The buttons slide to the positions of button_Back1 and button_Next1.
		Engine.Run (1.5f);
		Assert.Equal (new Vector3 (-5, -4, 0), GameObject.Find ("button_Back").At ());
		Assert.Equal (new Vector3 (5, -4, 0), GameObject.Find ("button_Next").At ());

		Engine.Run (12);
		// By now germs[1], which was never shot, must have been removed as well.
		Assert.False (germs [1]);
		Scene.NoExceptions ();
	}

	/// <summary>The wire board: wiresBase with WireDrag, and Wire_James on "66th_Scene".</summary>
	static WireDrag Board ()
	{
		// The dialog starts at y = 8 with a disabled Up, and after 2.5 s it must sit at
		// dialog_home, the origin.
		GameObject dialog = Scene.Sprite ("WireRepairDialog", 0, 8);
		dialog.Off<Up> ();
		Wire_James james = Scene.Object ("66th_Scene").With<Wire_James> ();
		james.wire_Dialog = dialog;
		james.wire_dialog_position = Scene.Object ("dialog_home", 0, 0);
		james.next_button = Scene.Sprite ("next", 10, -4);
		james.next_button_positon = Scene.Object ("next_home", 5, -4);
		GameObject board = Scene.Sprite ("wiresBase", 0, 0);
		board.transform.localScale = new Vector3 (8, 6, 1);
		WireDrag wires = board.With<WireDrag> ();
		wires.line = new LineRenderer[5];
		wires.germs = new GameObject[5];
		for (int i = 0; i < 5; i++) {
			float y = 2 - i;
			// In row y = 2 - i (for example, blue at y = 1), 1Rect and 1 sit at x = -3, 2Rect and
			// 2 at x = 3, and 3 at x = 0, each at scale 0.8.
			foreach (string part in new [] { "1Rect", "2Rect", "1", "2", "3" })
				Scene.Sprite (Colours [i] + part, part.StartsWith ("1") ? -3 : part.StartsWith ("2") ? 3 : 0, y).transform.localScale = new Vector3 (0.8f, 0.8f, 1);
			wires.line [i] = Scene.Object ("line" + i).With<LineRenderer> ();
			// Each row's germ sits at x = 3.5, by the right end.
			wires.germs [i] = Scene.Sprite ("germ" + i, 3.5f, y);
		}
		wires.Particles1 = Scene.Particles ("Particles1");
		wires.Particles2 = Scene.Particles ("Particles2");
		wires.Particles4 = Scene.Particles ("Particles4");
		Scene.Object ("electricitySound2").With<AudioSource> ();
		Scene.Object ("endSound").With<AudioSource> ();
		Scene.Sprite ("electricityImage").With<tk2dSpriteAnimator> ();
		return wires;
	}

	[Fact]
	public void Wires_EachColourJoinedToItsOwnEnd_LiftTheDialogAndBringTheNextButton ()
	{
		Scene.New ();
		WireDrag wires = Board ();
		Scene.Load ();
		Engine.Run (2.5f);
		Assert.Equal (Vector3.zero, GameObject.Find ("WireRepairDialog").At ());

		for (int i = 0; i < 5; i++) {
			Vector3 from = new Vector3 (-3, 2 - i, 0), to = new Vector3 (3, 2 - i, 0);
			// Press, move and release each get their own frame: pressing starts the sound and the
			// animation, moving sets the line's end, and releasing connects the row.
			Engine.Press (from);
			Engine.Step ();
			Assert.True (GameObject.Find ("electricitySound2").GetComponent<AudioSource> ().isPlaying);
			Assert.True (GameObject.Find ("electricityImage").GetComponent<tk2dSpriteAnimator> ().playing);
			Engine.Move (to);
			Engine.Step ();
			Assert.Equal (to, wires.line [i].positions [1]);
			Engine.Release ();
			Engine.Step ();
			Assert.Equal (Vector3.zero, GameObject.Find (Colours [i] + "1").transform.localScale);
			// After a joint, the left piece shrinks to zero and the middle piece is expected at
			// 1.2125 x.
			Assert.Equal (1.2125f, GameObject.Find (Colours [i] + "3").transform.localScale.x, 4);
			Assert.True (GameObject.Find ("endSound").GetComponent<AudioSource> ().isPlaying);
			Engine.Step ();
			// The row's germ is gone one frame after the release.
			Assert.Null (GameObject.Find ("germ" + i));
		}
		Engine.Run (2.5f);
		Assert.True (GameObject.Find ("WireRepairDialog").At ().y > 5);
		Assert.Equal (new Vector3 (5, -4, 0), GameObject.Find ("next").At ());
		Scene.NoExceptions ();
	}

	[Fact]
	public void Wires_ReleasedOverAnotherColour_ConnectNothing ()
	{
		Scene.New ();
		Board ();
		Scene.Load ();
		Engine.Run (2.5f);

		// Blue's left end at (-3, 1) is released on red's right end at (3, -1), so neither flag is
		// set, blue1 keeps its scale and germ1 stays; the proper drag afterwards sets
		// isBlueWireDone.
		Scene.Drag (new Vector3 (-3, 1, 0), new Vector3 (3, -1, 0));
		Assert.False (GameManager.Instance.isBlueWireDone || GameManager.Instance.isRedWireDone);
		Assert.Equal (0.8f, GameObject.Find ("blue1").transform.localScale.x);
		Assert.NotNull (GameObject.Find ("germ1"));
		Scene.Drag (new Vector3 (-3, 1, 0), new Vector3 (3, 1, 0));
		Assert.True (GameManager.Instance.isBlueWireDone);
		Scene.NoExceptions ();
	}

	[Fact]
	public void Stove_TwoJointsLightTheFire ()
	{
		Scene.New ();
		Board ();
		GameObject james = Engine.Objects ().First (g => g.name == "66th_Scene");
		GameObject loose = Scene.Sprite ("loose_wire", 0, -3), fixedWire = Scene.Sprite ("fixed_wire", 0, -3).Hidden ();
		GameObject spark = Scene.Sprite ("spark").With<tk2dSpriteAnimator> ().gameObject;
		Wire_Drag_Latest[] plugs = new Wire_Drag_Latest[2];
		for (int i = 0; i < 2; i++) {
			// The plugs start at (-6, -3) and (-6, 3), and their sockets are at (6, -3) and (6,
			// 3).
			Wire_Drag_Latest plug = plugs [i] = Scene.Sprite ("plug" + i, -6, -3 + 6 * i).With<Wire_Drag_Latest> ();
			plug.Rects = new [] { plug.gameObject, Scene.Sprite ("socket" + i, 6, -3 + 6 * i) };
			plug.tk2dAnimation = spark;
			plug.line = Scene.Object ("stove_line" + i).With<LineRenderer> ();
			plug.target_object = james;
			plug.function_Name = "Tool1";
			plug.drag_couting_limit = 2;
			plug.fixed_Particles = Scene.Particles ("fixed");
			plug.deactive_list = new [] { loose };
			plug.active_list = new [] { fixedWire };
		}
		foreach (string fire in new [] { "stove_fire", "stove_fire1", "lighter_fire" })
			Scene.Sprite (fire, 0, -4).GetComponent<SpriteRenderer> ().enabled = false;
		Scene.Load ();
		Engine.Run (2.5f);

		// A release at (0, -3), short of the socket, leaves the count at 0 and the loose wire in
		// place.
		Scene.Drag (new Vector3 (-6, -3, 0), new Vector3 (0, -3, 0));
		Assert.Equal (0, GameManager.Instance.drag_couting);
		Assert.True (loose.activeSelf);
		// Reaching the socket counts 1, swaps the loose wire for the fixed one and still leaves
		// the fire off.
		Scene.Drag (new Vector3 (-6, -3, 0), new Vector3 (6, -3, 0));
		Assert.Equal (1, GameManager.Instance.drag_couting);
		Assert.False (loose.activeSelf);
		Assert.True (fixedWire.activeSelf);
		Assert.False (GameObject.Find ("stove_fire").GetComponent<SpriteRenderer> ().enabled);
		// The second joint brings the count to drag_couting_limit = 2, which lights the stove and
		// the lighter, and Wire_James then lifts the dialog and brings in next.
		Scene.Drag (new Vector3 (-6, 3, 0), new Vector3 (6, 3, 0));
		Assert.True (GameObject.Find ("stove_fire").GetComponent<SpriteRenderer> ().enabled);
		Assert.True (GameObject.Find ("lighter_fire").GetComponent<SpriteRenderer> ().enabled);
		Engine.Run (2.5f);
		Assert.True (GameObject.Find ("WireRepairDialog").At ().y > 5);
		Assert.Equal (new Vector3 (5, -4, 0), GameObject.Find ("next").At ());
		Scene.NoExceptions ();
	}
}
