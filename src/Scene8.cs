/*
 * Runs a four-step tool sequence for the scene. Awake saves where each Arrays object starts, and
 * Start moves objects off screen and enables the first drag tool. Each ToolN call tweens one
 * Arrays object back to its saved spot and starts its rotation. Ten seconds later that object and
 * a bowl rise, and the next bowl moves in and enables the next drag tool. The fourth step ends the
 * scene with a sound, a bounce of Arrays[0] and particles.
 */
using UnityEngine;
public class Scene8 : MonoBehaviour {
	public GameObject Particles1;
	public GameObject Particles2;
	public GameObject Particles3;
	public GameObject Particles4;
	public GameObject[] Arrays;
	public GameObject[] ImageArray;
	public GameObject[] LeftRighUpDown;
	/// <summary>
	/// Start-position markers, one per Arrays entry, indexed the same as Arrays.
	/// </summary>
	private GameObject[] ArrayPosition;
	public GameObject tempObjectUse;
	private int imgNumber=2;
	void Awake(){
		// Awake runs before Start, so the markers record the authored positions before Start moves
		// Arrays[0]. That lets Complete_Scene bounce it back to its first place.
		ArrayPosition = new GameObject[Arrays.Length];
		for (int i=0; i<Arrays.Length; i++) {

			ArrayPosition [i] = Instantiate(tempObjectUse,Arrays [i].transform.position,Quaternion.identity)as GameObject;
				}
		iTween.MoveTo (GameObject.Find("bowl"), iTween.Hash ("Position",GameObject.Find("bowl_position").transform.position, "time", 1.5f, "delay", 0f, "easetype",iTween.EaseType.easeInBack, "oncomplete", "not", "oncompletetarget", this.gameObject));
		imgNumber=2;
		Invoke ("AdsShow", 4);


	}
	void AdsShow(){

	}
	void Start(){

		// LeftRighUpDown needs at least four entries. Each is placed 10 units left, right, up or
		// down, and Arrays[0] moves to x = 10 with its y kept.
		LeftRighUpDown [0].transform.position = new Vector3 (-10, 0, 0);
						LeftRighUpDown [1].transform.position = new Vector3 (10, 0, 0);
						LeftRighUpDown [2].transform.position = new Vector3 (0, 10, 0);
						LeftRighUpDown [3].transform.position = new Vector3 (0, -10, 0);
						Arrays [0].transform.position = new Vector3 (10, Arrays [0].transform.position.y, 0);
				T1_Coming();
	
	}
	void T1_Coming(){
	
		GameObject.Find("final_color0").GetComponent<B1_Drag>().enabled=true;
	}
	void T2_Coming(){
		
		GameObject.Find("final_color1").GetComponent<B1_Drag1>().enabled=true;
	}
	void T3_Coming(){
		
		GameObject.Find("final_color2").GetComponent<B1_Drag2>().enabled=true;
	}
	void T4_Coming(){
		
		GameObject.Find("final_color3").GetComponent<B1_Drag3>().enabled=true;
	}
	/// <summary>
	/// Called when the first tool snaps. It tweens Arrays[2] back to its marker for 1.5 s and then
	/// calls Tool11, which starts its rotation; Tool111 follows ten seconds later.
	/// </summary>
	public void Tool1(){
		iTween.MoveTo (Arrays[2], iTween.Hash ("Position", ArrayPosition[2].transform.position, "time", 1.5f, "delay", 0f, "easetype",iTween.EaseType.easeInBack, "oncomplete", "Tool11", "oncompletetarget", this.gameObject));
		GameObject particles = Instantiate (Particles1, Arrays[2].transform.position, Quaternion.identity)as GameObject;	
		}
	void Tool11(){
		Arrays[2].GetComponent <Oil_Rotate> ().enabled = true;
		Invoke ("Tool111", 10);
	}
	/// <summary>
	/// Raises Arrays[2] and the bowl, then brings bowl1 to bowl_position, and T2_Coming enables the
	/// next drag tool when the tween ends.
	/// </summary>
	void Tool111(){
		Arrays[2].GetComponent <Up> ().enabled = true;
		GameObject.Find ("bowl").GetComponent <Up> ().enabled = true;
		iTween.MoveTo (GameObject.Find("bowl1"), iTween.Hash ("Position",GameObject.Find("bowl_position").transform.position, "time", 1.5f, "delay", 0f, "easetype",iTween.EaseType.easeInBack, "oncomplete", "T2_Coming", "oncompletetarget", this.gameObject));
		
	}
	public void Tool2(){
		iTween.MoveTo (Arrays[3], iTween.Hash ("Position", ArrayPosition[3].transform.position, "time", 1.5f, "delay", 0f, "easetype",iTween.EaseType.easeInBack, "oncomplete", "Tool22", "oncompletetarget", this.gameObject));
		GameObject particles = Instantiate (Particles1, Arrays[3].transform.position, Quaternion.identity)as GameObject;	
	
	}
	void Tool22(){
		Arrays[3].GetComponent <Oil_Rotate> ().enabled = true;
		Invoke ("Tool222", 10);
	}
	void Tool222(){
		Arrays[3].GetComponent <Up> ().enabled = true;
		GameObject.Find ("bowl1").GetComponent <Up> ().enabled = true;
		iTween.MoveTo (GameObject.Find("bowl2"), iTween.Hash ("Position",GameObject.Find("bowl_position").transform.position, "time", 1.5f, "delay", 0f, "easetype",iTween.EaseType.easeInBack, "oncomplete", "T3_Coming", "oncompletetarget", this.gameObject));
		
	}
	public void Tool3(){
		iTween.MoveTo (Arrays[4], iTween.Hash ("Position", ArrayPosition[4].transform.position, "time", 1.5f, "delay", 0f, "easetype",iTween.EaseType.easeInBack, "oncomplete", "Tool33", "oncompletetarget", this.gameObject));
		GameObject particles = Instantiate (Particles1, Arrays[4].transform.position, Quaternion.identity)as GameObject;	
	}
	void Tool33(){
		Arrays[4].GetComponent <Oil_Rotate> ().enabled = true;
		Invoke ("Tool333", 10);
	}
	void Tool333(){
		Arrays[4].GetComponent <Up> ().enabled = true;
		GameObject.Find ("bowl2").GetComponent <Up> ().enabled = true;
		iTween.MoveTo (GameObject.Find("bowl3"), iTween.Hash ("Position",GameObject.Find("bowl_position").transform.position, "time", 1.5f, "delay", 0f, "easetype",iTween.EaseType.easeInBack, "oncomplete", "T4_Coming", "oncompletetarget", this.gameObject));
		
	}
	/// <summary>
	/// Called by B1_Drag3 after its snap. Unlike steps one to three, the chain ends in
	/// Complete_Scene rather than enabling another tool.
	/// </summary>
	public void Tool4(){
		iTween.MoveTo (Arrays[5], iTween.Hash ("Position", ArrayPosition[5].transform.position, "time", 1.5f, "delay", 0f, "easetype",iTween.EaseType.easeInBack, "oncomplete", "Tool44", "oncompletetarget", this.gameObject));
		GameObject particles = Instantiate (Particles1, Arrays[5].transform.position, Quaternion.identity)as GameObject;	
	}
	void Tool44(){
		Arrays[5].GetComponent <Oil_Rotate> ().enabled = true;
		Invoke ("Tool444", 10);
	}
	void Tool444(){
		Arrays[5].GetComponent <Up> ().enabled = true;
		GameObject.Find ("bowl3").GetComponent <Up> ().enabled = true;
					Complete_Scene();
		}
	public void Tool5(){
		Invoke ("Tool55", 2);
		
	}
	/// <summary>
	/// Two seconds after Tool5, swaps the Arrays[6] sprite for the one loaded from "Egg/1" and
	/// shows egg22. After a 1 s delay Arrays[6] tweens to its marker.
	/// </summary>
	void Tool55(){
		Arrays[6].GetComponent <SpriteRenderer> ().sprite =Resources.Load ("Egg/1",typeof(Sprite))as Sprite;
		GameObject.Find ("egg22").transform.localScale = Vector3.one;
		iTween.MoveTo (Arrays[6], iTween.Hash ("Position", ArrayPosition[6].transform.position, "time", 1.5f, "delay", 1f, "easetype",iTween.EaseType.easeInBack, "oncomplete", "not", "oncompletetarget", this.gameObject));
	}
	public void Tool6(){
		Invoke ("Tool66", 2);	
	}
	void Tool66(){
		GameObject.Find ("egg33").transform.localScale = Vector3.one;
		Arrays[7].GetComponent <SpriteRenderer> ().sprite =Resources.Load ("Egg/1",typeof(Sprite))as Sprite;
		iTween.MoveTo (Arrays[7], iTween.Hash ("Position", ArrayPosition[7].transform.position, "time", 1.5f, "delay", 1f, "easetype",iTween.EaseType.easeInBack, "oncomplete", "not", "oncompletetarget", this.gameObject));
	}
	void ImageEffects(){
		GameObject.Find ("tire1").AddComponent <Rotation1>();
		GameObject.Find ("tire2").AddComponent <Rotation1>();
		GameObject.Find ("tire3").AddComponent <Rotation1>();
		GameObject.Find ("tire4").AddComponent <Rotation1>();
		}

