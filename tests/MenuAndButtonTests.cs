/*
 * Checks the menu, level-button, final-scene, music and ad components in simulated scenes. Each
 * fact builds objects with Scene, activates them with Scene.Load and replaces Engine.LoadScene so
 * scene requests are recorded or rebuild the level. Taps, SendMessage calls and Engine.Run drive
 * the components. The asserts read the engine log, particle clones counted by name, GameManager
 * fields and object state. Buttons is rebuilt on every load in the level-button fact, because each
 * load is expected to bring a new set of objects.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuAndButtonTests
{
	/// <summary>
	/// Counts objects with exactly this name; spawned particles are named like "Particles2(Clone)".
	/// </summary>
	static int Count (string name) { return Engine.Objects ().Count (g => g.name == name); }

	[Fact]
	public void PictureChoice_SlidesPicturesRoundBothWays_AndAChoiceAsksForLevelTwo ()
	{
		Scene.New ();
		Selection_Script choice = Scene.Object ("selection").With<Selection_Script> ();
		choice.Arrays = new GameObject[4];
		for (int i = 0; i < 4; i++)
			choice.Arrays [i] = Scene.Sprite ("picture" + i, i == 0 ? 0 : 20, 0);
		choice.tempObjectUse = Scene.Object ("marker");
		choice.Particles1 = Scene.Particles ("Particles1");
		choice.Particles2 = Scene.Particles ("Particles2");
		choice.Particles4 = Scene.Particles ("Particles4");
		Scene.Button ("button_Next", 5, 0, choice.gameObject, "ImageIndexPlus");
		Scene.Button ("button_Back", -5, 0, choice.gameObject, "ImageIndexMinus");
		Scene.Load ();
		int asked = -1;
		Engine.LoadScene = level => asked = level;

		// One next tap spawns one Particles2 clone at once; after 2.5 s picture0 has gone to y 20,
		// picture1 is at the origin and two Particles4 clones exist.
		Scene.Tap (new Vector3 (5, 0, 0));
		Assert.Equal (1, Count ("Particles2(Clone)"));
		Engine.Run (2.5f);
		Assert.Equal (20, choice.Arrays [0].At ().y, 3);
		Assert.Equal (Vector3.zero, choice.Arrays [1].At ());
		Assert.Equal (2, Count ("Particles4(Clone)"));
		// Two back taps from index 1 wrap round from 1 to 0 to 3, so picture3 ends at the origin
		// and imgCounter is 3.
		Scene.Tap (new Vector3 (-5, 0, 0));
		Engine.Run (2.5f);
		Scene.Tap (new Vector3 (-5, 0, 0));
		Engine.Run (2.5f);
		Assert.Equal (Vector3.zero, choice.Arrays [3].At ());
		Assert.Equal (3, choice.imgCounter);

		// Image4 stores 4 as the GameManager image number and asks for scene 2 only between 1.5 s
		// and 2.5 s later.
		choice.SendMessage ("Image4");
		Engine.Run (1.5f);
		Assert.Equal (4, GameManager.Instance.imageNumber);
		Assert.Equal (-1, asked);
		Engine.Run (1);
		Assert.Equal (2, asked);
		Scene.NoExceptions ();
	}

	/// <summary>The level buttons, built again each time a level loads.</summary>
	static void Buttons ()
	{
		// next asks for scene 4 after its press delay of 1 s and spawns its particles at once.
		NextBack_Buttons next = Scene.Sprite ("next", -5, 3).With<NextBack_Buttons> ();
		next.sceneNumber = 4;
		next.press_Delay = 1;
		next.Particles = Scene.Particles ();
		GameObject store = Scene.Sprite ("store", -3, 3);
		store.With<tk2dButton> ();
		store.With<NextBack_Buttons2> ();
		// pick stores selection number 3 in GameManager and asks for scene 5.
		Selection_Scrip pick = Scene.Sprite ("pick", -1, 3).With<Selection_Scrip> ();
		pick.selection_number = 3;
		pick.sceneNumber = 5;
		SetActiveAndDeAective swap = Scene.Sprite ("swap", 1, 3).With<SetActiveAndDeAective> ();
		swap.deactive_list = new [] { Scene.Sprite ("shown", 0, -3) };
		swap.active_list = new [] { Scene.Sprite ("later", 0, -3).Hidden () };
		GameObject picture = Scene.Sprite ("picture", 3, 3);
		picture.With<tk2dButton> ();
		// The picture changes through folder Dress with limit 3, and its child shoe is expected to
		// show Shoes/1.
		Sprite_Change_Best change = picture.With<Sprite_Change_Best> ();
		change.folder_name = "Dress";
		change.floder_name1 = "Shoes";
		change.limit_sprite = 3;
		Scene.Sprite ("shoe", 3, 2.5f, picture);
		Scene.Load ();
	}

	[Fact]
	public void LevelButtons_AskForTheirLevel_OpenTheirAddress_SwitchTheirLists_ChangeTheirSprite ()
	{
		Scene.New ();
		Buttons ();
		var asked = new List<int> ();
		// Each request is recorded and the buttons are built again, so the later taps have a fresh
		// set after a load.
		Engine.LoadScene = level => { asked.Add (level); Buttons (); };
		Engine.Step ();

		Scene.Tap (new Vector3 (-3, 3, 0));
		Assert.Contains ("OpenURL https://play.google.com/store/search?q=alsanex&c=apps&hl=en", Engine.Log);
		// later is left inactive by Hidden, so it is searched for in Engine.Objects instead of
		// with GameObject.Find.
		GameObject shown = GameObject.Find ("shown"), later = Engine.Objects ().First (g => g.name == "later");
		Scene.Tap (new Vector3 (1, 3, 0));
		Assert.False (shown.activeSelf);
		Assert.True (later.activeSelf);

		GameObject picture = GameObject.Find ("picture");
		string[] seen = new string[3];
		for (int i = 0; i < 3; i++) {
			Scene.Tap (new Vector3 (3, 3, 0));
			seen [i] = picture.GetComponent<SpriteRenderer> ().sprite.name;
		}
		// Three taps give Dress/1, Dress/2 and then Dress/1 again, so with limit 3 the picture
		// wraps after its second sprite.
		Assert.Equal (new [] { "Dress/1", "Dress/2", "Dress/1" }, seen);
		Assert.Equal ("Shoes/1", GameObject.Find ("shoe").GetComponent<SpriteRenderer> ().sprite.name);

		Scene.Tap (new Vector3 (-5, 3, 0));
		Assert.Equal (1, Count ("Particles(Clone)"));
		Assert.Empty (asked);
		Engine.Run (1);
		Assert.Equal (new [] { 4 }, asked);

		// One step lets the rebuilt buttons become active before pick is tapped; its request for 5
		// shows up on the following step.
		Engine.Step ();
		Scene.Tap (new Vector3 (-1, 3, 0));
		Assert.Equal (3, GameManager.Instance.selection_number);
		Engine.Step ();
		Assert.Equal (new [] { 4, 5 }, asked);
		Scene.NoExceptions ();
	}

	[Fact]
	public void FinalScene_CapsShowTheirTwoPictures_BalloonsBurst_AndTheLastSceneShows ()
	{
		Scene.New ();
		Final final = Scene.Object ("final").With<Final> ();
		for (int i = 1; i <= 5; i++) {
			// Cap i sends B1 to B5; each column has z i at y 0 and z i+5 at y -1, both at zero
			// scale.
			Scene.Button ("cap" + i, -6 + 2 * i, 3, final.gameObject, "B" + i);
			Scene.Sprite ("z" + i, -6 + 2 * i, 0).transform.localScale = Vector3.zero;
			Scene.Sprite ("z" + (i + 5), -6 + 2 * i, -1).transform.localScale = Vector3.zero;
		}
		final.Particles1 = Scene.Particles ("Particles1");
		final.Particles2 = Scene.Object ("burst_here", 0, 2);
		final.Particles3 = Scene.Particles ("Particles3");
		final.Scene_6 = Scene.Object ("Scene_6");
		final.Scene_7 = Scene.Object ("Scene_7").Hidden ();
		Ballon_Script balloon = Scene.Sprite ("balloon", 5, -3).With<Ballon_Script> ();
		balloon.Particles1 = Scene.Particles ("pop");
		Scene.Object ("rest").With<Final_Scene> ();
		Scene.Object ("eleven").With<Scene11> ();
		Scene.Load ();
		Engine.Step ();
		Assert.Contains ("DorbeVan.ShowChartboost", Engine.Log);

		// The first tap on cap1 shows z1, the second shows z6. Two taps on cap5 leave z10 at 0.8.
		// Each of the four taps spawns a Particles1 clone at the Particles2 object's spot (0, 2).
		Scene.Tap (new Vector3 (-4, 3, 0));
		Assert.Equal (Vector3.one, GameObject.Find ("z1").transform.localScale);
		Assert.Equal (Vector3.zero, GameObject.Find ("z6").transform.localScale);
		Scene.Tap (new Vector3 (-4, 3, 0));
		Assert.Equal (Vector3.one, GameObject.Find ("z6").transform.localScale);
		Scene.Tap (new Vector3 (4, 3, 0));
		Scene.Tap (new Vector3 (4, 3, 0));
		Assert.Equal (new Vector3 (0.8f, 0.8f, 1), GameObject.Find ("z10").transform.localScale);
		Assert.Equal (4, Engine.Objects ().Count (g => g.name == "Particles1(Clone)" && g.At () == new Vector3 (0, 2, 0)));

		// Balloon sent to the final object spawns one Particles3 clone; sent to the balloon, it
		// destroys the balloon by the next step and spawns one pop clone.
		final.SendMessage ("Balloon");
		Assert.Equal (1, Count ("Particles3(Clone)"));
		balloon.SendMessage ("Balloon");
		Engine.Step ();
		Assert.Null (GameObject.Find ("balloon"));
		Assert.Equal (1, Count ("pop(Clone)"));

		// Next_Scene hides Scene_6, shows Scene_7 and logs an ad request; the 5 s run lets any
		// later work finish before checking for exceptions.
		final.SendMessage ("Next_Scene");
		Assert.False (final.Scene_6.activeSelf);
		Assert.True (final.Scene_7.activeSelf);
		Assert.Contains ("DorbeVan.ShowUnityAd", Engine.Log);
		Engine.Run (5);
		Scene.NoExceptions ();
	}

	[Fact]
	public void Music_KeepsOneObjectAcrossLoads_AndDestroyOnLoadRemovesTheTaggedOne ()
	{
		Scene.New ();
		// build runs for each loaded level: a music object with a clip, an object tagged DOnLoad
		// that DestroyOnLoad is expected to remove, and the cleaner itself.
		System.Action build = () => {
			AudioSource sound = Scene.Object ("music").With<AudioSource> ();
			sound.clip = new AudioClip ();
			sound.gameObject.With<BgSoundController> ();
			Scene.Object ("old").tag = "DOnLoad";
			Scene.Object ("cleaner").With<DestroyOnLoad> ();
		};
		Scene.LoadAt (1, build);
		Engine.Step ();
		GameObject music = GameObject.Find ("music");
		Assert.Null (GameObject.Find ("old"));

		// Level 2 builds the same objects again, so the music from level 1 meets a new copy; only
		// the first object may remain, still playing.
		Engine.LoadScene = level => { build (); Scene.Load (); };
		Application.LoadLevel (2);
		Engine.Step ();
		Engine.Step ();
		Assert.Single (Engine.Objects (), g => g.name == "music");
		Assert.True (music == GameObject.Find ("music"));
		Assert.True (music.GetComponent<AudioSource> ().isPlaying);
		Assert.Null (GameObject.Find ("old"));
		Assert.Equal (2, Application.loadedLevel);
		Scene.NoExceptions ();
	}

	[Theory]
	[InlineData ("left_top", "DorbeVan.ShowAddBanner TOP_LEFT")]
	[InlineData ("top_center", "DorbeVan.ShowAddBanner TOP_CENTER")]
	[InlineData ("hide", "DorbeVan.HideAddBanner")]
	public void Ads_TheFlaggedBanner_ThenTheAds_AndTheNextInterstitialTwoSecondsLater (string flag, string banner)
	{
		Scene.New ();
		Scene.Object ("admob").With<AdmobScript> ();
		ShowAdsss ads = Scene.Object ("ads").With<ShowAdsss> ();
		Scene.Set (ads, flag, true);
		ads.unity = true;
		ads.android = true;
		Scene.Load ();
		Engine.Step ();
		Engine.Step ();
		Assert.Equal (new [] { "DorbeVan.ShowAddBanner TOP_CENTER", banner, "DorbeVan.ShowUnityAd", "AdmobScript.showInterstitial" }, Engine.Log);
		Engine.Run (2);
		Assert.Equal ("AdmobScript.RequestInterstitial", Engine.Log.Last ());
	}
}
