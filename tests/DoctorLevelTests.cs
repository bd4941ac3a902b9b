/*
 * Plays the doctor levels. A button tap brings a tool in, the tool is dragged onto a patient
 * scaled 3 at the origin, and it settles at a fix point; each finished tool enables the next
 * button. Scripts on the tools and on scene objects (a reading bar, a heart, a pump needle, cut
 * marks, stitches) are attached disabled, and the asserts check the state they reach after timed
 * waits. The waits are part of each sequence, since buttons and scripts enable only after earlier
 * steps finish. Each play-through ends in Scene.Completes, using the number one above the one
 * given to LoadAt.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class DoctorLevelTests
{
	/// <summary>Taps the button, waits for its tool to arrive, drags the tool onto the patient.</summary>
	static void Use (GameObject button, GameObject tool)
	{
		// The 3.5-second wait lets the tool arrive before the drag picks it up from its current
		// position.
		Scene.Tap (button.At ());
		Engine.Run (3.5f);
		Scene.Drag (tool.At (), Vector3.zero);
	}

	static GameObject Patient ()
	{
		GameObject patient = Scene.Sprite ("patient", 0, 0);
		// Scaling the patient to 3 keeps the origin, where tools are dropped, well inside it.
		patient.transform.localScale = new Vector3 (3, 3, 1);
		return patient;
	}

	[Fact]
	public void ForthScene_FourToolsInTurn_EndWithTheNextButtonHome ()
	{
		Scene.New ();
		Forth_Script level = null;
		GameObject[] tools = new GameObject[4], buttons = null;
		GameObject needle = null;
		List<int> asked = Scene.LoadAt (1, () => {
			level = Scene.Level<Forth_Script> ("4th_Scene");
			buttons = Scene.Buttons (level.gameObject, 4);
			GameObject patient = Patient (), fix = Scene.Object ("fix", 0.5f, 0.5f);
			tools [0] = Scene.Tool<Thermater_Drag> ("tool1", -4, -2, patient, fix);
			tools [1] = Scene.Tool<StetoScop_Drag> ("tool2", -2, -2, patient, fix);
			tools [2] = Scene.Tool<Bp_Drag> ("tool3", 2, -2, patient, fix);
			tools [3] = Scene.Tool<Injection_Drag> ("tool4", 4, -2, patient, fix);
			Scene.Join (level, buttons, tools);
			// The reading bar must reach a y scale equal to itween_y, 1.5, three seconds after the
			// thermometer lands.
			Scene.Sprite ("red_image", -1, 0).Off<Thermater> ().itween_y = 1.5f;
			GameObject heart = Scene.Sprite ("heart", 1, 0);
			// The heart is its own coming_out_obj; it must be playing sound two seconds in and be
			// gone five seconds later.
			heart.Off<Heart_Script> ().coming_out_obj = heart;
			heart.With<AudioSource> ();
			needle = Scene.Sprite ("needle", 2, 1);
			BloodPressure pump = tools [2].Off<BloodPressure> ();
			pump.needle = needle;
			pump.coming_out_obj = Scene.Sprite ("cuff", 2, 1);
			pump.position_needle = needle;
			// The pump carries its own tk2dButton. It sends Button_Down on press and Button_Up on
			// release, starts disabled, and is switched off again after the final press.
			tk2dButton press = tools [2].With<tk2dButton> ();
			press.targetObject = tools [2];
			press.ActionDown = "Button_Down";
			press.ActionUp = "Button_Up";
			press.enabled = false;
			tools [3].Off<Injection_Animation> ().other_Obj = tools [3];
		});
		Vector3 nextHome = level.Arrays [0].At ();
		Vector3 fixAt = new Vector3 (0.5f, 0.5f, 0);

		Engine.Run (6);
		Assert.True (buttons [0].GetComponent<tk2dButton> ().enabled);
		// After the opening six seconds, the first button is enabled and has a PlayButtonTween.
		Assert.NotNull (buttons [0].GetComponent<PlayButtonTween> ());
		Assert.False (buttons [1].GetComponent<tk2dButton> ().enabled);

		// The thermometer: its reading unlocks the second button.
		Scene.Tap (buttons [0].At ());
		// A tap adds Rotation1 to the button and disables it at once.
		Assert.NotNull (buttons [0].GetComponent<Rotation1> ());
		Assert.False (buttons [0].GetComponent<tk2dButton> ().enabled);
		Engine.Run (3.5f);
		Scene.Drag (tools [0].At (), Vector3.zero);
		Assert.Equal (fixAt, tools [0].At ());
		Engine.Run (3);
		Assert.Equal (1.5f, GameObject.Find ("red_image").transform.localScale.y, 3);
		Assert.True (buttons [1].GetComponent<tk2dButton> ().enabled);
		Engine.Run (1);
		Assert.True (tools [0].At ().y > 5);

		// The stethoscope: the heart beats with its sound, then goes.
		Use (buttons [1], tools [1]);
		Engine.Run (2);
		Assert.True (GameObject.Find ("heart").GetComponent<AudioSource> ().isPlaying);
		Engine.Run (5);
		Assert.Null (GameObject.Find ("heart"));
		Assert.True (buttons [2].GetComponent<tk2dButton> ().enabled);

		// The pump: four presses and releases; only the last finishes it.
		Use (buttons [2], tools [2]);
		Engine.Run (1);
		for (int i = 0; i < 3; i++) {
			Engine.Press (fixAt);
			// The Step lets the press message take effect before the sprite is checked.
			Engine.Step ();
			Assert.Equal ("BP/2", tools [2].GetComponent<SpriteRenderer> ().sprite.name);
			Engine.Run (1);
			// One second after the press, the needle reads 280 on z; one second after the release,
			// it is back at 0 modulo 360.
			Assert.Equal (280, needle.transform.eulerAngles.z, 0);
			Engine.Release ();
			Engine.Step ();
			Assert.Equal ("BP/1", tools [2].GetComponent<SpriteRenderer> ().sprite.name);
			Engine.Run (1);
			Assert.Equal (0, needle.transform.eulerAngles.z % 360, 0);
		}
		Engine.Run (3);
		// Three pumps leave the last button off.
		Assert.False (buttons [3].GetComponent<tk2dButton> ().enabled);
		Scene.Tap (fixAt);
		Assert.False (tools [2].GetComponent<tk2dButton> ().enabled);
		Engine.Run (3);
		Assert.True (buttons [3].GetComponent<tk2dButton> ().enabled);

		// The injection, at level 1, reports Tool4; the level then completes.
		Use (buttons [3], tools [3]);
		// The injection gets eight seconds before the completion check.
		Engine.Run (8);
		Scene.Completes (level.Arrays [0], nextHome, asked, 2);
	}

	static Knife_Move1 Knife (GameObject tool)
	{
		Knife_Move1 k = tool.Off<Knife_Move1> ();
		// The knife moves to the cut point at (0, 1). The mark starts at zero scale, so its growth
		// to one shows the cut was made.
		k.move_position = Scene.Object ("cut", 0, 1).transform;
		k.other_obj = Scene.Sprite ("mark", 0, 0);
		k.other_obj.transform.localScale = Vector3.zero;
		return k;
	}

	[Fact]
	public void FiveScene_InjectionSoofPenKnife_EachUnlockTheNextButton ()
	{
		Scene.New ();
		Five level = null;
		GameObject[] tools = new GameObject[4], buttons = null;
		List<int> asked = Scene.LoadAt (2, () => {
			level = Scene.Level<Five> ("5th_Scene");
			buttons = Scene.Buttons (level.gameObject, 4);
			GameObject patient = Patient (), fix = Scene.Object ("fix", 0.5f, 0.5f);
			tools [0] = Scene.Tool<Injection_Drag> ("injection", -4, -2, patient, fix);
			tools [1] = Scene.Tool<Soof_Drag> ("soof", -2, -2, patient, fix);
			tools [2] = Scene.Tool<Pen_Drag> ("pen", 2, -2, patient, fix);
			tools [3] = Scene.Tool<Knife_Drag> ("knife", 4, -2, patient, fix);
			Scene.Join (level, buttons, tools);
			tools [0].Off<Injection_Animation> ().other_Obj = tools [0];
			// An animator is added so the test can see it start playing as soon as the injection
			// lands.
			tools [0].With<tk2dSpriteAnimator> ();
			for (int i = 1; i < 4; i++)
				Knife (tools [i]);
		});
		Vector3 nextHome = level.Arrays [0].At ();

		Engine.Run (6);
		Use (buttons [0], tools [0]);
		Assert.True (tools [0].GetComponent<tk2dSpriteAnimator> ().playing);
		Engine.Run (4.5f);
		Assert.True (buttons [1].GetComponent<tk2dButton> ().enabled);
		for (int i = 1; i < 4; i++) {
			// The soof, pen and knife all use Knife_Move1. Each reaches (0, 1) within 2.6 seconds,
			// and 0.9 seconds later the next button is on.
			Use (buttons [i], tools [i]);
			Engine.Run (2.6f);
			Assert.Equal (new Vector3 (0, 1, 0), tools [i].At ());
			Assert.Equal (new Vector3 (1, 1, 0), tools [i].GetComponent<Knife_Move1> ().other_obj.transform.localScale);
			Engine.Run (0.9f);
			if (i < 3)
				Assert.True (buttons [i + 1].GetComponent<tk2dButton> ().enabled);
		}
		Engine.Run (4);
		// Four seconds after the last cut, the knife has left upward.
		Assert.True (tools [3].At ().y > 5);
		Scene.Completes (level.Arrays [0], nextHome, asked, 3);
	}

	[Fact]
	public void SixStitching_NeedleStitchesThenSoofAndBandage_EndWithTheNextButtonHome ()
	{
		Scene.New ();
		Six_Stitching level = null;
		GameObject[] tools = new GameObject[4], buttons = null;
		GameObject cut = null;
		List<int> asked = Scene.LoadAt (6, () => {
			level = Scene.Level<Six_Stitching> ("6th_Scene");
			buttons = Scene.Buttons (level.gameObject, 4);
			GameObject patient = Patient (), fix = Scene.Object ("fix", 0.5f, 0.5f);
			tools [0] = Scene.Tool<Needle_Drag> ("needle", -4, -2, patient, fix);
			tools [1] = Scene.Tool<Soof_Drag> ("soof", -2, -2, patient, fix);
			tools [2] = Scene.Tool<Bandage_Drag> ("bandage", 2, -2, patient, fix);
			// The fourth slot is a plain sprite with no drag script, so Join still gets four
			// tools.
			tools [3] = Scene.Sprite ("unused", 4, -2);
			Scene.Join (level, buttons, tools);
			Knife (tools [1]);
			Knife (tools [2]);
			GameObject stitches = Scene.Object ("needle_position", 0, 0);
			for (int i = 0; i < 6; i++)
				Scene.Object ("stitch" + i, -1 + 0.4f * i, 0.2f * (i % 2), stitches).With<tk2dSprite> ();
			Needle_Script script = stitches.With<Needle_Script> ();
			script.Needle_Object = tools [0];
			script.needle_positoin = stitches;
			cut = script.cut_image = Scene.Sprite ("cut_image", 0, 0);
			script.Particles = Scene.Particles ();
		});
		Vector3 nextHome = level.Arrays [0].At ();

		Engine.Run (6);
		Use (buttons [0], tools [0]);
		Engine.Run (9);
		// Nine seconds in, the cut shows frame 3 and the soof button is still off. After twelve
		// more seconds, the cut shows frame 7 and the button is on.
		Assert.Equal ("Cut/3", cut.GetComponent<SpriteRenderer> ().sprite.name);
		Assert.Equal (GameObject.Find ("stitch2").At ().x, tools [0].At ().x, 3);
		Assert.False (buttons [1].GetComponent<tk2dButton> ().enabled);
		Engine.Run (12);
		Assert.Equal ("Cut/7", cut.GetComponent<SpriteRenderer> ().sprite.name);
		Assert.True (buttons [1].GetComponent<tk2dButton> ().enabled);
		Use (buttons [1], tools [1]);
		Engine.Run (3.5f);
		Assert.True (buttons [2].GetComponent<tk2dButton> ().enabled);
		Use (buttons [2], tools [2]);
		Engine.Run (7.5f);
		Scene.Completes (level.Arrays [0], nextHome, asked, 7);
	}

	[Fact]
	public void SevenScene_CaptureSicerAndTap_EndWithTheNextButtonHome ()
	{
		Scene.New ();
		Seven_Script level = null;
		GameObject capture = null, sicer = null, baby = null;
		List<int> asked = Scene.LoadAt (7, () => {
			level = Scene.Level<Seven_Script> ("7th_Scene");
			GameObject[] buttons = Scene.Buttons (level.gameObject, 4);
			GameObject patient = Patient ();
			capture = Scene.Tool<Sicer_Capture_Drag> ("sicer_capture", -4, -2, patient, Scene.Object ("capture_fix", -0.5f, 0));
			// Only the capture tool starts enabled. Landing it enables the sicer, and landing the
			// sicer enables the sicer's own tap button.
			capture.GetComponent<Sicer_Capture_Drag> ().enabled = true;
			sicer = Scene.Tool<Sicer_Drag> ("sicer", 4, -2, patient, Scene.Object ("sicer_fix", 0.5f, 0.5f));
			tk2dButton tap = sicer.With<tk2dButton> ();
			// The sicer's tap sends Sprite_Change to the level.
			tap.targetObject = level.gameObject;
			tap.ActionDown = "Sprite_Change";
			tap.enabled = false;
			Scene.Join (level, buttons, new [] { Scene.Sprite ("t1", -4, -4), Scene.Sprite ("t2", -2, -4), Scene.Sprite ("t3", 2, -4), Scene.Sprite ("t4", 4, -4) });
			baby = Scene.Sprite ("baby", 0, -1);
			Scene.Object ("baby_p", 0, -2);
			Scene.Object ("sicer_capturep", -2, 2);
			Scene.Object ("sicer_p", 2, 2);
		});
		// The Arrow gets a disabled Arrow_Indication after loading; the sicer drop must switch it
		// on.
		GameObject.Find ("Arrow").Off<Arrow_Indication> ();
		Vector3 nextHome = level.Arrays [0].At ();

		Engine.Run (6);
		Scene.Drag (capture.At (), Vector3.zero);
		Assert.True (sicer.GetComponent<Sicer_Drag> ().enabled);
		Scene.Drag (sicer.At (), Vector3.zero);
		Engine.Step ();
		Assert.True (sicer.GetComponent<tk2dButton> ().enabled);
		Assert.True (GameObject.Find ("Arrow").GetComponent<Arrow_Indication> ().enabled);
		Scene.Tap (sicer.At ());
		Engine.Run (1);
		Assert.Equal ("2", sicer.GetComponent<SpriteRenderer> ().sprite.name);
		Assert.Null (GameObject.Find ("Arrow"));
		// One second after the tap, the arrow is gone and the baby sits at baby_p, (0, -2).
		Assert.Equal (new Vector3 (0, -2, 0), baby.At ());
		Engine.Run (4);
		// Four seconds later the sicer is at sicer_p, turned 44.07 degrees, and the capture tool
		// is at sicer_capturep.
		Assert.Equal (new Vector3 (2, 2, 0), sicer.At ());
		Assert.Equal (44.07f, sicer.transform.eulerAngles.z, 2);
		Assert.Equal (new Vector3 (-2, 2, 0), capture.At ());
		Engine.Run (1);
		Scene.Completes (level.Arrays [0], nextHome, asked, 8);
	}

	[Fact]
	public void SixScript_TheFirstButtonSpinsAndBringsItsTool ()
	{
		Scene.New ();
		// The level is built without LoadAt, then loaded.
		Six_Script level = Scene.Level<Six_Script> ("six");
		GameObject[] buttons = Scene.Buttons (level.gameObject, 4);
		GameObject[] tools = { Scene.Sprite ("t1", -4, -2), Scene.Sprite ("t2", -2, -2), Scene.Sprite ("t3", 2, -2), Scene.Sprite ("t4", 4, -2) };
		Scene.Join (level, buttons, tools);
		Scene.Load ();
		// The first tool is moved down to y -10 after loading, so finding it at (-4, -2) later
		// shows the button brought it.
		tools [0].transform.position = new Vector3 (-4, -10, 0);

		Engine.Run (6);
		Assert.True (buttons [0].GetComponent<tk2dButton> ().enabled);
		Assert.False (buttons [1].GetComponent<tk2dButton> ().enabled);
		Scene.Tap (buttons [0].At ());
		Engine.Run (0.5f);
		Assert.False (buttons [0].GetComponent<tk2dButton> ().enabled);
		// Half a second after the tap, the button is disabled and has turned on z.
		Assert.NotEqual (0, buttons [0].transform.eulerAngles.z, 1);
		Engine.Run (3);
		Assert.Equal (new Vector3 (-4, -2, 0), tools [0].At ());
		Scene.NoExceptions ();
	}
}
