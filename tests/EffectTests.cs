/*
 * Checks many small effect and utility components in one scene, each attached to its own sprite.
 * Time is then advanced in stages: 0.1 s, 0.15 s more, sixty single frames, then 1.1 s more.
 * Components that act at load are checked first, looping tweens after the short run, and timed
 * fades and self-removal last. Each check looks at what the component changed and whether it
 * removed itself or its object.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EffectTests
{
	static GameObject At (string name, float x, float y) { return Scene.Sprite (name, x, y); }

	static float Alpha (GameObject g) { return g.GetComponent<SpriteRenderer> ().color.a; }

	[Fact]
	public void SmallEffectsAndUtilities_DoTheirOneThing_ThenRemoveThemselvesWhereTheySaySo ()
	{
		Scene.New ();
		GameObject arrow = At ("arrow", -6, 4);
		arrow.With<ArrowEffect> ();
		GameObject blink = At ("blink", -4, 4);
		blink.With<tk2dSprite> ();
		blink.With<BlinkEffect> ();
		GameObject wobble = At ("wobble", -2, 4);
		wobble.With<ButtonEffect> ();
		GameObject down = At ("down", 0, 4), left = At ("left", 2, 4);
		down.With<DownArrowEffect> ();
		left.With<LeftArrowEffect> ();
		GameObject fadeOut = At ("fade_out", 4, 4), fadeIn = At ("fade_in", 6, 4), snapOut = At ("snap_out", 6, 3);
		Color_0 slowOut = fadeOut.With<Color_0> ();
		// These fades use direct_itween 0 with a 1 s time, so they are checked only at the end,
		// while snapOut keeps its defaults and must be at alpha 0, with its Color_0 removed, after
		// 0.1 s.
		slowOut.direct_itween = 0;
		slowOut.Itween_time = 1;
		fadeIn.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
		Color_1 slowIn = fadeIn.With<Color_1> ();
		slowIn.direct_itween = 0;
		slowIn.Itween_time = 1;
		snapOut.With<Color_0> ();

		GameObject twoBoxes = At ("two_boxes", -6, 2);
		// Two disabled box colliders let the All check prove that Enable_Collider turns on both of
		// them, not just the first.
		twoBoxes.With<BoxCollider2D> ().enabled = false;
		twoBoxes.With<BoxCollider2D> ().enabled = false;
		twoBoxes.With<Enable_Collider> ();
		GameObject shut = At ("shut", -4, 2);
		shut.With<BoxCollider2D> ();
		shut.With<PolygonCollider2D> ();
		shut.With<Disable_Collider> ();
		GameObject dragOn = At ("drag_on", -2, 2), dragOff = At ("drag_off", 0, 2);
		dragOn.With<Enable_Drag> ();
		dragOff.With<Drag> ();
		dragOff.With<Disable_Drag> ();
		GameObject popIn = At ("pop_in", 2, 2), popOut = At ("pop_out", 4, 2);
		// popIn grows from zero to (1, 1, 1) and removes its Enable_PopUp, while popOut shrinks to
		// (0, 0, 1), keeping z.
		popIn.transform.localScale = Vector3.zero;
		popIn.With<Enable_PopUp> ().Itween_time = 0.5f;
		popOut.With<Disable_PopUp> ().Itween_time = 0.5f;
		GameObject button = At ("button", 6, 2), playButton = At ("play_button", 6, 1);
		button.With<tk2dButton> ().enabled = false;
		button.With<Enable_Button> ();
		playButton.With<tk2dButton> ().enabled = false;
		playButton.With<Enable_tk2dbutton> ();

		GameObject trigger = At ("trigger", -6, 0), parts = Scene.Object ("parts", -4, 0), body = At ("body", -2, 0);
		// Expected results: trigger gets a trigger PolygonCollider2D, each child of parts gets one
		// (checked on the second child), and body gets a collider plus a Rigidbody2D with
		// gravityScale 0.
		trigger.With<Add_Collider> ();
		Scene.Sprite ("part0", -4, 0, parts);
		Scene.Sprite ("part1", -3, 0, parts);
		parts.With<Add_Collider_In_Component> ();
		body.With<Add_Collider_Rigidbody> ();
		// The spark clone must appear at spark_here, (1, 1, 0), and the runner must remove its own
		// Particles_Run.
		Particles_Run run = At ("runner", 0, 0).With<Particles_Run> ();
		run.Particles1 = Scene.Particles ("spark");
		run.Position1 = Scene.Object ("spark_here", 1, 1);
		DestroyObjectByTime shortLived = At ("short_lived", 2, 0).With<DestroyObjectByTime> ();
		// short_lived is gone after the last run, while two_seconds, on its default time, exists
		// at 0.1 s and is gone by the end.
		shortLived.destory_object_by_time = 1;
		At ("two_seconds", 4, 0).With<DestoryByTime> ();
		GameObject sorted = Scene.Particles ("sorted");
		sorted.With<SortingOrder> ();

		Knife_move knife = At ("knife", -6, -2).With<Knife_move> ();
		// The knife must end at (withx_sale_move, withy_sale_move), which is (-5, -3).
		knife.withx_sale_move = -5;
		knife.withy_sale_move = -3;
		knife.other_obj = At ("cut", -6, -3);
		knife.other_obj.transform.localScale = Vector3.zero;
		knife.Itween_delay = 0;
		knife.Itween_time = 0.5f;
		GameObject needle = At ("needle", -4, -2);
		needle.With<tk2dSpriteAnimator> ();
		needle.With<Injection_Animation> ().other_Obj = needle;
		Test test = Scene.Object ("test").With<Test> ();
		test.other_Obj = At ("mover", 0, -2);
		// After the Test1 message, mover ends at (itween_x_down, itween_y_down), which is (3, -4).
		test.itween_x = 2;
		test.itween_y = -1;
		test.itween_x_down = 3;
		test.itween_y_down = -4;
		test.Itween_delay = 0;
		At ("tyre1", 4, -2);
		At ("tyre3", 6, -4);
		GameObject tyres = Scene.Object ("tyres");
		tyres.With<it> ();
		Scene.Load ();

		Engine.Run (0.1f);
		Assert.Equal (0, Alpha (snapOut));
		Assert.Null (snapOut.GetComponent<Color_0> ());
		Assert.True (twoBoxes.GetComponents<BoxCollider2D> ().All (c => c.enabled));
		Assert.True (shut.GetComponents<Collider2D> ().All (c => !c.enabled));
		Assert.NotNull (dragOn.GetComponent<Drag> ());
		Assert.Null (dragOff.GetComponent<Drag> ());
		Assert.True (button.GetComponent<tk2dButton> ().enabled);
		Assert.Null (button.GetComponent<Enable_Button> ());
		Assert.True (playButton.GetComponent<tk2dButton> ().enabled);
		Assert.Single (playButton.GetComponents<PlayButtonTween> ());
		Assert.True (trigger.GetComponent<PolygonCollider2D> ().isTrigger);
		Assert.True (parts.transform.GetChild (1).GetComponent<PolygonCollider2D> ().isTrigger);
		Assert.Equal (0, body.GetComponent<Rigidbody2D> ().gravityScale);
		Assert.NotNull (body.GetComponent<PolygonCollider2D> ());
		Assert.Single (Engine.Objects (), g => g.name == "spark(Clone)" && g.At () == new Vector3 (1, 1, 0));
		Assert.Null (run.GetComponent<Particles_Run> ());
		Assert.Equal (100, sorted.GetComponent<Renderer> ().sortingOrder);
		Assert.NotNull (GameObject.Find ("two_seconds"));
		Assert.True (needle.GetComponent<tk2dSpriteAnimator> ().playing);

		Engine.Run (0.15f);
		Assert.True (arrow.transform.localScale.x < 1);
		Assert.True (down.At ().y < 4);
		Assert.True (left.At ().x < 2);
		Assert.Equal (4, left.At ().y);
		Assert.True (GameObject.Find ("tyre1").transform.eulerAngles.z > 0);
		Assert.True (GameObject.Find ("tyre1").transform.localScale.x > 1);

		test.SendMessage ("Test1");
		tyres.SendMessage ("player1");
		float[] blinks = new float[60], tilts = new float[60];
		// Angles above 180 are mapped to negative, so 355° reads as -5°, letting a swing beyond
		// ±4.5° on both sides be seen; the blink alpha must hit both 0 and 1.
		for (int i = 0; i < 60; i++) {
			Engine.Step ();
			blinks [i] = blink.GetComponent<tk2dSprite> ().color.a;
			float z = wobble.transform.eulerAngles.z;
			tilts [i] = z > 180 ? z - 360 : z;
		}
		Assert.Contains (0f, blinks);
		Assert.Contains (1f, blinks);
		Assert.True (tilts.Min () < -4.5f && tilts.Max () > 4.5f);
		Assert.Equal (new Vector3 (-5, -3, 0), knife.transform.position);
		Assert.Equal (new Vector3 (1, 1, 0), popIn.transform.localScale);
		Assert.Null (popIn.GetComponent<Enable_PopUp> ());
		Assert.Equal (new Vector3 (0, 0, 1), popOut.transform.localScale);

		Engine.Run (1.1f);
		Assert.Equal (0, Alpha (fadeOut));
		Assert.Equal (1, Alpha (fadeIn));
		Assert.Null (fadeOut.GetComponent<Color_0> ());
		Assert.Null (fadeIn.GetComponent<Color_1> ());
		Assert.Null (twoBoxes.GetComponent<Enable_Collider> ());
		Assert.True (shortLived == null);
		Assert.Equal (new Vector3 (3, -4, 0), test.other_Obj.At ());
		Assert.Equal (new Vector3 (6, -4, 0), GameObject.Find ("tyre1").At ());
		Assert.Null (GameObject.Find ("two_seconds"));
		Scene.NoExceptions ();
	}
}
