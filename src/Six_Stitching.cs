/*
 * Runs a four-step scene in which step buttons bounce in, each press sends its tool to a recorded
 * spot, and T1_Coming to T3_Coming make the arrived tool draggable. The Tool methods then use
 * Invoke timers to turn on Up for a finished tool and add Enable_tk2dbutton to the next button,
 * chaining step one to step two to step three. Tool33 and Tool4 each call Complete_Scene three
 * seconds after Up. Awake's markers, cloned from tempObjectUse at each Arrays position, are the
 * targets of every MoveTo, so Arrays needs at least ten entries with each tool four slots after
 * its button.
 */
using UnityEngine;

public class Six_Stitching : MonoBehaviour {
	
	public GameObject Particles1, Particles2, Particles3, Particles4;
	public GameObject[] Arrays, ImageArray, LeftRighUpDown;
	/// <summary>
	/// Markers matching Arrays by index, recording positions as they were at Awake.
	/// </summary>
	GameObject[] ArrayPosition;
	public GameObject tempObjectUse;
	/// <summary>
	/// Next button to receive an arrival burst; 2 through 6 over the four arrivals.
	/// </summary>
	int imgNumber = 2;
	
	
	void Awake () {
		// Awake precedes Start, so these positions are taken before Arrays[0] is pushed to x = 10.
		ArrayPosition = new GameObject[Arrays.Length];
		for(int i=0; i < Arrays.Length; i++) {
			ArrayPosition[i] = Instantiate(tempObjectUse, Arrays[i].transform.position, Quaternion.identity) as GameObject;
		}
		// Step buttons start locked; Arrays[2] is unlocked on arrival, and Arrays[3] and Arrays[4]
		// by Tool11 and Tool22.
		for(int i=2; i < 6; i++) {
			Arrays[i].GetComponent<tk2dButton>().enabled = false;
		}
		imgNumber = 2;
	}
	
	void Start () {
		LeftRighUpDown[0].transform.position = new Vector3(-10, 0, 0);
		LeftRighUpDown[1].transform.position = new Vector3(10, 0, 0);
		LeftRighUpDown[2].transform.position = new Vector3(0, 10, 0);
		LeftRighUpDown[3].transform.position = new Vector3(0, -10, 0);
		// x is set to 10 so Complete_Scene can bounce it back to its marker.
		Arrays[0].transform.position = new Vector3(10, Arrays[0].transform.position.y, 0);
		Buttons_Coming();
		
		Invoke("AdsShow", 4);
	}
	
	void AdsShow() {
	}
	
	void Buttons_Coming() {
		// Staggered delays of 0, 1, 2 and 3 s with 2 s durations make the buttons land in index
		// order.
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
		// Arrivals in index order keep imgNumber on the button that just landed; the third arrival
		// lifts it to 5 and unlocks Arrays[2] at about 4 s, and the fourth lifts it to 6.
		GameObject particles_Temp = Instantiate(Particles3, Arrays[imgNumber].transform.position, Quaternion.identity) as GameObject;
		particles_Temp.GetComponent<Renderer>().sortingOrder = 100;
		imgNumber++;
		if(imgNumber == 5) {
			Arrays[2].AddComponent<Enable_tk2dbutton>();
		}
	}
	
	void Button1 () {
		
		// Clears any iTween still running on the button before it spins.
		iTween.Stop(Arrays[2]);
		Arrays[2].AddComponent<Rotation1>();
		GameObject particles_Temp = Instantiate(Particles2, Arrays[2].transform.position, Quaternion.identity) as GameObject;
		particles_Temp.GetComponent<Renderer>().sortingOrder = 100;
		// Locked right away so a second press cannot resend the tool.
		Arrays[2].GetComponent<tk2dButton>().enabled = false;
		// Tool Arrays[6] lands after 1 s delay plus 2 s travel, and only then does T1_Coming make
		// it draggable.
		iTween.MoveTo(Arrays[6], iTween.Hash("Position", ArrayPosition[6].transform.position, 
		                                     "time", 2.0f, 
		                                     "delay", 1f, 
		                                     "easetype", iTween.EaseType.easeOutBounce, 
		                                     "oncomplete", "T1_Coming",
		                                     "oncompletetarget", gameObject));
	}
	
	void Button2 () {
		
		iTween.Stop(Arrays[3]);
		Arrays[3].AddComponent<Rotation1>();
		GameObject particles_Temp = Instantiate(Particles2, Arrays[3].transform.position, Quaternion.identity) as GameObject;
		particles_Temp.GetComponent<Renderer>().sortingOrder = 100;
		Arrays[3].GetComponent<tk2dButton>().enabled = false;
		// Same as Button1; T2_Coming runs when tool Arrays[7] arrives.
		iTween.MoveTo(Arrays[7], iTween.Hash("Position", ArrayPosition[7].transform.position, 
		                                     "time", 2.0f, 
		                                     "delay", 1f, 
		                                     "easetype", iTween.EaseType.easeOutBounce, 
		                                     "oncomplete", "T2_Coming",
		                                     "oncompletetarget", gameObject));
	}
	
