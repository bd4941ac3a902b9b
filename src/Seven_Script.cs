/*
 * Runs a four-step scene in which step buttons bounce in one after another, each press sends a
 * matching tool to its spot, and the tool methods unlock the next button until the completion
 * object bounces back in. Awake records every element's authored position as a spawned marker, and
 * later tweens target those markers. Arrays needs at least ten entries: 0 and 1 are where
 * Button_Next and Button_Back burst, 2 to 5 are step buttons, and 6 to 9 are their tools. Progress
 * passes through iTween oncomplete callbacks, Invoke timers and added Enable_tk2dbutton
 * components, with imgNumber the only counter.
 */
using UnityEngine;

public class Seven_Script : MonoBehaviour {

	public GameObject Particles1, Particles2, Particles3, Particles4;
	public GameObject[] Arrays, ImageArray, LeftRighUpDown;
	/// <summary>
	/// One marker per Arrays entry at the same index, cloned from tempObjectUse; its transform
	/// keeps where that entry sat before Start moved anything.
	/// </summary>
	GameObject[] ArrayPosition;
	public GameObject tempObjectUse;
	/// <summary>
	/// Index of the step button whose arrival burst plays next; starts at the first step button, 2,
	/// and reaches 6 once all four have arrived.
	/// </summary>
	int imgNumber = 2;

	void Awake () {
		// Awake runs before Start, so these markers capture the authored positions before Start
		// pushes Arrays[0] to x = 10; without that order Complete_Scene would have no return
		// target.
		ArrayPosition = new GameObject[Arrays.Length];
		for(int i=0; i < Arrays.Length; i++) {
			ArrayPosition[i] = Instantiate(tempObjectUse, Arrays[i].transform.position, Quaternion.identity) as GameObject;
		}
		// Step buttons stay unclickable until their turn: Arrays[2] is unlocked by
		// Buttons_Coming_Ending, and Arrays[3] and Arrays[5] by Tool11 and Tool33.
		for(int i=2; i < 6; i++) {
			Arrays[i].GetComponent<tk2dButton>().enabled = false;
		}
		imgNumber = 2;
	}

	void Start () {
		// The four side objects are parked 10 units off-centre, one on each side.
		LeftRighUpDown[0].transform.position = new Vector3(-10, 0, 0);
		LeftRighUpDown[1].transform.position = new Vector3(10, 0, 0);
		LeftRighUpDown[2].transform.position = new Vector3(0, 10, 0);
		LeftRighUpDown[3].transform.position = new Vector3(0, -10, 0);
		// Keeps its y but moves x to 10; Complete_Scene later bounces it back to its marker.
		Arrays[0].transform.position = new Vector3(10, Arrays[0].transform.position.y, 0);
		Buttons_Coming();

		Invoke("AdsShow", 4);
	}

	void AdsShow() {
	}

	void Buttons_Coming() {
		// Each tween lasts 2 s and is delayed i - 2 s, so buttons 2, 3, 4 and 5 start at 0, 1, 2
		// and 3 s and finish in that order at 2, 3, 4 and 5 s. Buttons_Coming_Ending depends on
		// that order.
		for(int i=2; i < 6; i++) {
			iTween.MoveTo(Arrays[i], iTween.Hash("Position", ArrayPosition[i].transform.position, 
			                                     "time", 2.0f, 
			                                     "delay", i - 2f, 
			                                     "easetype", iTween.EaseType.easeOutBounce, 
			                                     "oncomplete", "Buttons_Coming_Ending",
			                                     "oncompletetarget", gameObject));
		}
	}

	void Buttons_Coming_Ending() {
		// Runs once per arriving button, and because arrivals come in index order, imgNumber names
		// the button that just landed. Trace: arrivals one to three burst on Arrays[2], [3] and
		// [4] and leave imgNumber at 3, 4 and 5, so the unlock fires on the third arrival at about
		// 4 s; the fourth bursts on Arrays[5] and takes imgNumber to 6, skipping it.
		GameObject particles_Temp = Instantiate(Particles3, Arrays[imgNumber].transform.position, Quaternion.identity) as GameObject;
		// Sorting order 100 puts the burst ahead of sprites with lower orders in its sorting
		// layer.
		particles_Temp.GetComponent<Renderer>().sortingOrder = 100;
		imgNumber++;
		if(imgNumber == 5) {
			Arrays[2].AddComponent<Enable_tk2dbutton>();
		}
	}
	
