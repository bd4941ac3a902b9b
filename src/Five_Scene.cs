/*
 * Runs a tap-and-drag scene whose button count is not fixed: it counts the SpriteRenderer
 * components on LeftRighUpDown[2]. Awake saves every object's start position and locks buttons
 * from Arrays[2] on. Start flies the buttons in, and their arrivals unlock the first one. Each of
 * five buttons brings in a tool from Arrays[7] to Arrays[11] and enables its Drag. Tool1 to Tool4
 * each unlock the next button after a short wait, and Tool5 returns Arrays[0] to its place. The
 * fixed tool indices need Arrays to hold at least 13 entries.
 */
using UnityEngine;

public class Five_Scene : MonoBehaviour {

	public GameObject Particles1;
		public GameObject Particles2;
		public GameObject Particles3;
		public GameObject Particles4;

		public  GameObject[] Arrays;	//.....all objects...,,
		public  GameObject[] ImageArray;	//.....all images...,,

		public GameObject[] LeftRighUpDown;	//.....all buttons...,,

		/// <summary>
		/// Clones of tempObjectUse, one per Arrays entry at the same index, holding each object's
		/// starting world position as the target for every MoveTo below.
		/// </summary>
		private GameObject[] ArrayPosition;	//.....in this array save first anchor array position...,,
		public GameObject tempObjectUse;

		/// <summary>
		/// Counts arrivals upward from 2, matching the first button index.
		/// </summary>
		private int imgNumber = 2;

		void Awake()
		{
			ArrayPosition= new GameObject[Arrays.Length];

			
			for(int i=0;i<Arrays.Length;i++)	//....save anchor position into the array...,,
			{
				ArrayPosition[i] = Instantiate(tempObjectUse,Arrays[i].transform.position,
				                               Quaternion.identity) as GameObject;	
			}

			// N counts SpriteRenderers on LeftRighUpDown[2] and its active children, so buttons
			// run from Arrays[2] to Arrays[N + 1]; with N = 5 that is Arrays[2] to Arrays[6].
			// Entries without a tk2dButton are passed over.
			for(int j=2;j<LeftRighUpDown[2].GetComponentsInChildren<SpriteRenderer>().Length + 2;j++)
			{
				if(Arrays[j].GetComponent<tk2dButton>())
					Arrays[j].GetComponent<tk2dButton>().enabled=false;	
			}

			imgNumber=2;
		}

		void Start()
		{
			LeftRighUpDown[0].transform.position = new Vector3(-10,0,0);
			LeftRighUpDown[1].transform.position = new Vector3(10,0,0);
			LeftRighUpDown[2].transform.position = new Vector3(0,10,0);
			LeftRighUpDown[3].transform.position = new Vector3(0,-10,0);

			// Arrays[0] goes to x = 10 at its own height; Complete_Scene brings it back.
			Arrays[0].transform.position = new Vector3(10,Arrays[0].transform.position.y,0);
			Buttons_Coming();
			
			Invoke("AdsShow", 4);
		}
		void AdsShow()
		{

		}


		void Buttons_Coming()
		{
			for(int i=2;i<LeftRighUpDown[2].GetComponentsInChildren<SpriteRenderer>().Length + 2;i++)
			{
				// Delay is i - 2, so with N = 5 buttons leave at 0 to 4 s and land at 2 to 6 s in
				// index order. Each arrival calls Buttons_Coming_Ending by name on this object.
				iTween.MoveTo(Arrays[i],iTween.Hash("Position",ArrayPosition[i].transform.position,"time",2f,
				                                    "delay",(i-2f),"easetype",iTween.EaseType.spring,"oncomplete","Buttons_Coming_Ending","oncompletetarget",gameObject));			
			}
		}

		void Buttons_Coming_Ending()
		{
			// Arrivals come in index order, so imgNumber is the button that just landed.
			GameObject Pop = Instantiate(Particles3, Arrays[imgNumber].transform.position, 
			                             Quaternion.identity) as GameObject;
			Pop.GetComponent<Renderer>().sortingOrder = 100;

			imgNumber++;
			// imgNumber rises from 2 by one per arrival and equals N after N - 2 arrivals; with N
			// = 5, button 1 unlocks on the third. The check skips Arrays[2] if it has no
			// tk2dButton.
			if((imgNumber == LeftRighUpDown[2].GetComponentsInChildren<SpriteRenderer>().Length) && Arrays[2].GetComponent<tk2dButton>())
			{
				Arrays[2].AddComponent<Enable_tk2dbutton>();
			}
		}

