/*
 * Runs a staged scene in which buttons and tools bounce into place one after another. Awake
 * records each Arrays entry's starting spot as a clone in ArrayPosition, and every later tween
 * sends an object back to its recorded spot. Button1 to Button5 each spin their button and bring
 * in a tool whose Drag is then switched on. Tool1 to Tool5 are called from outside; they raise
 * that tool and enable the next button, and Tool5 ends with the next-scene button arriving. Steps
 * are chained through iTween oncomplete names and Invoke strings, so renaming a method silently
 * breaks the chain.
 */
using UnityEngine;

public class Eight_Scirpt : MonoBehaviour {
	public GameObject Particles1;
	public GameObject Particles2;
	public GameObject Particles3;
	public GameObject Particles4;
	public GameObject[] Arrays;
	public GameObject[] ImageArray;
	int imgNumber=2;
	
	
	// Left Tight Up Down 
	public GameObject[] LeftRighUpDown;

	
	GameObject[] ArrayPosition;
	public GameObject tempObjectUse;
	
	
	// Use this for initialization
	void Awake () {
		// create clone of arrays object 
		ArrayPosition=new GameObject[Arrays.Length];
		for(int a=0;a<Arrays.Length;a++){
			// Arrays needs at least 13 entries, since indices up to 12 are read later. The clones
			// only mark positions.
			ArrayPosition[a]=(GameObject)Instantiate(tempObjectUse,Arrays[a].transform.position,Quaternion.identity);
		}
		// Set Arraw button Disable...
		for(int i=2;i<4;i++){
			if(Arrays[i].GetComponent<tk2dButton>()){
				Arrays[i].GetComponent<tk2dButton>().enabled=false;
			}
		}
		imgNumber=2;
	}
	void Start () {
		// LeftRighUpDown needs four entries, placed 10 units out on each axis.
		LeftRighUpDown[0].transform.position=new Vector3(-10,0,0);
		LeftRighUpDown[1].transform.position=new Vector3(10,0,0);
		LeftRighUpDown[2].transform.position=new Vector3(0,10,0);
		LeftRighUpDown[3].transform.position=new Vector3(0,-10,0);
		
		// Arrays[0] starts 10 units to the right at the same height and returns home in
		// Complete_Scene.
		Arrays[0].transform.position=new Vector3(10,Arrays[0].transform.position.y,0);
		
		Buttons_Coming();
	}
	
	void AdsShow(){
	}
	