	void Button1 () {

		// Halts any iTween still running on the button before Rotation1 is added.
		iTween.Stop(Arrays[2]);
		Arrays[2].AddComponent<Rotation1>();
		GameObject particles_Temp = Instantiate(Particles2, Arrays[2].transform.position, Quaternion.identity) as GameObject;
		particles_Temp.GetComponent<Renderer>().sortingOrder = 100;
		// Disabling the button at once stops a second press from adding another Rotation1 and
		// resending the tool.
		Arrays[2].GetComponent<tk2dButton>().enabled = false;
		// Each button's tool sits four slots later in Arrays, so Arrays[6] belongs to Arrays[2];
		// it lands after a 1 s delay plus 2 s of travel.
		iTween.MoveTo(Arrays[6], iTween.Hash("Position", ArrayPosition[6].transform.position, 
		                                     "time", 2.0f, 
		                                     "delay", 1f, 
		                                     "easetype", iTween.EaseType.easeOutBounce, 
		                                     "oncomplete", "not",
		                                     "oncompletetarget", gameObject));
	}

	void Button2 () {

		// Same flow as Button1, for the second button and tool Arrays[7].
		iTween.Stop(Arrays[3]);
		Arrays[3].AddComponent<Rotation1>();
		GameObject particles_Temp = Instantiate(Particles2, Arrays[3].transform.position, Quaternion.identity) as GameObject;
		particles_Temp.GetComponent<Renderer>().sortingOrder = 100;
		Arrays[3].GetComponent<tk2dButton>().enabled = false;
		iTween.MoveTo(Arrays[7], iTween.Hash("Position", ArrayPosition[7].transform.position, 
		                                     "time", 2.0f, 
		                                     "delay", 1f, 
		                                     "easetype", iTween.EaseType.easeOutBounce, 
		                                     "oncomplete", "not",
		                                     "oncompletetarget", gameObject));
	}

	void Button3 () {

		// Same flow as Button1, for the third button and tool Arrays[8].
		iTween.Stop(Arrays[4]);
		Arrays[4].AddComponent<Rotation1>();
		GameObject particles_Temp = Instantiate(Particles2, Arrays[4].transform.position, Quaternion.identity) as GameObject;
		particles_Temp.GetComponent<Renderer>().sortingOrder = 100;
		Arrays[4].GetComponent<tk2dButton>().enabled = false;
		iTween.MoveTo(Arrays[8], iTween.Hash("Position", ArrayPosition[8].transform.position, 
		                                     "time", 2.0f, 
		                                     "delay", 1f, 
		                                     "easetype", iTween.EaseType.easeOutBounce, 
		                                     "oncomplete", "not",
		                                     "oncompletetarget", gameObject));
	}

	void Button4 () {

		// Same flow as Button1, for the fourth button and tool Arrays[9].
		iTween.Stop(Arrays[5]);
		Arrays[5].AddComponent<Rotation1>();
		GameObject particles_Temp = Instantiate(Particles2, Arrays[5].transform.position, Quaternion.identity) as GameObject;
		particles_Temp.GetComponent<Renderer>().sortingOrder = 100;
		Arrays[5].GetComponent<tk2dButton>().enabled = false;
		iTween.MoveTo(Arrays[9], iTween.Hash("Position", ArrayPosition[9].transform.position, 
		                                     "time", 2.0f, 
		                                     "delay", 1f, 
		                                     "easetype", iTween.EaseType.easeOutBounce, 
		                                     "oncomplete", "not",
		                                     "oncompletetarget", gameObject));
	}

	public void Tool1() {
		// Found by name on each call; GameObject.Find returns null when no active object has that
		// name, and GetComponent on it then throws.
		GameObject.Find("sicer").GetComponent<Sicer_Drag>().enabled = true;
	}

	public void Tool11() {
		// Unlocks the second step button through an added Enable_tk2dbutton, then turns on Up for
		// the first tool.
		Arrays[3].AddComponent<Enable_tk2dbutton>();
		Arrays[6].GetComponent<Up>().enabled = true;
	}

	public void Tool2() {
		// Makes sicer pressable and turns on its arrow; Sprite_Change later disables that button
		// again and destroys the arrow.
		GameObject.Find("sicer").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("Arrow").GetComponent<Arrow_Indication>().enabled = true;
	}
	
	void Sprite_Change() {
		// sicer is locked first so it cannot retrigger, then given the Sprite loaded from
		// Resources path "2"; Resources.Load returns null when no Sprite exists there.
		GameObject.Find("sicer").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("sicer").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("2");
		Destroy(GameObject.Find("Arrow"));
		iTween.MoveTo(GameObject.Find("baby"), iTween.Hash(
			"position",GameObject.Find("baby_p").transform.position,        
			"time",0.5f, 
			"delay",0.0f, 
			"easetype",iTween.EaseType.linear,  
			"looptype",iTween.LoopType.none));
		// Tool22 runs 3 s later, well after the 0.5 s baby tween has ended.
		Invoke("Tool22",3);
	}