		void Button1()
		{
			// Ends any tween on the pressed button, spins it and locks it against a second press.
			iTween.Stop(Arrays[2]);	
			Arrays[2].AddComponent<Rotation1>();
			
			GameObject Pop2 = Instantiate(Particles2, Arrays[2].transform.position, 
			                              Quaternion.identity) as GameObject;
			Pop2.GetComponent<Renderer>().sortingOrder = 100;

			Arrays[2].GetComponent<tk2dButton>().enabled=false;
			
			// Each button at Arrays[k] sends tool Arrays[k + 5] after a 1 s delay, so Button1 to
			// Button5 bring tools 7 to 11. The matching T_Coming enables Drag only once the tool
			// has arrived.
			iTween.MoveTo(Arrays[7],iTween.Hash("Position",ArrayPosition[7].transform.position,"time",2f,
			                                    "delay",1f,"easetype",iTween.EaseType.spring,"oncomplete","T1_Coming","oncompletetarget",gameObject));
		}

		void Button2()
		{
			iTween.Stop(Arrays[3]);	
			Arrays[3].AddComponent<Rotation1>();

			GameObject Pop2 = Instantiate(Particles2, Arrays[3].transform.position, 
			                              Quaternion.identity) as GameObject;
			Pop2.GetComponent<Renderer>().sortingOrder = 100;

			Arrays[3].GetComponent<tk2dButton>().enabled=false;
			
			iTween.MoveTo(Arrays[8],iTween.Hash("Position",ArrayPosition[8].transform.position,"time",2f,
			                                    "delay",1f,"easetype",iTween.EaseType.spring,"oncomplete","T2_Coming","oncompletetarget",gameObject));		
		}

		void Button3()
		{
			iTween.Stop(Arrays[4]);	
			Arrays[4].AddComponent<Rotation1>();

			GameObject Pop2 = Instantiate(Particles2, Arrays[4].transform.position, 
			                              Quaternion.identity) as GameObject;
			Pop2.GetComponent<Renderer>().sortingOrder = 100;

			Arrays[4].GetComponent<tk2dButton>().enabled=false;

			iTween.MoveTo(Arrays[9],iTween.Hash("Position",ArrayPosition[9].transform.position,"time",2f,
			                                    "delay",1f,"easetype",iTween.EaseType.spring,"oncomplete","T3_Coming","oncompletetarget",gameObject));
		}

		void Button4()
		{
			iTween.Stop(Arrays[5]);	
			Arrays[5].AddComponent<Rotation1>();

			GameObject Pop2 = Instantiate(Particles2, Arrays[5].transform.position, 
			                              Quaternion.identity) as GameObject;
			Pop2.GetComponent<Renderer>().sortingOrder = 100;

			Arrays[5].GetComponent<tk2dButton>().enabled=false;

			iTween.MoveTo(Arrays[10],iTween.Hash("Position",ArrayPosition[10].transform.position,"time",2f,
			                                    "delay",1f,"easetype",iTween.EaseType.spring,"oncomplete","T4_Coming","oncompletetarget",gameObject));
		}
		void Button5()
		{
			iTween.Stop(Arrays[6]);	
			Arrays[6].AddComponent<Rotation1>();

			GameObject Pop2 = Instantiate(Particles2, Arrays[6].transform.position, 
			                              Quaternion.identity) as GameObject;
			Pop2.GetComponent<Renderer>().sortingOrder = 100;

			Arrays[6].GetComponent<tk2dButton>().enabled=false;

			iTween.MoveTo(Arrays[11],iTween.Hash("Position",ArrayPosition[11].transform.position,"time",2f,
			                                     "delay",1f,"easetype",iTween.EaseType.spring,"oncomplete","T5_Coming","oncompletetarget",gameObject));
		}

		void T1_Coming()
		{
			Debug.Log("testyses");
			// Drag on the first tool is enabled when it arrives.
			Arrays[7].GetComponent<Drag>().enabled=true;
			// Arrays[12] comes in beside the first tool, with no callback of its own.
			iTween.MoveTo(Arrays[12],iTween.Hash("Position",ArrayPosition[12].transform.position,"time",2f,
			                                    "delay",1f,"easetype",iTween.EaseType.spring,"oncomplete","not","oncompletetarget",gameObject));
		}

