/*
 * Runs one scene of tap-and-drag steps. Awake records where every object starts and locks buttons
 * Arrays[2] to Arrays[5]. Start flies those buttons to the saved spots, and their arrivals unlock
 * the first button. Pressing a button brings in a matching tool from Arrays[6] to Arrays[9] and
 * turns on its drag script. Each public Tool method plays its tool's action and later unlocks the
 * next button, until the fourth tool returns Arrays[0] to its place.
 */
using UnityEngine;

public class Five : MonoBehaviour
{
	   public GameObject Particles1;
		public GameObject Particles2;
		public GameObject Particles3;
		public GameObject Particles4;

		public  GameObject[] Arrays;	//.....all objects...,,
		public  GameObject[] ImageArray;	//.....all images...,,

		public GameObject[] LeftRighUpDown;	//.....all buttons...,,

		/// <summary>
		/// Markers cloned from tempObjectUse in Awake, one per Arrays entry at the same index,
		/// fixing each object's starting world position; every MoveTo target below reads from here.
		/// </summary>
		private GameObject[] ArrayPosition;	//.....in this array save first anchor array position...,,
		public GameObject tempObjectUse;

		/// <summary>
		/// Index of the button whose arrival is handled next. It starts at 2 because Arrays[0] and
		/// Arrays[1] serve Button_Next and Button_Back.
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
				// Buttons 2 to 5 start locked; later steps add Enable_tk2dbutton to each in turn.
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

			// Pushes Arrays[0] to x = 10 at its own height; Complete_Scene later returns it to the
			// anchor saved in Awake.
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
				// Delay is i - 2, so buttons leave at 0, 1, 2 and 3 s and, taking 2 s each, land
				// at 2, 3, 4 and 5 s in index order. The callback is found by its name on this
				// object.
				iTween.MoveTo(Arrays[i],iTween.Hash("Position",ArrayPosition[i].transform.position,"time",2f,
				                                    "delay",(i-2f),"easetype",iTween.EaseType.spring,"oncomplete","Buttons_Coming_Ending","oncompletetarget",gameObject));			
			}
		}

		void Buttons_Coming_Ending()
		{
			// Arrivals come in index order, so imgNumber points at the button that just landed.
			GameObject Pop = Instantiate(Particles3, Arrays[imgNumber].transform.position, 
			                             Quaternion.identity) as GameObject;
			// Sorting order 100 draws the burst above sprites with lower orders.
			Pop.GetComponent<Renderer>().sortingOrder = 100;

			imgNumber++;
			// imgNumber reaches 3, 4 and 5 on the first three arrivals, so button 1 unlocks when
			// the third button lands.
			if(imgNumber == 5)	//..check 5 for enable the button 1...,,
			{
				Arrays[2].AddComponent<Enable_tk2dbutton>();
			}
		}

		void Button1()
		{
			// Ends any tween still on the pressed button. The button is then locked against a
			// second press.
			iTween.Stop(Arrays[2]);	
			Arrays[2].AddComponent<Rotation1>();
			
			GameObject Pop2 = Instantiate(Particles2, Arrays[2].transform.position, 
			                              Quaternion.identity) as GameObject;
			Pop2.GetComponent<Renderer>().sortingOrder = 100;

			Arrays[2].GetComponent<tk2dButton>().enabled=false;
			
			// The tool moves to its anchor after 1 s, and T1_Coming enables its drag only once it
			// has arrived; Button2 to Button4 do the same for tools 7 to 9.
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
			Arrays[6].GetComponent<Injection_Drag>().enabled=true;
		}

		void T2_Coming()
		{
			Arrays[7].GetComponent<Soof_Drag>().enabled=true;
		}

		void T3_Coming()
		{
			Arrays[8].GetComponent<Pen_Drag>().enabled=true;
		}

		void T4_Coming()
		{
			Arrays[9].GetComponent<Knife_Drag>().enabled=true;
		}

		/// <summary>
		/// After 4 s, Tool11 unlocks button 2 and enables Up on the tool. Tool2 to Tool4 wait 3 s,
		/// each unlocking the next button; Tool44 hands off to Complete_Scene.
		/// </summary>
		public void Tool1()
		{
			Arrays[6].GetComponent<Injection_Animation>().enabled=true;
			Invoke("Tool11", 4);
		}
		public void Tool11()
		{
			Arrays[3].AddComponent<Enable_tk2dbutton>();
			Arrays[6].GetComponent<Up>().enabled=true;
		}
		public void Tool2()
		{
			Arrays[7].GetComponent<Knife_Move1>().enabled=true;
			Invoke("Tool22", 3);
		}
		public void Tool22()
		{
			Arrays[4].AddComponent<Enable_tk2dbutton>();
			Arrays[7].GetComponent<Up>().enabled=true;
		}
		public void Tool3()
		{
			Arrays[8].GetComponent<Knife_Move1>().enabled=true;
			Invoke("Tool33", 3);
		}
		public void Tool33()
		{
			Arrays[8].GetComponent<Up>().enabled=true;
				Arrays[5].AddComponent<Enable_tk2dbutton>();
		}
		public void Tool4()
		{
			Arrays[9].GetComponent<Knife_Move1>().enabled=true;
			Invoke("Tool44", 3);
		}
		void Tool44()
		{
			Arrays[9].GetComponent<Up>().enabled=true;
			Invoke("Complete_Scene", 2);
		}

		void ImageEffects()
		{
			// GameObject.Find returns null if an object named tire1 to tire4 is absent, and
			// AddComponent on it then throws.
			GameObject.Find("tire1").AddComponent<Rotation1>();
			GameObject.Find("tire2").AddComponent<Rotation1>();
			GameObject.Find("tire3").AddComponent<Rotation1>();
			GameObject.Find("tire4").AddComponent<Rotation1>();
		}

		void Complete_Scene()
		{
			// Slides Arrays[0] back from x = 10 over one second, then bursts particles at its
			// anchor.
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
			
			// Loads the build index after the current one, two seconds after the burst.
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
