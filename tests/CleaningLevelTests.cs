using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class CleaningLevelTests
{
	static GameObject[] Buttons (GameObject host, int count)
	{
		var b = new GameObject[count];
		for (int i = 0; i < count; i++)
			b [i] = Scene.Button ("button" + (i + 1), -4 + 2 * i, 3.5f, host, "Button" + (i + 1));
		return b;
	}

	static void Join (MonoBehaviour level, params GameObject[][] groups)
	{
		var all = new List<GameObject> ((GameObject[])level.GetType ().GetField ("Arrays").GetValue (level));
		foreach (GameObject[] g in groups)
			all.AddRange (g);
		Scene.Set (level, "Arrays", all.ToArray ());
	}

	static Vector3[] Over (GameObject dirt)
	{
		var points = new List<Vector3> ();
		foreach (Transform part in dirt.transform)
			points.Add (part.position);
		return points.ToArray ();
	}

	static float Alpha (GameObject g) { return g.GetComponent<SpriteRenderer> ().color.a; }

	[Fact]
	public void ThirdScene_ShowerSoapShowerCloth_EndWithTheNextButtonHome ()
	{
		Scene.New ();
		Third_Scene level = null;
		GameObject[] buttons = null, dirt = new GameObject[4], tools = new GameObject[4];
		List<int> asked = Scene.LoadAt (3, () => {
			level = Scene.Level<Third_Scene> ("3rd_Scene");
			buttons = Buttons (level.gameObject, 4);
			for (int i = 0; i < 4; i++)
				dirt [i] = Scene.Dirt ("dirt" + i, -2, 1.5f - i, 3);
			tools [0] = Scene.Cleaner<Shower_Drag, CollissionScript> ("shower", -5, -2, level.gameObject, dirt [0], 0);
			tools [1] = Scene.Cleaner<Soup_Drag, CollissionScript> ("soap", -3, -2.5f, level.gameObject, dirt [1], 1);
			tools [2] = Scene.Cleaner<Shower_Drag, CollissionScript> ("shower2", 3, -2.5f, level.gameObject, dirt [2], 2);
			tools [3] = Scene.Cleaner<Cloth_Drag, CollissionScript> ("cloth", 5, -2, level.gameObject, dirt [3], 3);
			Join (level, buttons, tools);
		});
		Vector3 nextHome = level.Arrays [0].At ();

		Engine.Run (6);
		for (int i = 0; i < 4; i++) {
			Assert.True (buttons [i].GetComponent<tk2dButton> ().enabled);
			Scene.Tap (buttons [i].At ());
			Engine.Run (3.5f);
			Vector3 home = tools [i].At ();
			if (i == 1) {
				Engine.Press (home);
				Engine.Run (1);
				Assert.NotEqual (0, tools [1].transform.eulerAngles.z, 0);
				Engine.Release ();
				Engine.Step ();
			}
			Scene.Rub (tools [i], Over (dirt [i]));
			Engine.Run (2.5f);
			Assert.Equal (0, Alpha (dirt [i].transform.GetChild (2).gameObject), 2);
			Assert.False (i < 3 && buttons [i + 1].GetComponent<tk2dButton> ().enabled);
			Engine.Run (1);
			Assert.True (tools [i].At ().y > home.y);
		}
		Assert.Equal (0, Alpha (GameObject.Find ("Arrow")));
		Engine.Run (1.5f);
		Scene.Completes (level.Arrays [0], nextHome, asked, 4);
	}
}
