/*
 * Runs a four-step scene. Awake saves every object's start position and locks buttons Arrays[2] to
 * Arrays[5]. Start flies the buttons in, and their arrivals unlock the first one. Each button
 * brings in a tool from Arrays[6] to Arrays[9] and turns on its tool-specific drag script. Tool1
 * to Tool3 only start a script on an object found by name, while Tool11, Tool22 and Tool33 unlock
 * the next button. Tool4 reaches Complete_Scene by itself through timed calls.
 */
using UnityEngine;

public class Forth_Script : MonoBehaviour
{
		public GameObject Particles1;
		public GameObject Particles2;
		public GameObject Particles3;
		public GameObject Particles4;

		public GameObject[] Arrays;	//.....all objects...,,
		public	GameObject[] ImageArray;	//.....all images...,,

		public GameObject[] LeftRighUpDown;	//.....all buttons...,,

		/// <summary>
		/// Clones of tempObjectUse at each Arrays entry's starting position, same index, read as
		/// every MoveTo target.
		/// </summary>
		private GameObject[] ArrayPosition;	//.....in this array save first anchor array position...,,
		public GameObject tempObjectUse;

		/// <summary>
		/// Index of the button whose arrival is handled next, starting at the first button.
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

			for(int j=2;j<6;j++)
			{
				// Locks buttons 2 to 5 until Enable_tk2dbutton is added to each later.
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

			// Parks Arrays[0] at x = 10; Complete_Scene slides it back to its anchor.
			Arrays[0].transform.position = new Vector3(10,Arrays[0].transform.position.y,0);
			Buttons_Coming();

			Invoke("AdsShow", 4);
		}

		void AdsShow()
		{
		}

		void Buttons_Coming()
		{
			for(int i=2;i<6;i++)
			{
				// Delays of 0 to 3 s with a 2 s move land the buttons at 2, 3, 4 and 5 s in index
				// order, calling Buttons_Coming_Ending by name each time.
				iTween.MoveTo(Arrays[i],iTween.Hash("Position",ArrayPosition[i].transform.position,"time",2f,
				                                    "delay",(i-2f),"easetype",iTween.EaseType.spring,"oncomplete","Buttons_Coming_Ending","oncompletetarget",gameObject));			
			}
		}

		void Buttons_Coming_Ending()
		{
			GameObject Pop = Instantiate(Particles3, Arrays[imgNumber].transform.position, 
			                             Quaternion.identity) as GameObject;
			// Order 100 draws the burst above lower-ordered sprites.
			Pop.GetComponent<Renderer>().sortingOrder = 100;

			imgNumber++;
			// imgNumber is 5 after the third arrival, so button 1 unlocks one second before the
			// fourth button lands.
			if(imgNumber == 5)	//..check 5 for enable the button 1...,,
			{
				Arrays[2].AddComponent<Enable_tk2dbutton>();
			}
		}

		void Button1()
		{
			// Stops the pressed button's tween, spins it and locks it against a second press.
			iTween.Stop(Arrays[2]);	
			Arrays[2].AddComponent<Rotation1>();
			
			GameObject Pop2 = Instantiate(Particles2, Arrays[2].transform.position, 
			                              Quaternion.identity) as GameObject;
			Pop2.GetComponent<Renderer>().sortingOrder = 100;

			Arrays[2].GetComponent<tk2dButton>().enabled=false;
			
			// Tool Arrays[6] moves after 1 s, and only its arrival enables Thermater_Drag; Button2
			// to Button4 do the same for tools 7 to 9.
			iTween.MoveTo(Arrays[6],iTween.Hash("Position",ArrayPosition[6].transform.position,"time",2f,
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
			
			iTween.MoveTo(Arrays[7],iTween.Hash("Position",ArrayPosition[7].transform.position,"time",2f,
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

			iTween.MoveTo(Arrays[8],iTween.Hash("Position",ArrayPosition[8].transform.position,"time",2f,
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

			iTween.MoveTo(Arrays[9],iTween.Hash("Position",ArrayPosition[9].transform.position,"time",2f,
			                                    "delay",1f,"easetype",iTween.EaseType.spring,"oncomplete","T4_Coming","oncompletetarget",gameObject));
		}

		void T1_Coming()
		{
			Arrays[6].GetComponent<Thermater_Drag>().enabled=true;
		}

		void T2_Coming()
		{
			Arrays[7].GetComponent<StetoScop_Drag>().enabled=true;
		}

		void T3_Coming()
		{
			Arrays[8].GetComponent<Bp_Drag>().enabled=true;
		}

		void T4_Coming()
		{
			Arrays[9].GetComponent<Injection_Drag>().enabled=true;
		}

		public void Tool1()
		{
			// Nothing in this class calls Tool11, Tool22 or Tool33, so buttons 2 to 4 unlock only
			// when one of those public methods is called.
			GameObject.Find("red_image").GetComponent<Thermater>().enabled=true;
		}
		public void Tool11()
		{
			Arrays[3].AddComponent<Enable_tk2dbutton>();
			GameObject.Find("tool1").GetComponent<Up>().enabled=true;
		}
		public void Tool2()
		{
			GameObject.Find("heart").GetComponent<Heart_Script>().enabled=true;
		}
		public void Tool22()
		{
			Arrays[4].AddComponent<Enable_tk2dbutton>();
			GameObject.Find("tool2").GetComponent<Up>().enabled=true;
		}
		public void Tool3()
		{
			GameObject.Find("tool3").GetComponent<BloodPressure>().enabled=true;
		}
		public void Tool33()
		{
				GameObject.Find("tool3").GetComponent<Up>().enabled=true;
				Arrays[5].AddComponent<Enable_tk2dbutton>();
		}
		public void Tool4()
		{
			// Tool44 runs 4 s later, enables Up on tool4 and starts Complete_Scene 2 s after that.
			GameObject.Find("tool4").GetComponent<Injection_Animation>().enabled=true;
			Invoke("Tool44", 4);
		}
		void Tool44()
		{
			
				GameObject.Find("tool4").GetComponent<Up>().enabled=true;
			Invoke("Complete_Scene", 2);
		}

		void ImageEffects()
		{
			// Find returns null for any missing tire name, and the AddComponent call then throws.
			GameObject.Find("tire1").AddComponent<Rotation1>();
			GameObject.Find("tire2").AddComponent<Rotation1>();
			GameObject.Find("tire3").AddComponent<Rotation1>();
			GameObject.Find("tire4").AddComponent<Rotation1>();
		}

		void Complete_Scene()
		{
			// Returns Arrays[0] over one second, then Complete_Scene1 bursts at its anchor.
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
			
			// Loads the next build index two seconds after the burst.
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
