/*
 * Runs a scene in which four step buttons bounce in one after another, each press spins its button
 * and sends the matching tool to its recorded spot, and the Tool methods switch on the component
 * that drives each tool's own behaviour. Awake clones tempObjectUse at every Arrays position as a
 * marker, and all later MoveTo calls target those markers. Arrays therefore needs at least ten
 * entries, with each tool four slots after its button. Here the arrival callback enables
 * Arrays[2]'s tk2dButton directly, and presses do not call iTween.Stop before adding Rotation1.
 */
using UnityEngine;

public class Six_Script : MonoBehaviour {
	
	public GameObject Particles1, Particles2, Particles3, Particles4;
	public GameObject[] Arrays, ImageArray, LeftRighUpDown;
	/// <summary>
	/// One marker per Arrays entry at the same index, holding the position that entry had in the
	/// scene when Awake ran.
	/// </summary>
	GameObject[] ArrayPosition;
	public GameObject tempObjectUse;
	/// <summary>
	/// Index of the step button whose arrival burst plays next, running from 2 up to 6.
	/// </summary>
	int imgNumber = 2;
	
	void Awake () {
		// Built in Awake so the markers are taken before Start moves Arrays[0] to x = 10.
		ArrayPosition = new GameObject[Arrays.Length];
		for(int i=0; i < Arrays.Length; i++) {
			ArrayPosition[i] = Instantiate(tempObjectUse, Arrays[i].transform.position, Quaternion.identity) as GameObject;
		}
		// All four step buttons start locked.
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
		// Moved off to x = 10, keeping y; Complete_Scene tweens it back to its marker.
		Arrays[0].transform.position = new Vector3(10, Arrays[0].transform.position.y, 0);
		Buttons_Coming();
	}
	
	void Buttons_Coming() {
		// Delays of i - 2 s with equal 2 s durations make the buttons land in order at 2, 3, 4 and
		// 5 s.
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
		// Arrivals come in index order, so imgNumber names the button that just landed. The first
		// three arrivals burst on Arrays[2], [3] and [4] and raise imgNumber to 5, which unlocks
		// Arrays[2] at about 4 s; the fourth raises it to 6 and skips the unlock.
		GameObject particles_Temp = Instantiate(Particles3, Arrays[imgNumber].transform.position, Quaternion.identity) as GameObject;
		particles_Temp.GetComponent<Renderer>().sortingOrder = 100;
		imgNumber++;
		if(imgNumber == 5) {
			// Enabled directly, with no helper component added.
			Arrays[2].GetComponent<tk2dButton>().enabled = true;
		}
	}
	
	void Button1 () {
		
		// Spins the first button, bursts on it and locks it, then bounces tool Arrays[6] to its
		// marker after a 1 s delay.
		Arrays[2].AddComponent<Rotation1>();
		GameObject particles_Temp = Instantiate(Particles2, Arrays[2].transform.position, Quaternion.identity) as GameObject;
		particles_Temp.GetComponent<Renderer>().sortingOrder = 100;
		// Locking here keeps a repeat press from adding a second Rotation1.
		Arrays[2].GetComponent<tk2dButton>().enabled = false;
		iTween.MoveTo(Arrays[6], iTween.Hash("Position", ArrayPosition[6].transform.position, 
		                                     "time", 2.0f, 
		                                     "delay", 1f, 
		                                     "easetype", iTween.EaseType.easeOutBounce, 
		                                     "oncomplete", "not",
		                                     "oncompletetarget", gameObject));
	}
	
	void Button2 () {
		
		// Same flow as Button1, for Arrays[3] and tool Arrays[7].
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
		
		// Same flow as Button1, for Arrays[4] and tool Arrays[8].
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
		
		// Same flow as Button1, for Arrays[5] and tool Arrays[9].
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
		// GameObject.Find returns null when no active object is named red_image, and GetComponent
		// on it then throws.
		GameObject.Find("red_image").GetComponent<Thermater>().enabled = true;
		Invoke("Tool11", 3);
	}
	void Tool11 () {
	}
	
	public void Tool2() {
		// Tool2 to Tool4 each only enable one component on an object found by name; whatever
		// follows runs inside that component.
		GameObject.Find("heart").GetComponent<Heart_Script>().enabled = true;
	}
	
	public void Tool3() {
		GameObject.Find("tool3").GetComponent<BloodPressure>().enabled = true;
	}
	
	public void Tool4() {
		GameObject.Find("tool4").GetComponent<Injection_Animation>().enabled = true;
	}
	
	void ImageEffects () {
		// Each tire is looked up by name and gets its own new Rotation1.
		GameObject.Find("tire1").AddComponent<Rotation1>();
		GameObject.Find("tire2").AddComponent<Rotation1>();
		GameObject.Find("tire3").AddComponent<Rotation1>();
		GameObject.Find("tire4").AddComponent<Rotation1>();
	}
	
	// End of the scene with complete
	void Complete_Scene () {
		// Bounces Arrays[0] from x = 10 back to its marker over 1 s; Complete_Scene1 then bursts
		// there.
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
		// The 2 s wait lets the burst show before the scene changes.
		Invoke("Next_Scene", 2.0f);
	}
	
	// Next scene use only
	void Next_Scene () {
		// Moves to the next scene by build index.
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
		// Moves to the previous scene by build index.
		Application.LoadLevel(Application.loadedLevel - 1);
	}
}