	public void Tool22 () {
		// sicer_capture waits 0.7 s, then moves for 1 s while turning to z = 0 over 0.5 s; sicer
		// meanwhile moves and turns to z = 44.07 over 0.5 s with no delay.
		iTween.MoveTo(GameObject.Find("sicer_capture"), iTween.Hash(
			"position",GameObject.Find("sicer_capturep").transform.position,        
			"time",1.0f, 
			"delay",0.7f, 
			"easetype",iTween.EaseType.linear,  
			"looptype",iTween.LoopType.none));
		iTween.RotateTo(GameObject.Find("sicer_capture"), iTween.Hash("z", 0f, 
		                                                              "time", 0.5f, 
		                                                              "delay", 0.7f, 
		                                                              "easetype", iTween.EaseType.linear, 
		                                                              "looptype", iTween.LoopType.none));
		iTween.MoveTo(GameObject.Find("sicer"), iTween.Hash(
			"position",GameObject.Find("sicer_p").transform.position,        
			"time",0.5f, 
			"delay",0.0f, 
			"easetype",iTween.EaseType.linear,  
			"looptype",iTween.LoopType.none));

		iTween.RotateTo(GameObject.Find("sicer"), iTween.Hash("z", 44.07f, 
		                                                              "time", 0.5f, 
		                                                              "delay", 0.0f, 
		                                                              "easetype", iTween.EaseType.linear, 
		                                                              "looptype", iTween.LoopType.none));
		// Complete_Scene at 2 s comes after the longest tween above, which ends at 0.7 + 1 = 1.7
		// s.
		Invoke("Complete_Scene", 2);
	}

	public void Tool3() {
		Arrays[8].GetComponent<Knife_Move1>().enabled = true;
		// Knife_Move1 runs for 10 s before Tool33 lifts the tool with Up and unlocks the fourth
		// step button.
		Invoke("Tool33", 10);
	}

	public void Tool33 () {
		Arrays[8].GetComponent<Up>().enabled = true;
		Arrays[5].AddComponent<Enable_tk2dbutton>();
	}

	public void Tool4() {
		Arrays[9].GetComponent<Knife_Move1>().enabled = true;
		// Same 10 s wait as Tool3, but Tool44 only lifts the tool.
		Invoke("Tool44", 10);
	}

	void Tool44 () {
		Arrays[9].GetComponent<Up>().enabled = true;
	}
	
	void ImageEffects () {
		// Each tire is found by name and given a new Rotation1; calling this again would add
		// another.
		GameObject.Find("tire1").AddComponent<Rotation1>();
		GameObject.Find("tire2").AddComponent<Rotation1>();
		GameObject.Find("tire3").AddComponent<Rotation1>();
		GameObject.Find("tire4").AddComponent<Rotation1>();
	}
	
	// End of the scene with complete
	void Complete_Scene () {
		// Arrays[0] bounces from x = 10, set in Start, back to its marker over 1 s, and
		// Complete_Scene1 then bursts at that marker.
		iTween.MoveTo(Arrays[0], iTween.Hash("Position", ArrayPosition[0].transform.position, 
		                                     "time", 1.0f, 
		                                     "delay", 0f, 
		                                     "easetype", iTween.EaseType.easeOutBounce, 
		                                     "oncomplete", "Complete_Scene1",
		                                     "oncompletetarget", gameObject));
	}
	
	void Complete_Scene1 () {
		GameObject particles_Temp = Instantiate(Particles3, ArrayPosition[0].transform.position, Quaternion.identity) as GameObject;
		particles_Temp.GetComponent<Renderer>().sortingOrder = 100;
	}

	// Button After particle show for next scene use
	void Button_Next () {
		GameObject particles_Temp = Instantiate(Particles2, Arrays[0].transform.position, Quaternion.identity) as GameObject;
		particles_Temp.GetComponent<Renderer>().sortingOrder = 100;
		// The 2 s wait lets the burst play before the scene is replaced.
		Invoke("Next_Scene", 2.0f);
	}
	
	// Next scene use only
	void Next_Scene () {
		// Loads by build index, so the following scene must be the next entry in the build list.
		Application.LoadLevel(Application.loadedLevel + 1);
	}
	
	// Button After particle show for back scene use
	void Button_Back () {
		GameObject particles_Temp = Instantiate(Particles2, Arrays[1].transform.position, Quaternion.identity) as GameObject;
		particles_Temp.GetComponent<Renderer>().sortingOrder = 100;
		Invoke("Back_Scene", 2.0f);
	}
	
	// Back scene use only
	void Back_Scene () {
		// The previous build-list entry; at index 0 this asks for index -1.
		Application.LoadLevel(Application.loadedLevel - 1);
	}
}
