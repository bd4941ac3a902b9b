/*
 * Builds the main menu with MainMenu.Build and replaces Engine.LoadScene so a scene request is
 * only recorded. The fact then checks the buttons after 13 s, the ad and arrow effect, the two
 * address taps, and the delayed play request.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests
{
	[Fact]
	public void PlayAsksForLevelOneAfterItsParticles_MoreAndRateOpenTheirAddresses ()
	{
		Scene.New ();
		int asked = -1;
		// asked stays -1 until the menu asks for a scene, so the fact can tell when the request
		// happens.
		Engine.LoadScene = level => asked = level;
		Main_Manue menu = MainMenu.Build ();
		Vector3[] home = System.Array.ConvertAll (menu.Arrays, b => b.transform.position);
		Engine.Run (13f);
		for (int i = 0; i < 3; i++)
			Assert.Equal (home [i], menu.Arrays [i].transform.position);
		Assert.Contains ("DorbeVan.ShowChartboost", Engine.Log);
		Assert.NotNull (GameObject.Find ("name").GetComponent<LeftArrowEffect> ());

		Scene.Tap (home [1]);
		Scene.Tap (home [2]);
		Assert.Contains (Engine.Log, l => l.StartsWith ("OpenURL https://play.google.com/store/search"));
		Assert.Contains (Engine.Log, l => l.StartsWith ("OpenURL https://play.google.com/store/apps/details"));

		Scene.Tap (home [0]);
		Assert.NotNull (GameObject.Find ("Particles2(Clone)"));
		// The request for level 1 comes between 1.5 s and 2.5 s after the play tap, after its
		// particles appear.
		Engine.Run (1.5f);
		Assert.Equal (-1, asked);
		Engine.Run (1f);
		Assert.Equal (1, asked);
		Assert.Equal (1, Application.loadedLevel);
		Assert.Null (GameObject.Find ("Main_Manue"));
		Scene.NoExceptions ();
	}
}