	void Buttons_Coming(){
		for(int i=2;i<4;i++){
			// Delay i-2 gives 0 s for Arrays[2] and 1 s for Arrays[3], so with 2 s tweens they
			// land at 2 s and 3 s, in that order.
			iTween.MoveTo(Arrays[i],iTween.Hash("Position",ArrayPosition[i].transform.position,"time",2f,"delay",i-2f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","Buttons_Coming_Ending","oncompletetarget",this.gameObject));
		}
	}
	void Buttons_Coming_Ending(){
		// imgNumber starts at 2, so the first landing puts particles on Arrays[2] and enables it
		// as imgNumber becomes 3. The second landing puts particles on Arrays[3] and leaves it
		// disabled at 4.
		GameObject NewParti1= (GameObject) Instantiate(Particles3,Arrays[imgNumber].transform.position,Quaternion.identity);
		NewParti1.GetComponent<Renderer>().sortingOrder=100;
		imgNumber++; // Button Number...
		if(imgNumber==3){ // Button Enable...
			Arrays[2].AddComponent<Enable_tk2dbutton>();
		}
	}
	/// <summary>
	/// Button n works on Arrays[n+1] and brings in the tool at Arrays[n+6]. T1_Coming also brings
	/// Arrays[12] home.
	/// </summary>
	void Button1(){
		iTween.Stop (Arrays [2]);
		Arrays [2].AddComponent<Rotation1> ();
		GameObject NewParti1 = (GameObject)Instantiate (Particles2, Arrays [2].transform.position, Quaternion.identity);
		NewParti1.GetComponent<Renderer> ().sortingOrder = 100;
		// Disabling the button stops a further press from adding another Rotation1 and tween to
		// it.
		Arrays [2].GetComponent<tk2dButton> ().enabled=false;
		iTween.MoveTo(Arrays[7],iTween.Hash("Position",ArrayPosition[7].transform.position,"time",2f,"delay",1f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","T1_Coming","oncompletetarget",this.gameObject));
	}
	void Button2(){
		iTween.Stop(Arrays[3]);
		Arrays[3].AddComponent<Rotation1>();
		GameObject NewParti1= (GameObject) Instantiate(Particles2,Arrays[3].transform.position,Quaternion.identity);
		NewParti1.GetComponent<Renderer>().sortingOrder=100;
		Arrays[3].GetComponent<tk2dButton>().enabled=false;
		iTween.MoveTo(Arrays[8],iTween.Hash("Position",ArrayPosition[8].transform.position,"time",2f,"delay",1f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","T2_Coming","oncompletetarget",this.gameObject));
	}
	void Button3(){
		iTween.Stop(Arrays[4]);
		Arrays[4].AddComponent<Rotation1>();
		GameObject NewParti1= (GameObject) Instantiate(Particles2,Arrays[4].transform.position,Quaternion.identity);
		NewParti1.GetComponent<Renderer>().sortingOrder=100;
		Arrays[4].GetComponent<tk2dButton>().enabled=false;
		iTween.MoveTo(Arrays[9],iTween.Hash("Position",ArrayPosition[9].transform.position,"time",2f,"delay",1f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","T3_Coming","oncompletetarget",this.gameObject));
	}
	void Button4(){
		iTween.Stop(Arrays[5]);
		Arrays[5].AddComponent<Rotation1>();
		GameObject NewParti1= (GameObject) Instantiate(Particles2,Arrays[5].transform.position,Quaternion.identity);
		NewParti1.GetComponent<Renderer>().sortingOrder=100;
		Arrays[5].GetComponent<tk2dButton>().enabled=false;
		iTween.MoveTo(Arrays[10],iTween.Hash("Position",ArrayPosition[10].transform.position,"time",2f,"delay",1f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","T4_Coming","oncompletetarget",this.gameObject));
	}
	void Button5(){
		iTween.Stop(Arrays[6]);
		Arrays[6].AddComponent<Rotation1>();
		GameObject NewParti1= (GameObject) Instantiate(Particles2,Arrays[6].transform.position,Quaternion.identity);
		NewParti1.GetComponent<Renderer>().sortingOrder=100;
		Arrays[6].GetComponent<tk2dButton>().enabled=false;
		iTween.MoveTo(Arrays[11],iTween.Hash("Position",ArrayPosition[11].transform.position,"time",2f,"delay",1f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","T5_Coming","oncompletetarget",this.gameObject));
	}
	void T1_Coming(){
		Arrays[7].GetComponent<Drag>().enabled=true;
		iTween.MoveTo(Arrays[12],iTween.Hash("Position",ArrayPosition[12].transform.position,"time",2f,"delay",1f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","not","oncompletetarget",this.gameObject));
		}
	void T2_Coming(){
		Arrays[8].GetComponent<Drag>().enabled=true;
		}
	void T3_Coming(){
		Arrays[9].GetComponent<Drag>().enabled=true;
		}
	void T4_Coming(){
		Arrays[10].GetComponent<Drag>().enabled=true;
		}
	void T5_Coming(){
		Arrays[11].GetComponent<Drag>().enabled=true;
		}
	/// <summary>
	/// Tool1 and Tool2 both end by enabling Arrays[3], Tool3 enables Arrays[5] and Tool4 enables
	/// Arrays[6], so each finished tool unlocks a button press. Collision_Color_Down with
	/// ScriptNumber 7 calls Tool2.
	/// </summary>
	public void Tool1(){
		Arrays[7].GetComponent<Up>().enabled=true;
		Invoke("Tool11",2);
	}
	public void Tool11(){
		// GameObject.Find searches active objects only. If no active object is named dustbin, it
		// returns null and this line throws.
		GameObject.Find("dustbin").GetComponent<Up>().enabled=true;
		Arrays[3].AddComponent<Enable_tk2dbutton>();
		Arrays[7].GetComponent<Up>().enabled=true;
	}
	public void Tool2(){
		Arrays[8].GetComponent<Up>().enabled=true;
		Invoke("Tool22",1);
	}
	public void Tool22(){
		Arrays[3].AddComponent<Enable_tk2dbutton>();
	}
	public void Tool3(){
		Arrays[9].GetComponent<Up>().enabled=true;
		Invoke ("Tool33",1);
	}
	public void Tool33(){
		Arrays[9].GetComponent<Up>().enabled=true;
		Arrays[5].AddComponent<Enable_tk2dbutton>();
	}
	public void Tool4(){
		Debug.Log("test");
		Arrays[10].GetComponent<Up>().enabled=true;
		Invoke("Tool44",1);
	}
	void Tool44(){
		Arrays[6].AddComponent<Enable_tk2dbutton>();
	}
	public void Tool5(){
		Debug.Log("test");
		Arrays[11].GetComponent<Up>().enabled=true;
		Invoke("Complete_Scene",2f); // Call Function...
	}
	

	/// <summary>
	/// Each tire must be active and named exactly, or Find returns null.
	/// </summary>
	void ImageEffects(){
		GameObject.Find("tire1").AddComponent<Rotation1>();
		GameObject.Find("tire2").AddComponent<Rotation1>();
		GameObject.Find("tire3").AddComponent<Rotation1>();
		GameObject.Find("tire4").AddComponent<Rotation1>();
	}
	
	void Complete_Scene(){
		iTween.MoveTo(Arrays[0],iTween.Hash("Position",ArrayPosition[0].transform.position,"time",1f,"delay",0f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","Complete_Scene1","oncompletetarget",this.gameObject));
	}
	void Complete_Scene1(){
		GameObject NewParti= (GameObject) Instantiate(Particles3,ArrayPosition[0].transform.position,Quaternion.identity);
		NewParti.GetComponent<Renderer>().sortingOrder=100;
	}
	void Button_Next(){
		GameObject NewParti= (GameObject) Instantiate(Particles2,Arrays[0].transform.position,Quaternion.identity);
		NewParti.GetComponent<Renderer>().sortingOrder=100;
		Invoke("Next_Scene",2f); // Call Function...
	}
	void Next_Scene(){
		// Loading by loadedLevel plus or minus one depends on the scene order in the build
		// settings.
		Application.LoadLevel(Application.loadedLevel+1);
	}
	void Button_Back(){
		GameObject NewParti= (GameObject) Instantiate(Particles2,Arrays[1].transform.position,Quaternion.identity);
		NewParti.GetComponent<Renderer>().sortingOrder=100;
		Invoke("Back_Scene",2f); // Call Function...
	}
	void Back_Scene(){
		Application.LoadLevel(Application.loadedLevel-1);
	}
}
