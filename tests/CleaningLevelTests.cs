using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class CleaningLevelTests
{
	/// <summary>
	/// Returns the world positions of the dirt's children in child order, so that Scene.Rub passes
	/// over every part; a dirt with no children gives an empty array.
	/// </summary>
	static Vector3[] Over (GameObject dirt)
	{
		var points = new List<Vector3> ();
		for (int i = 0; i < dirt.transform.childCount; i++)
			points.Add (dirt.transform.GetChild (i).position);
		return points.ToArray ();
	}

	/// <summary>
	/// Reads the SpriteRenderer alpha that the cleaning scripts lower. In the asserts below, 1
	/// means untouched and 0 means fully cleaned.
	/// </summary>
	static float Alpha (GameObject g) { return g.GetComponent<SpriteRenderer> ().color.a; }

	[Fact]
	public void ThirdScene_ShowerSoapShowerCloth_EndWithTheNextButtonHome ()
	{
		Scene.New ();
		// These locals are filled only by the LoadAt callback, so they can be read only after
		// LoadAt has returned.
		Third_Scene level = null;
		GameObject[] buttons = null, dirt = new GameObject[4], tools = new GameObject[4];
		// The list that LoadAt returns is passed on unchanged to Completes at the end.
		List<int> asked = Scene.LoadAt (3, () => {
			level = Scene.Level<Third_Scene> ("3rd_Scene");
			buttons = Scene.Buttons (level.gameObject, 4);
			for (int i = 0; i < 4; i++)
				dirt [i] = Scene.Dirt ("dirt" + i, -2, 1.5f - i, 3);
			// Tool i is paired with dirt i and numbered 0 to 3 in the order the buttons bring the
			// tools in.
			tools [0] = Scene.Cleaner<Shower_Drag, CollissionScript> ("shower", -5, -2, level.gameObject, dirt [0], 0);
			tools [1] = Scene.Cleaner<Soup_Drag, CollissionScript> ("soap", -3, -2.5f, level.gameObject, dirt [1], 1);
			tools [2] = Scene.Cleaner<Shower_Drag, CollissionScript> ("shower2", 3, -2.5f, level.gameObject, dirt [2], 2);
			tools [3] = Scene.Cleaner<Cloth_Drag, CollissionScript> ("cloth", 5, -2, level.gameObject, dirt [3], 3);
			Scene.Join (level, buttons, tools);
		});
		// The next button's position is taken before any time runs, so Completes can compare
		// against where it started.
		Vector3 nextHome = level.Arrays [0].At ();

		// Six seconds is the opening wait; the first button must be enabled after it.
		Engine.Run (6);
		for (int i = 0; i < 4; i++) {
			Assert.True (buttons [i].GetComponent<tk2dButton> ().enabled);
			Scene.Tap (buttons [i].At ());
			// The 3.5 seconds let the tool arrive, and its resting point is recorded only after
			// that as home.
			Engine.Run (3.5f);
			Vector3 home = tools [i].At ();
			// Only the soap is pressed and held for a second first, and it must have turned on z
			// by then. The Step after Release lets the release register before the rub starts.
			if (i == 1) {
				Engine.Press (home);
				Engine.Run (1);
				Assert.NotEqual (0, tools [1].transform.eulerAngles.z, 0);
				Engine.Release ();
				Engine.Step ();
			}
			Scene.Rub (tools [i], Over (dirt [i]));
			Engine.Run (2.5f);
			// The third part (child 2) is faded fully out 2.5 seconds after the rub.
			Assert.Equal (0, Alpha (dirt [i].transform.GetChild (2).gameObject), 2);
			// The next button must still be off at this point. The i < 3 guard keeps the last pass
			// from indexing a fifth button.
			Assert.False (i < 3 && buttons [i + 1].GetComponent<tk2dButton> ().enabled);
			Engine.Run (1);
			// One second later the tool has left, rising above its home.
			Assert.True (tools [i].At ().y > home.y);
		}
		// After the fourth tool the arrow is fully transparent.
		Assert.Equal (0, Alpha (GameObject.Find ("Arrow")));
		Engine.Run (1.5f);
		Scene.Completes (level.Arrays [0], nextHome, asked, 4);
	}

	[Fact]
	public void FiveScene_SpadeBinPowderTubeAndRub_EndWithTheNextButtonHome ()
	{
		Scene.New ();
		Five_Scene level = null;
		GameObject[] buttons = null, dirt = new GameObject[3], tools = new GameObject[5], dust = new GameObject[2];
		GameObject bin = null;
		List<int> asked = Scene.LoadAt (5, () => {
			level = Scene.Level<Five_Scene> ("5th_Scene");
			for (int i = 0; i < 5; i++)
				Scene.Sprite ("frame" + i, 0, 0, level.LeftRighUpDown [2]);
			buttons = Scene.Buttons (level.gameObject, 5);
			for (int i = 0; i < 3; i++)
				dirt [i] = Scene.Dirt ("dirt" + i, -2, 2 - i, 3);
			GameObject skin = Scene.Sprite ("skin", 0, -1);
			for (int i = 0; i < 2; i++) {
				dust [i] = Scene.Sprite ("dust" + i, i, -1);
				// The dust starts invisible, and the powder raises it; one rub is expected to
				// bring it to color_Value, 0.5.
				dust [i].GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
			}
			tools [0] = Scene.Tool<Drag> ("spade", -5, -2, null, null);
			// The spade gets a Rigidbody2D alongside its DustBin_Script.
			tools [0].With<Rigidbody2D> ();
			DustBin_Script take = tools [0].With<DustBin_Script> ();
			take.ScriptNumber = 0;
			take.OtherGameObject = level.gameObject;
			// The garbage is the spade's check_component, and CollisionCounterLimit is 2, so the
			// two rub points below are what finish it.
			take.check_component = Scene.Dirt ("garbage", 3, -1, 2);
			take.CollisionCounterLimit = 2;
			take.spade_fix_position = Scene.Object ("over_the_bin", 5, 1);
			tools [1] = Scene.Tool<Drag> ("powder", -3, -3.5f, null, null);
			Paodeen_Script powder = tools [1].With<Paodeen_Script> ();
			powder.Rects = new [] { skin };
			powder.Dust = dust;
			powder.color_Value = 0.5f;
			powder.minus_value = 0.1f;
			// The tube, brush and second tube are numbered 2, 6 and 0, and each is paired with its
			// own dirt.
			tools [2] = Scene.Cleaner<Drag, Collition_Tube> ("tube", -1, -3.5f, level.gameObject, dirt [0], 2);
			tools [3] = Scene.Cleaner<Drag, Collision_Color_Down> ("brush", 1, -3.5f, level.gameObject, dirt [1], 6);
			tools [3].GetComponent<Collision_Color_Down> ().Alpha_Value = 0.2f;
			tools [4] = Scene.Cleaner<Drag, Collition_Tube> ("tube2", 3, -3.5f, level.gameObject, dirt [2], 0);
			bin = Scene.Sprite ("dustbin", 5, 0);
			// The bin carries a disabled Up, and it is expected above y 5 once the spade is done.
			bin.Off<Up> ();
			Scene.Join (level, buttons, tools, new [] { bin });
		});
		Vector3 nextHome = level.Arrays [0].At ();

		Engine.Run (7);
		Assert.True (buttons [0].GetComponent<tk2dButton> ().enabled);
		Assert.False (buttons [1].GetComponent<tk2dButton> ().enabled);
		Scene.Tap (buttons [0].At ());
		Engine.Run (4.5f);
		Scene.Rub (tools [0], new Vector3 (3, -1, 0), new Vector3 (4, -1, 0));
		Engine.Run (4);
		// Four seconds after the rub, the spade has lost its Drag and flown up, but the second
		// button stays off until the bin also leaves, two seconds later.
		Assert.Null (tools [0].GetComponent<Drag> ());
		Assert.True (tools [0].At ().y > 5);
		Assert.False (buttons [1].GetComponent<tk2dButton> ().enabled);
		Engine.Run (2);
		Assert.True (bin.At ().y > 5);
		Assert.True (buttons [1].GetComponent<tk2dButton> ().enabled);

		Scene.Tap (buttons [1].At ());
		Engine.Run (3.5f);
		Scene.Rub (tools [1], new Vector3 (0, -1, 0), new Vector3 (0.3f, -0.8f, 0));
		// The dust reaches color_Value straight after the rub, with no wait.
		Assert.Equal (0.5f, Alpha (dust [1]), 2);
		Engine.Run (1.5f);
		Assert.True (buttons [2].GetComponent<tk2dButton> ().enabled);

		// Buttons 2 to 4 bring tools 2 to 4, which clean dirt 0 to 2; here the first part (child
		// 0) is the one checked.
		for (int i = 2; i < 5; i++) {
			Scene.Tap (buttons [i].At ());
			Engine.Run (3.5f);
			Scene.Rub (tools [i], Over (dirt [i - 2]));
			Engine.Run (2.5f);
			Assert.Equal (0, Alpha (dirt [i - 2].transform.GetChild (0).gameObject), 2);
			Engine.Run (2);
			// Each finished tool has lost its Drag, and the next button is checked only while one
			// remains.
			Assert.Null (tools [i].GetComponent<Drag> ());
			if (i < 4)
				Assert.True (buttons [i + 1].GetComponent<tk2dButton> ().enabled);
		}
		Engine.Run (2);
		// The bin is still high at the end, before completion is checked.
		Assert.True (bin.At ().y > 5);
		Scene.Completes (level.Arrays [0], nextHome, asked, 6);
	}

	[Fact]
	public void EightScene_TwoTools_EndWithTheNextButtonHome ()
	{
		Scene.New ();
		Eight_Scirpt level = null;
		GameObject[] buttons = null, dirt = new GameObject[2], tools = new GameObject[2];
		List<int> asked = Scene.LoadAt (8, () => {
			level = Scene.Level<Eight_Scirpt> ("8th_Scene");
			// There are five buttons but only two tools. The four spares have Up and Drag disabled
			// and are passed to Join as the remaining objects.
			buttons = Scene.Buttons (level.gameObject, 5);
			for (int i = 0; i < 2; i++)
				dirt [i] = Scene.Dirt ("dirt" + i, -2, 1.5f - i, 3);
			// The sponge is numbered 7 and the tube 1.
			tools [0] = Scene.Cleaner<Drag, CollissionScript> ("sponge", -5, -2, level.gameObject, dirt [0], 7);
			tools [1] = Scene.Cleaner<Drag, Collition_Tube> ("tube", 5, -2, level.gameObject, dirt [1], 1);
			GameObject[] rest = new GameObject[4];
			for (int i = 0; i < 4; i++) {
				rest [i] = Scene.Sprite ("spare" + i, -6 + 2 * i, -4.5f);
				rest [i].Off<Up> ();
				rest [i].Off<Drag> ();
			}
			Scene.Join (level, buttons, tools, rest);
		});
		Vector3 nextHome = level.Arrays [0].At ();

		Engine.Run (4);
		Assert.True (buttons [0].GetComponent<tk2dButton> ().enabled);
		Assert.False (buttons [1].GetComponent<tk2dButton> ().enabled);
		// The fifth button, left enabled by the scene, spins and switches off itself.
		Scene.Tap (buttons [4].At ());
		Assert.False (buttons [4].GetComponent<tk2dButton> ().enabled);
		Assert.NotNull (buttons [4].GetComponent<Rotation1> ());
		Scene.Tap (buttons [0].At ());
		Engine.Run (3.5f);
		Scene.Rub (tools [0], Over (dirt [0]));
		Engine.Run (4.5f);
		Assert.True (buttons [1].GetComponent<tk2dButton> ().enabled);
		Scene.Tap (buttons [1].At ());
		Assert.False (buttons [1].GetComponent<tk2dButton> ().enabled);
		Assert.NotNull (buttons [1].GetComponent<Rotation1> ());
		Engine.Run (3.5f);
		// Tapping the second button leaves the tube where it started, (5, -2).
		Assert.Equal (new Vector3 (5, -2, 0), tools [1].At ());
		Scene.Rub (tools [1], Over (dirt [1]));
		// The tube's rub is given a longer wait, 6.5 seconds, before completion.
		Engine.Run (6.5f);
		Scene.Completes (level.Arrays [0], nextHome, asked, 9);
	}

	[Fact]
	public void TriggerScripts_CountOnlyCheckComponentsPartsOnce_ThenRunTheirCaseAndRemoveThemselves ()
	{
		Scene.New ();
		Third_Scene level = Scene.Level<Third_Scene> ("3rd_Scene");
		GameObject[] buttons = Scene.Buttons (level.gameObject, 4);
		Scene.Join (level, buttons);
		// Rubbing a part twice must count once. The dirt and tube_dirt have two parts each; the
		// other dirt, with one part, belongs to no tool's check.
		GameObject dirt = Scene.Dirt ("dirt", -2, 1, 2), other = Scene.Dirt ("other", -2, -1, 1), tubeDirt = Scene.Dirt ("tube_dirt", 2, 1, 2);
		GameObject brush = Scene.Cleaner<Shower_Drag, Collision_Color_Down> ("brush", -5, 1, level.gameObject, dirt, 0);
		brush.GetComponent<Collision_Color_Down> ().Alpha_Value = 0.2f;
		GameObject tube = Scene.Cleaner<Cloth_Drag, Collition_Tube> ("tube", 5, 1, level.gameObject, tubeDirt, 3);
		// Number 99 has no case, so the sponge only logs.
		GameObject sponge = Scene.Cleaner<Shower_Drag, CollissionScript> ("sponge", -5, -1, level.gameObject, other, 99);
		// No buttons are tapped here, so after loading, each tool's drag script is switched on
		// directly; the tube uses Cloth_Drag. The Step lets the enabling take effect before
		// rubbing.
		Scene.Load ();
		foreach (GameObject tool in new [] { brush, tube, sponge })
			((Behaviour)tool.GetComponent (tool == tube ? typeof (Cloth_Drag) : typeof (Shower_Drag))).enabled = true;
		Engine.Step ();

		// The brush over a part that is not under its check_component, and over one part twice.
		Scene.Rub (brush, other.At (), dirt.transform.GetChild (0).position, new Vector3 (-2, 2.5f, 0), dirt.transform.GetChild (0).position);
		// The other dirt keeps full alpha, while the first dirt part is faded.
		Assert.Equal (1, Alpha (other.transform.GetChild (0).gameObject));
		Assert.Equal (0, Alpha (dirt.transform.GetChild (0).gameObject));
		Engine.Run (4);
		// After one counted part of two, the brush keeps its script, and the second button has no
		// Enable_tk2dbutton yet.
		Assert.NotNull (brush.GetComponent<Collision_Color_Down> ());
		Assert.Null (buttons [1].GetComponent<Enable_tk2dbutton> ());
		// Rubbing the second part completes the count. Case 0 then removes both brush scripts and
		// adds Enable_tk2dbutton to the second button.
		Scene.Rub (brush, dirt.transform.GetChild (1).position, new Vector3 (-1, 1.3f, 0));
		Engine.Run (3.5f);
		Assert.Null (brush.GetComponent<Collision_Color_Down> ());
		Assert.Null (brush.GetComponent<Shower_Drag> ());
		Assert.NotNull (buttons [1].GetComponent<Enable_tk2dbutton> ());

		// The tube fades and counts its parts; its case 3 ends the level.
		Scene.Rub (tube, tubeDirt.transform.GetChild (1).position, tubeDirt.transform.GetChild (0).position);
		Engine.Run (4);
		Assert.Null (tube.GetComponent<Collition_Tube> ());
		// A marker clone appears at the next button's position.
		Assert.Equal (level.Arrays [0].At (), GameObject.Find ("marker(Clone)").At ());

		// A number with no case only logs.
		Scene.Rub (sponge, other.At ());
		Engine.Run (3.5f);
		Assert.Contains ("Script Number is out Of Range............", Engine.Log);
		// Because no case ran, the sponge keeps its drag script.
		Assert.NotNull (sponge.GetComponent<Shower_Drag> ());
		Scene.NoExceptions ();
	}

	[Fact]
	public void LooseCleaningTools_FadeTheDustStampOrCloneMasks ()
	{
		Scene.New ();
		// This uses a load with no level object; the list it returns is not used.
		List<int> unused = Scene.LoadAt (2, () => {
			GameObject area = Scene.Sprite ("area", 0, 0);
			// The area is scaled 4, so all the rub points below fall inside the tools' Rects.
			area.transform.localScale = new Vector3 (4, 4, 1);
			GameObject[] dust = { Scene.Sprite ("dust0", -1, 1), Scene.Sprite ("dust1", 1, 1) };
			Blore_Script blower = Scene.Sprite ("blower", -5, 0).With<Blore_Script> ();
			blower.Rects = new [] { area };
			blower.Dust = dust;
			// Both fading tools lower alpha by 0.25 steps down to color_Value, 0.5. That value is
			// what the asserts expect after one two-point rub, and after it each tool has removed
			// its script.
			blower.minus_value = 0.25f;
			blower.color_Value = 0.5f;
			GameObject[] grime = { Scene.Sprite ("grime0", -1, -1), Scene.Sprite ("grime1", 1, -1) };
			Broker_Drag broker = Scene.Sprite ("broker", 5, 0).With<Broker_Drag> ();
			broker.gameObject.Off<Up> ();
			broker.Rects = new [] { area };
			broker.Dust = grime;
			broker.minus_value = 0.25f;
			broker.color_Value = 0.5f;
			Drag_Cleaning stamp = Scene.Sprite ("stamp", 0, -4).With<Drag_Cleaning> ();
			stamp.Rects = new [] { area };
			stamp.depth_mask = Scene.Sprite ("mask", 0, -20);
			Scene.Sprite ("DepthMask", 0, 20);
			// The PolygonCollider2D is added before Drag1.
			Scene.Sprite ("wiper", 5, -4).With<PolygonCollider2D> ().gameObject.With<Drag1> ();
		});
		GameObject blowerTool = GameObject.Find ("blower"), brokerTool = GameObject.Find ("broker");

		Scene.Rub (blowerTool, new Vector3 (0, 0.5f, 0), new Vector3 (0.5f, 0.5f, 0));
		Assert.Equal (0.5f, Alpha (GameObject.Find ("dust1")), 3);
		Assert.Null (blowerTool.GetComponent<Blore_Script> ());
		Scene.Rub (brokerTool, new Vector3 (0, 0.5f, 0), new Vector3 (0.5f, 0.5f, 0));
		Assert.Equal (0.5f, Alpha (GameObject.Find ("grime0")), 3);
		Assert.Null (brokerTool.GetComponent<Broker_Drag> ());
		Engine.Run (1.5f);
		// The broker started with Up disabled, yet 1.5 seconds after finishing it is above y 5.
		Assert.True (brokerTool.At ().y > 5);

		// Mask clones are counted before and after, so only the ones the stamp makes are measured;
		// a one-point rub must add more than three.
		int masks = Engine.Objects ().Count (g => g.name == "mask(Clone)");
		Scene.Rub (GameObject.Find ("stamp"), new Vector3 (0, -1, 0));
		Assert.True (Engine.Objects ().Count (g => g.name == "mask(Clone)") > masks + 3);
		// The stamp returns to its start, (0, -4).
		Assert.Equal (new Vector3 (0, -4, 0), GameObject.Find ("stamp").At ());
		Scene.Tap (new Vector3 (5, -4, 0));
		// Tapping the wiper at (5, -4) leaves exactly one DepthMask clone, and it sits at the tap
		// point.
		Assert.Single (Engine.Objects (), g => g.name == "DepthMask(Clone)" && g.At () == new Vector3 (5, -4, 0));
		Scene.NoExceptions ();
	}
}