	void Button3 () {
		
		iTween.Stop(Arrays[4]);
		Arrays[4].AddComponent<Rotation1>();
		GameObject particles_Temp = Instantiate(Particles2, Arrays[4].transform.position, Quaternion.identity) as GameObject;
		particles_Temp.GetComponent<Renderer>().sortingOrder = 100;
		Arrays[4].GetComponent<tk2dButton>().enabled = false;
		// Same as Button1; T3_Coming runs when tool Arrays[8] arrives.
		iTween.MoveTo(Arrays[8], iTween.Hash("Position", ArrayPosition[8].transform.position, 
		                                     "time", 2.0f, 
		                                     "delay", 1f, 
		                                     "easetype", iTween.EaseType.easeOutBounce, 
		                                     "oncomplete", "T3_Coming",
		                                     "oncompletetarget", gameObject));
	}
	
	void Button4 () {

		iTween.Stop(Arrays[5]);
		Arrays[5].AddComponent<Rotation1>();
		GameObject particles_Temp = Instantiate(Particles2, Arrays[5].transform.position, Quaternion.identity) as GameObject;
		particles_Temp.GetComponent<Renderer>().sortingOrder = 100;
		Arrays[5].GetComponent<tk2dButton>().enabled = false;
		// Same as Button1 for tool Arrays[9].
		iTween.MoveTo(Arrays[9], iTween.Hash("Position", ArrayPosition[9].transform.position, 
		                                     "time", 2.0f, 
		                                     "delay", 1f, 
		                                     "easetype", iTween.EaseType.easeOutBounce, 
		                                     "oncomplete", "T4_Coming",
		                                     "oncompletetarget", gameObject));
	}

	void T1_Coming () {
		// Dragging is enabled only on arrival, so the tool cannot be dragged while it is still
		// bouncing in.
		Arrays[6].GetComponent<Needle_Drag>().enabled = true;
	}

	void T2_Coming () {
		Arrays[7].GetComponent<Soof_Drag>().enabled = true;
	}

	void T3_Coming () {
		Arrays[8].GetComponent<Bandage_Drag>().enabled = true;
	}
	
	void T4_Coming () {
	}

	public void Tool1() {
		// Waits 1 s before Tool11 runs.
		Invoke("Tool11", 1);
	}
	
	public void Tool11 () {
		// Unlocks the second step button and lifts the first tool with Up.
		Arrays[3].AddComponent<Enable_tk2dbutton>();
		Arrays[6].GetComponent<Up>().enabled = true;
	}
	
	public void Tool2() {
		// Knife_Move1 gets 3 s before Tool22 lifts the tool and unlocks the third step button.
		Arrays[7].GetComponent<Knife_Move1>().enabled = true;
		Invoke("Tool22", 3);
	}

	public void Tool22() {
		Arrays[4].AddComponent<Enable_tk2dbutton>();
		Arrays[7].GetComponent<Up>().enabled = true;
	}

	public void Tool3() {
		// Knife_Move1 gets 3 s before Tool33 lifts the tool.
		Arrays[8].GetComponent<Knife_Move1>().enabled = true;
		Invoke("Tool33", 3);
	}
	
	public void Tool33 () {
		Arrays[8].GetComponent<Up>().enabled = true;
		// Completion starts 3 s after the third tool lifts, 6 s after Tool3.
		Invoke("Complete_Scene", 3);
	}
	
	public void Tool4() {
		// Lifts the fourth tool at once and starts completion 3 s later.
		Arrays[9].GetComponent<Up>().enabled = true;
		Invoke("Complete_Scene", 3);
	}
	void Tool44 () {
	}
	
	void ImageEffects () {
		// Each tire found by name receives a fresh Rotation1.
		GameObject.Find("tire1").AddComponent<Rotation1>();
		GameObject.Find("tire2").AddComponent<Rotation1>();
		GameObject.Find("tire3").AddComponent<Rotation1>();
		GameObject.Find("tire4").AddComponent<Rotation1>();
	}
	
	// End of the scene with complete
	void Complete_Scene () {
		// Arrays[0] bounces from x = 10 back to its marker over 1 s, and Complete_Scene1 then
		// bursts there.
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
		// The 2 s delay lets the burst play before the scene switch.
		Invoke("Next_Scene", 2.0f);
	}
	
	// Next scene use only
	void Next_Scene () {
		// Next scene by build index.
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
		// Previous scene by build index.
		Application.LoadLevel(Application.loadedLevel - 1);
	}
}
