/*
 * Plays an opening sequence on a menu. At Start, each item in Arrays leaves a tempObjectUse copy
 * at its starting place, the first three items are pushed 10 units away, and the object named
 * "name" scales up. Completion callbacks then form a chain: Coming_Buttons1 bursts particles and
 * bounces item 0 home, and each later step lands the next item and starts the one after, up to
 * item 2. PlayGame, MoreGame and RateGame have no callers in this class.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Main_Manue : MonoBehaviour {

	public GameObject Particles1,Particles2,Particles3,Particles4;
	public GameObject[] Arrays;
	/// <summary>
	/// These copies stay where the items first stood, so they hold the return targets after the
	/// items are moved away.
	/// </summary>
	private GameObject[] ArrayPosition;
	public GameObject tempObjectUse;

	void Start () {
		DorbeVan.ShowChartboost ();
		
		ArrayPosition = new GameObject[Arrays.Length];

		for(int i=0;i<Arrays.Length;i++)
		{
			ArrayPosition[i] = Instantiate (tempObjectUse, Arrays[i].transform.position, Quaternion.identity) as GameObject; 
		}
		// Item 0 goes 10 units up, item 1 goes left and item 2 goes right, so Arrays must hold at
		// least three items.
		Arrays [0].transform.localPosition = new Vector2 (Arrays[0].transform.position.x, Arrays[0].transform.position.y+10);
		Arrays [1].transform.localPosition = new Vector2 (Arrays[1].transform.position.x+(-10), Arrays[1].transform.position.y);
		Arrays [2].transform.localPosition = new Vector2 (Arrays[2].transform.position.x+(10), Arrays[2].transform.position.y);
		// The scale runs for a 0.5 s delay plus 3 s, and each return runs for a 1 s delay plus 2
		// s. Item 2 therefore lands about 3.5 + 3 × 3 = 12.5 s after Start.
		iTween.ScaleTo (GameObject.Find("name"), iTween.Hash ("x", 1f, "y", 1f,"time",3f,"delay",0.5f,"easeType",iTween.EaseType.linear,"oncomplete","Coming_Buttons1","oncompletetarget",gameObject));
	}

	void Coming_Buttons1()
	{
		GameObject ss = Instantiate(Particles4,GameObject.Find("name").transform.position,Quaternion.identity) as GameObject;
		// Sorting order 100 draws the burst above renderers with a lower order in the same sorting
		// layer.
		ss.GetComponent<Renderer>().sortingOrder = 100;

		GameObject se = Instantiate(Particles1,GameObject.Find("name").transform.position,Quaternion.identity) as GameObject;
		se.GetComponent<Renderer>().sortingOrder = 100;
		GameObject.Find("name").AddComponent<LeftArrowEffect>();

		// When this bounce completes it calls Coming_Buttons2, which lands item 1, and
		// Coming_Buttons3 then lands item 2.
		iTween.MoveTo (Arrays[0], iTween.Hash("Position", ArrayPosition[0].transform.position, "time",2f,"delay",1.0f,"easeType",iTween.EaseType.easeOutBounce,"OnComplete","Coming_Buttons2","OnCompleteTarget",gameObject));
	}
	void Coming_Buttons2()
	{
		GameObject ss = Instantiate(Particles3,Arrays[0].transform.position,Quaternion.identity) as GameObject;
		ss.GetComponent<Renderer>().sortingOrder = 100;
		iTween.MoveTo (Arrays[1], iTween.Hash("Position", ArrayPosition[1].transform.position, "time",2f,"delay",1.0f,"easeType",iTween.EaseType.easeOutBounce,"OnComplete","Coming_Buttons3","OnCompleteTarget",gameObject));
	}
	void Coming_Buttons3()
	{
		GameObject ss = Instantiate(Particles3,Arrays[1].transform.position,Quaternion.identity) as GameObject;
		ss.GetComponent<Renderer>().sortingOrder = 100;
		iTween.MoveTo (Arrays[2], iTween.Hash("Position", ArrayPosition[2].transform.position, "time",2f,"delay",1.0f,"easeType",iTween.EaseType.easeOutBounce,"OnComplete","Coming_Buttons4","OnCompleteTarget",gameObject));
	}
	void Coming_Buttons4()
	{
		// This is the final step: a particle burst at item 2 with no further tween.
		GameObject ss = Instantiate(Particles3,Arrays[2].transform.position,Quaternion.identity) as GameObject;
		ss.GetComponent<Renderer>().sortingOrder = 100;
	}
	void PlayGame()
	{
		// Particles2 appears at item 0 and is destroyed after 2 s, the same delay after which
		// scene index 1 loads.
		GameObject ss = Instantiate(Particles2,Arrays[0].transform.position,Quaternion.identity) as GameObject;
		Destroy(ss,2f);
		Invoke ("NextScene", 2f);
	}

	void NextScene()
	{
		Application.LoadLevel (1);
	}
	void MoreGame()
	{
		// Opens the page through the platform's URL handler, and the scene keeps running.
		Application.OpenURL ("https://play.google.com/store/search?q=com.CaltaVia.RainBowCakeMaker&hl=en");
	}
	void RateGame()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.caltavia.chickengravymaker&hl=en");
	}
}
