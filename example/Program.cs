using System;
using UnityEngine;

/// <summary>
/// The start: builds the main menu, runs it until its buttons have arrived, presses Play, runs
/// until level 1 is asked for, and prints the log.
/// </summary>
public static class Program
{
	public static void Main ()
	{
		Engine.Reset ();
		Engine.LoadScene = level => Console.WriteLine ("the host is asked for level " + level);
		Main_Manue menu = MainMenu.Build ();
		Vector3[] home = Array.ConvertAll (menu.Arrays, b => b.transform.position);

		bool[] arrived = new bool[home.Length];
		for (int frame = 0; frame < 60 * 14; frame++) {
			Engine.Step ();
			for (int i = 0; i < home.Length; i++)
				if (!arrived [i] && menu.Arrays [i].transform.position == home [i]) {
					arrived [i] = true;
					Engine.Log.Add (string.Format ("{0:F1}s: {1} is home at {2}", Engine.time, menu.Arrays [i].name, home [i]));
				}
		}

		Engine.Log.Add (string.Format ("{0:F1}s: Play pressed", Engine.time));
		Engine.Press (home [0]);
		Engine.Step ();
		Engine.Release ();
		Engine.Step ();
		Engine.Run (2.5f);

		Console.WriteLine ("--- log ---");
		foreach (string line in Engine.Log)
			Console.WriteLine (line);
	}
}
