/*
 * Drives level scripts through the simulated engine: each test builds Drag_Latest tools wired to a
 * level, loads the scene, drops tools on the origin and advances time, then checks the chain of
 * effects and that the level completes. The helpers build tools with their colliders off, so only
 * the level or the previous tool's step can switch them on. They also build a scaled pan as the
 * shared drop target, result pictures made of a fading-out and a fading-in sprite, and two timer
 * needles. Tests using Scene.LoadAt read level.Arrays right after the call, so the setup callback
 * must have run before LoadAt returns.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class DragLatestLevelTests
{
	/// <summary>A Drag_Latest tool at Arrays[index] that hands the level its step on the snap.</summary>
	static Drag_Latest Tool (MonoBehaviour level, int index, float x, GameObject target, GameObject fix)
	{
		// Every tool sits on y = -3 and only x and index vary; for example, the middle tool of the
		// three-tool test has index 3 at x = 0.
		GameObject g = Scene.Tool<Drag_Latest> ("tool" + index, x, -3, target, fix);
		Drag_Latest tool = g.GetComponent<Drag_Latest> ();
		tool.index_array = index;
		tool.target_object = level.gameObject;
		// The collider starts off, so the later check that it is enabled proves the level or the
		// previous tool turned it on.
		g.GetComponent<Collider2D> ().enabled = false;
		return tool;
	}

	/// <summary>Two tools at Arrays[2] and Arrays[3], the first handing on to the second.</summary>
	static void TwoTools (MonoBehaviour level, Drag_Latest[] tools)
	{
		// Both tools share one pan and one fix point, at x = -4 + 8 * i, which gives -4 and 4.
		GameObject pan = Pan (), fix = Scene.Object ("fix", 0, 0.5f);
		for (int i = 0; i < 2; i++)
			tools [i] = Tool (level, 2 + i, -4 + 8 * i, pan, fix);
		// Only the first tool names a next index, and 3 equals the second tool's index_array.
		tools [0].Enable_Drag_Index = 3;
		Scene.Join (level, tools [0].gameObject, tools [1].gameObject);
	}

	static GameObject Pan ()
	{
		GameObject pan = Scene.Sprite ("pan", 0, 0);
		// Scaled 3x around the origin, where every test drops its tools.
		pan.transform.localScale = new Vector3 (3, 3, 1);
		return pan;
	}

	/// <summary>A result picture: Result_img left disabled, fading color0 out and color1 in.</summary>
	static Result_img Result (string name)
	{
		GameObject g = Scene.Sprite (name, 0, 1);
		Result_img result = g.Off<Result_img> ();
		GameObject gone = Scene.Sprite (name + "_raw", 0, 1), come = Scene.Sprite (name + "_done", 0, 1);
		// The done sprite starts at alpha 0 with target 1, and the raw sprite starts opaque with
		// target 0, so Alpha on name_raw and name_done shows the swap.
		come.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
		gone.Off<Color0_Color1> ().Alpha_Value = 0;
		come.Off<Color0_Color1> ().Alpha_Value = 1;
		result.color0 = new [] { gone };
		result.color1 = new [] { come };
		return result;
	}

	static void Timers ()
	{
		// needle1 counts on its text mesh toward 4, which the Scene3 test later reads as the text
		// "4"; needle2 is given a hand sprite to rotate.
		Counting_Script count = Scene.Object ("needle1", 3, 3).Off<Counting_Script> ();
		count.counting_object = count.gameObject.With<tk2dTextMesh> ().gameObject;
		count.counter_target = 4;
		Scene.Object ("needle2", 4, 3).Off<Counting_Script> ().z_rotation_object = Scene.Sprite ("hand", 4, 3);
	}

	/// <summary>
	/// GameObject.Find returns one match by name, so each test builds every result name only once.
	/// </summary>
	static float Alpha (string name) { return GameObject.Find (name).GetComponent<SpriteRenderer> ().color.a; }

	[Fact]
	public void SceneLatest_EachSnapRunsCommonFunctionAndTheNamedStep_ToCompleteScene ()
	{
		Scene.New ();
		Scene_Latest level = null;
		Drag_Latest[] tools = new Drag_Latest[3];
		Scene.LoadAt (20, () => {
			level = Scene.Level<Scene_Latest> ("Scene_Latest");
			GameObject pan = Pan (), fix = Scene.Object ("fix", 0, 0.5f);
			// Tools get indices 2, 3, 4 at x = -4, 0, 4, and each one enables the next index; for
			// example, i = 2 gives index 4 at x = 4, with Enable_Drag_Index 5 and Complete_Scene
			// as the only non-common step.
			for (int i = 0; i < 3; i++) {
				tools [i] = Tool (level, 2 + i, -4 + 4 * i, pan, fix);
				tools [i].Enable_Drag_Index = 3 + i;
				tools [i].Enable_Drag_function = i < 2 ? "Common_Drag_Enable" : "Complete_Scene";
			}
			Scene.Join (level, tools.Select (t => t.gameObject).ToArray ());
		});
		// The completion check at the end compares Arrays[0] against this starting position.
		Vector3 nextHome = level.Arrays [0].At ();

		// One frame lets the level enable the first tool and leave the second one off.
		Engine.Step ();
		Assert.True (tools [0].enabled && tools [0].GetComponent<Collider2D> ().enabled);
		Assert.False (tools [1].enabled);
		for (int i = 0; i < 3; i++) {
			Vector3 home = tools [i].gameObject.At ();
			// Each drop must remove the tool's Drag_Latest, record its index in
			// GameManager.index_array and, within 1.6 s, put the tool back where it started.
			Scene.Drag (home, Vector3.zero);
			Assert.Null (tools [i].GetComponent<Drag_Latest> ());
			Assert.Equal (2 + i, GameManager.Instance.index_array);
			Engine.Run (1.6f);
			Assert.Equal (home, tools [i].gameObject.At ());
			if (i < 2)
				Assert.True (tools [i + 1].enabled && tools [i + 1].GetComponent<Collider2D> ().enabled);
		}
		// One more second lets the Complete_Scene step finish before the completion check.
		Engine.Run (1);
		Scene.Completes (level.Arrays [0], nextHome, null, 0);
	}

	[Fact]
	public void Scene3_LiftsTheProcessThenTwoResults_ToCompleteSceneAndTheUnityAd ()
	{
		Scene.New ();
		Scene3 level = null;
		Drag_Latest[] tools = new Drag_Latest[2];
		Scene.LoadAt (22, () => {
			level = Scene.Level<Scene3> ("Scene3");
			TwoTools (level, tools);
			// The first tool's snap runs Function1 and the second's runs Function2.
			tools [0].oil_rotate_function2 = "Function1";
			tools [1].oil_rotate_function2 = "Function2";
			// Both process sprites get a disabled Up and are expected above y = 5 three seconds
			// after the first snap.
			Scene.Sprite ("first_process", -2, 2).Off<Up> ();
			Scene.Sprite ("second_process", 2, 2).Off<Up> ();
			Timers ();
			Result ("Bowl");
			// Only the final result gets a sound, and the test expects it playing once its fade is
			// done.
			Result ("final_color_bowl").gameObject.Off<AudioSource> ().clip = new AudioClip ();
		});
		Vector3 nextHome = level.Arrays [0].At ();

		Engine.Step ();
		Scene.Drag (tools [0].gameObject.At (), Vector3.zero);
		Engine.Run (3);
		Assert.True (GameObject.Find ("first_process").At ().y > 5);
		Assert.True (GameObject.Find ("second_process").At ().y > 5);
		// 0.6 s more, about 3.6 s after the first snap, the second tool must be enabled.
		Engine.Run (0.6f);
		Assert.True (tools [1].enabled);
		Scene.Drag (tools [1].gameObject.At (), Vector3.zero);
		// Five seconds after the second snap, the counter reads 4 and the Bowl swap is complete.
		Engine.Run (5);
		Assert.Equal ("4", GameObject.Find ("needle1").GetComponent<tk2dTextMesh> ().text);
		Assert.Equal (0, Alpha ("Bowl_raw"));
		Assert.Equal (1, Alpha ("Bowl_done"));
		// Ten more seconds bring the final bowl fade and its sound, and twelve after that the ad
		// call shows in the engine log.
		Engine.Run (10);
		Assert.Equal (1, Alpha ("final_color_bowl_done"));
		Assert.True (GameObject.Find ("final_color_bowl").GetComponent<AudioSource> ().isPlaying);
		Engine.Run (12);
		Assert.Contains ("DorbeVan.ShowUnityAd", Engine.Log);
		Scene.Completes (level.Arrays [0], nextHome, null, 0);
	}

	[Fact]
	public void Scene33_CommonDragEnableThenTheCheese_ToCompleteScene ()
	{
		Scene.New ();
		Scene33 level = null;
		Drag_Latest[] tools = new Drag_Latest[2];
		Scene.LoadAt (24, () => {
			level = Scene.Level<Scene33> ("Scene33");
			TwoTools (level, tools);
			// The first tool uses the shared enabling step and the second runs Function2, which
			// leads to the cheez result.
			tools [0].Enable_Drag_function = "Common_Drag_Enable";
			tools [1].Enable_Drag_function = "Function2";
			Timers ();
			Result ("cheez");
		});
		Vector3 nextHome = level.Arrays [0].At ();

		Engine.Step ();
		Scene.Drag (tools [0].gameObject.At (), Vector3.zero);
		Engine.Run (1.6f);
		Assert.True (tools [1].enabled);
		Scene.Drag (tools [1].gameObject.At (), Vector3.zero);
		// Three seconds after the second snap cheez_done is opaque, and the scene completes ten
		// seconds later.
		Engine.Run (3);
		Assert.Equal (1, Alpha ("cheez_done"));
		Engine.Run (10);
		Scene.Completes (level.Arrays [0], nextHome, null, 0);
	}

	[Fact]
	public void CuttingScene_KnifeCutsThePiece_ThenTheChildGrows_ToCompleteScene ()
	{
		Scene.New ();
		Cutting_Scene level = null;
		Drag_Latest tool = null;
		GameObject knife = null, piece = null, slice = null;
		Scene.LoadAt (26, () => {
			level = Scene.Level<Cutting_Scene> ("Cutting_Scene");
			Scene.Object ("cutting_sound").With<AudioSource> ();
			GameObject pan = Pan (), fix = Scene.Object ("fix", 0, 0.5f);
			tool = Tool (level, 2, -4, pan, fix);
			tool.oil_rotate_function2 = "Function1";
			tool.oil_rotate_function3 = "Complete_Scene";
			// Join receives nine objects starting with the tool at index 2, so they fill 2 to 10
			// and piece, appended afterwards, lands at 11, the index named here.
			tool.sprite_change_index = 11;
			slice = Scene.Sprite ("slice", -4, -3, tool.gameObject);
			// The slice starts at zero scale and is expected at full scale after the cut.
			slice.transform.localScale = Vector3.zero;
			slice.Off<Scale_1> ();
			Sprite_Change_Best grown = slice.Off<Sprite_Change_Best> ();
			grown.folder_name = "Slice";
			grown.call_start1_not2 = 1;
			var fillers = new List<GameObject> { tool.gameObject };
			for (int i = 3; i < 9; i++)
				fillers.Add (Scene.Sprite ("filler" + i, -6, 4).Hidden ());
			knife = Scene.Sprite ("knife", 5, 2);
			fillers.Add (knife);
			fillers.Add (Scene.Object ("cut_here", 1, 1));
			piece = Scene.Sprite ("piece", 1, 0);
			// piece gets a disabled SetActive_0 and must be inactive once the slice appears.
			piece.Off<SetActive_0> ();
			Sprite_Change_Best cut = piece.Off<Sprite_Change_Best> ();
			cut.folder_name = "Piece";
			cut.call_start1_not2 = 1;
			Scene.Join (level, fillers.ToArray ());
			level.Arrays = level.Arrays.Concat (new [] { piece }).ToArray ();
		});
		Vector3 nextHome = level.Arrays [0].At ();

		Engine.Step ();
		Assert.True (tool.enabled);
		Scene.Drag (tool.gameObject.At (), Vector3.zero);
		// Timeline from the snap: at 2.7 s the cutting sound plays and piece shows Piece/1; at 3.9
		// s the knife is back at (5, 2); at 4.9 s piece is gone and slice shows Slice/1 at scale
		// one; at 7.9 s the ad call is logged.
		Engine.Run (2.7f);
		Assert.True (GameObject.Find ("cutting_sound").GetComponent<AudioSource> ().isPlaying);
		Assert.Equal ("Piece/1", piece.GetComponent<SpriteRenderer> ().sprite.name);
		Engine.Run (1.2f);
		Assert.Equal (new Vector3 (5, 2, 0), knife.At ());
		Engine.Run (1);
		Assert.False (piece.activeSelf);
		Assert.Equal ("Slice/1", slice.GetComponent<SpriteRenderer> ().sprite.name);
		Assert.Equal (Vector3.one, slice.transform.localScale);
		Engine.Run (3);
		Assert.Contains ("DorbeVan.ShowUnityAd", Engine.Log);
		Scene.Completes (level.Arrays [0], nextHome, null, 0);
	}

	[Fact]
	public void SceneFry_TheSnapStartsTheBowlsResult ()
	{
		Scene.New ();
		Scene_Fry fry = Scene.Object ("Scene_Fry").With<Scene_Fry> ();
		Drag_Latest tool = Tool (fry, 2, -4, Pan (), Scene.Object ("fix", 0, 0.5f));
		// Without a level to enable it, the tool and its collider are switched on by hand.
		tool.enabled = true;
		tool.GetComponent<Collider2D> ().enabled = true;
		tool.function_Name = "Function1";
		Result ("Bowl");
		Scene.Load ();

		// One frame after the drop, the Bowl's Result_img must be enabled and its done half
		// already opaque.
		Scene.Drag (tool.gameObject.At (), Vector3.zero);
		Engine.Step ();
		Assert.True (GameObject.Find ("Bowl").GetComponent<Result_img> ().enabled);
		Assert.Equal (1, Alpha ("Bowl_done"));
		Scene.NoExceptions ();
	}

	[Fact]
	public void ResultImg_TurnsTheSpoonThroughItsWaypoints_ThenStops ()
	{
		Scene.New ();
		Result_img result = Result ("Bowl");
		result.spoon = Scene.Sprite ("spoon", -2, 2);
		result.spoon_animation_object = Scene.Object ("waypoints");
		// The two waypoints are at 30° and 60°; after 0.7 s the spoon rests on the last one, at
		// (1, 1) and 60°, having played one clip.
		Scene.Object ("a", 0, 1, result.spoon_animation_object).transform.eulerAngles = new Vector3 (0, 0, 30);
		Scene.Object ("b", 1, 1, result.spoon_animation_object).transform.eulerAngles = new Vector3 (0, 0, 60);
		result.tool_fix_sound = new AudioClip ();
		result.targetObject = result.gameObject;
		result.time_to_Call_function = 3;
		result.Particles = Scene.Particles ();
		Scene.Load ();
		result.enabled = true;

		Engine.Run (0.7f);
		Assert.Equal (60, result.spoon.transform.eulerAngles.z, 1);
		Assert.Equal (new Vector3 (1, 1, 0), result.spoon.At ());
		Assert.Equal (1, result.GetComponent<AudioSource> ().oneShots);
		// The rotation is reset to 0 to check that the animation sets it back to 60 while it runs.
		result.spoon.transform.eulerAngles = Vector3.zero;
		Engine.Run (1.3f);
		Assert.Equal (60, result.spoon.transform.eulerAngles.z, 1);
		// By 3.2 s a single particle clone exists, which matches time_to_Call_function = 3.
		Engine.Run (1.2f);
		Assert.Single (Engine.Objects (), g => g.name == "Particles(Clone)");
		Engine.Run (0.5f);
		// After the stop, a reset to 0 is left untouched for 2 s.
		result.spoon.transform.eulerAngles = Vector3.zero;
		Engine.Run (2);
		Assert.Equal (0, result.spoon.transform.eulerAngles.z, 1);
		Scene.NoExceptions ();
	}
}