		/// <summary>
		/// Plays this object's AudioSource if it has one. Arrays[0] then bounces to its marker, and
		/// Complete_Scene1 adds particles drawn at sorting order 100.
		/// </summary>
		void Complete_Scene(){
		if (gameObject.GetComponent<AudioSource> ())
						gameObject.GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (Arrays[0], iTween.Hash ("Position", ArrayPosition[0].transform.position, "time", 1f, "delay", 0f, "easetype",iTween.EaseType.easeOutBounce, "oncomplete", "Complete_Scene1", "oncompletetarget", this.gameObject));		

	}
		void Complete_Scene1(){
		GameObject Particles = Instantiate (Particles3, ArrayPosition[0].transform.position, Quaternion.identity)as GameObject;	
		Particles.GetComponent <Renderer>().sortingOrder=100;
		}
		
		/// <summary>
		/// Spawns particles at Arrays[0] and loads the next build index two seconds later.
		/// Button_Back does the same at Arrays[1] and goes one index back.
		/// </summary>
		void Button_Next(){

		GameObject Particles = Instantiate (Particles2, Arrays[0].transform.position, Quaternion.identity)as GameObject;	
	
		Particles.GetComponent <Renderer>().sortingOrder=100;
		
		Invoke ("Next_Scene",2f);
		
		
		}		
		void Next_Scene(){
		
		Application.LoadLevel (Application.loadedLevel+1);
		
		}
		void Button_Back(){

				GameObject Particles = Instantiate (Particles2, Arrays[1].transform.position, Quaternion.identity)as GameObject;	
		
				Particles.GetComponent <Renderer>().sortingOrder=100;
				Invoke ("Back_Scene",2f);		
		
				}		
		void Back_Scene(){	
						
		Application.LoadLevel (Application.loadedLevel-1);
		
		}		
}