		void T2_Coming()
		{
			Arrays[8].GetComponent<Drag>().enabled=true;
		}

		void T3_Coming()
		{
			Arrays[9].GetComponent<Drag>().enabled=true;
		}

		void T4_Coming()
		{
			Arrays[10].GetComponent<Drag>().enabled=true;
		}
		
		void T5_Coming()
		{
			Arrays[11].GetComponent<Drag>().enabled=true;
		}

		public void Tool1()
		{
			// Enables Up on the first tool. Two seconds later, Tool11 also enables Up on the
			// object named dustbin and unlocks button 2.
			Arrays[7].GetComponent<Up>().enabled=true;
			Invoke("Tool11", 2);
		}
		public void Tool11()
		{
			// Find returns null if no object is named dustbin, and the GetComponent call then
			// throws.
			GameObject.Find("dustbin").GetComponent<Up>().enabled=true;
			Arrays[3].AddComponent<Enable_tk2dbutton>();
			Arrays[7].GetComponent<Up>().enabled=true;
		}
		public void Tool2()
		{
			Arrays[8].GetComponent<Up>().enabled=true;
			// Tool2, Tool3 and Tool4 wait one second, then unlock Arrays[4], Arrays[5] and
			// Arrays[6] in turn.
			Invoke("Tool22", 1);
		}
		public void Tool22()
		{
			Arrays[4].AddComponent<Enable_tk2dbutton>();
		}
		public void Tool3()
		{
			Arrays[9].GetComponent<Up>().enabled=true;
			Invoke("Tool33", 1);
		}
		public void Tool33()
		{
			Arrays[9].GetComponent<Up>().enabled=true;
			Arrays[5].AddComponent<Enable_tk2dbutton>();
		}
		public void Tool4()
		{
			Debug.Log("test");
			Arrays[10].GetComponent<Up>().enabled=true;
			Invoke("Tool44", 1);
		}
		void Tool44()
		{
			Arrays[6].AddComponent<Enable_tk2dbutton>();
		}
		public void Tool5()
		{
			Debug.Log("test");
			Arrays[11].GetComponent<Up>().enabled=true;
			// The last tool ends the scene two seconds later.
			Invoke("Complete_Scene", 2);
		}

		void ImageEffects()
		{
			// Each tire name must exist in the scene, or Find returns null and AddComponent
			// throws.
			GameObject.Find("tire1").AddComponent<Rotation1>();
			GameObject.Find("tire2").AddComponent<Rotation1>();
			GameObject.Find("tire3").AddComponent<Rotation1>();
			GameObject.Find("tire4").AddComponent<Rotation1>();
		}

		void Complete_Scene()
		{
			// Returns Arrays[0] to its anchor over one second, then Complete_Scene1 plays a burst
			// there.
			iTween.MoveTo(Arrays[0],iTween.Hash("Position",ArrayPosition[0].transform.position,"time",1f,
			                                    "delay",0f,"easetype",iTween.EaseType.spring,"oncomplete","Complete_Scene1","oncompletetarget",gameObject));
		}
		
		void Complete_Scene1()
		{
			GameObject Pop3 = Instantiate(Particles3, ArrayPosition[0].transform.position, 
			                              Quaternion.identity) as GameObject;
			Pop3.GetComponent<Renderer>().sortingOrder = 100;
		}

		void Button_Next()
		{
			GameObject Pop2 = Instantiate(Particles2, Arrays[0].transform.position, 
			                              Quaternion.identity) as GameObject;
			Pop2.GetComponent<Renderer>().sortingOrder = 100;
			
			// After the burst, loads the next build index two seconds later.
			Invoke("Next_Scene",2);
		}
		void Next_Scene()
		{
			Application.LoadLevel(Application.loadedLevel + 1);
		}
		void Button_Back()
		{
			GameObject Pop2 = Instantiate(Particles2, Arrays[1].transform.position, 
			                              Quaternion.identity) as GameObject;
			Pop2.GetComponent<Renderer>().sortingOrder = 100;

			Invoke("Back_Scene",2);
		}
		void Back_Scene()
		{
			// Loads the previous build index, so this must not run in the scene at index 0.
			Application.LoadLevel(Application.loadedLevel - 1);
		}
}
