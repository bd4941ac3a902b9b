using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class DoctorLevelTests
{
	/// <summary>Four level buttons (Arrays[2..5]) sending Button1..Button4 to the level.</summary>
	static GameObject[] Buttons (GameObject host)
	{
		var b = new GameObject[4];
		for (int i = 0; i < 4; i++)
			b [i] = Scene.Button ("button" + (i + 1), -3 + 2 * i, 3.5f, host, "Button" + (i + 1));
		return b;
	}

	static GameObject Patient ()
	{
		GameObject patient = Scene.Sprite ("patient", 0, 0);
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
			buttons = Buttons (level.gameObject);
			GameObject patient = Patient (), fix = Scene.Object ("fix", 0.5f, 0.5f);
			tools [0] = Scene.Tool<Thermater_Drag> ("tool1", -4, -2, patient, fix);
			tools [1] = Scene.Tool<StetoScop_Drag> ("tool2", -2, -2, patient, fix);
			tools [2] = Scene.Tool<Bp_Drag> ("tool3", 2, -2, patient, fix);
			tools [3] = Scene.Tool<Injection_Drag> ("tool4", 4, -2, patient, fix);
			var all = new List<GameObject> (level.Arrays);
			all.AddRange (buttons);
			all.AddRange (tools);
			level.Arrays = all.ToArray ();
			Scene.Sprite ("red_image", -1, 0).Off<Thermater> ().itween_y = 1.5f;
			GameObject heart = Scene.Sprite ("heart", 1, 0);
			heart.Off<Heart_Script> ().coming_out_obj = heart;
			heart.With<AudioSource> ();
			needle = Scene.Sprite ("needle", 2, 1);
			BloodPressure pump = tools [2].Off<BloodPressure> ();
			pump.needle = needle;
			pump.coming_out_obj = Scene.Sprite ("cuff", 2, 1);
			pump.position_needle = needle;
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
		Assert.NotNull (buttons [0].GetComponent<PlayButtonTween> ());
		Assert.False (buttons [1].GetComponent<tk2dButton> ().enabled);

		// The thermometer: its reading unlocks the second button.
		Scene.Tap (buttons [0].At ());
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
		Scene.Tap (buttons [1].At ());
		Engine.Run (3.5f);
		Scene.Drag (tools [1].At (), Vector3.zero);
		Engine.Run (2);
		Assert.True (GameObject.Find ("heart").GetComponent<AudioSource> ().isPlaying);
		Engine.Run (5);
		Assert.Null (GameObject.Find ("heart"));
		Assert.True (buttons [2].GetComponent<tk2dButton> ().enabled);

		// The pump: four presses and releases; only the last finishes it.
		Scene.Tap (buttons [2].At ());
		Engine.Run (3.5f);
		Scene.Drag (tools [2].At (), Vector3.zero);
		Engine.Run (1);
		for (int i = 0; i < 3; i++) {
			Engine.Press (fixAt);
			Engine.Step ();
			Assert.Equal ("BP/2", tools [2].GetComponent<SpriteRenderer> ().sprite.name);
			Engine.Run (1);
			Assert.Equal (280, needle.transform.eulerAngles.z, 0);
			Engine.Release ();
			Engine.Step ();
			Assert.Equal ("BP/1", tools [2].GetComponent<SpriteRenderer> ().sprite.name);
			Engine.Run (1);
			Assert.Equal (0, needle.transform.eulerAngles.z % 360, 0);
		}
		Engine.Run (3);
		Assert.False (buttons [3].GetComponent<tk2dButton> ().enabled);
		Scene.Tap (fixAt);
		Assert.False (tools [2].GetComponent<tk2dButton> ().enabled);
		Engine.Run (3);
		Assert.True (buttons [3].GetComponent<tk2dButton> ().enabled);

		// The injection, at level 1, reports Tool4; the level then completes.
		Scene.Tap (buttons [3].At ());
		Engine.Run (3.5f);
		Scene.Drag (tools [3].At (), Vector3.zero);
		Engine.Run (8);
		Scene.Completes (level.Arrays [0], nextHome, asked, 2);
	}
}
