/*
 * Runs one step-by-step scene. Each tool object is tweened back to the spot where it started, and
 * the tween's completion callback arms the next tool. Awake records the start of every Arrays
 * entry by cloning tempObjectUse there, so later iTween moves have fixed targets even after
 * objects are dragged. Start pushes the LeftRighUpDown objects and Arrays[0] aside and arms
 * Arrays[2]. The public Tool methods then walk Arrays[2] to Arrays[4], and Tool4's colour fade
 * leads through Tool44 into Complete_Scene, which bounces Arrays[0] back in. Button_Next and
 * Button_Back spawn Particles2 and load the adjacent build index after 2 s.
 */
using UnityEngine;

public class Scene4 : MonoBehaviour {
	
	public GameObject Particles1;
	public GameObject Particles2;
	public GameObject Particles3;
	public GameObject Particles4;
	
	public GameObject[] Arrays;
	
	public GameObject[] ImageArray;
	public GameObject[] LeftRighUpDown;
	/// <summary>
	/// One marker clone per Arrays entry, at the same index. Each marker holds the position its
	/// entry had when Awake ran, before Start or any drag moved it.
	/// </summary>
	GameObject[] ArrayPosition;
	public GameObject tempObjectUse;
	int imgNumber = 2;

	void Awake(){
		// Awake runs before Start, so ArrayPosition[0] keeps the scene-placed position of
		// Arrays[0], not the x = 10 that Start gives it. Complete_Scene depends on this to bring
		// Arrays[0] back.
		ArrayPosition = new GameObject[Arrays.Length];
		for(int i = 0; i < Arrays.Length; i++){
		ArrayPosition[i] = (GameObject)Instantiate(tempObjectUse,Arrays[i].transform.position,Quaternion.identity);	
		}


		imgNumber = 2;
		Invoke("AdsShow",4);
}

	void AdsShow(){

	}

	void Start () {
		// Needs at least four LeftRighUpDown entries. Each one is placed 10 units from the origin
		// along one axis.
		LeftRighUpDown[0].transform.position = new Vector3(-10,0,0);
		LeftRighUpDown[1].transform.position = new Vector3(10,0,0);
		LeftRighUpDown[2].transform.position = new Vector3(0,10,0);
		LeftRighUpDown[3].transform.position = new Vector3(0,-10,0);
		// Only x changes: y is kept and z becomes 0, so the later bounce in Complete_Scene is a
		// horizontal return to the recorded spot.
		Arrays[0].transform.position = new Vector3(10,Arrays[0].transform.position.y,0);

		T1_Coming();
	}
	/// <summary>
	/// A tool is armed by enabling both its drag component and its collider. T2_Coming to T4_Coming
	/// do the same for Arrays[3] to Arrays[5].
	/// </summary>
	void T1_Coming() {
				
			Arrays[2].GetComponent<Cream_Drag>().enabled = true;
			Arrays[2].GetComponent<PolygonCollider2D>().enabled = true;
		
	}
	
	void T2_Coming() {
		
		Arrays[3].GetComponent<Salt_Drag>().enabled = true;
		Arrays[3].GetComponent<PolygonCollider2D>().enabled = true;
		
	}
	
	void T3_Coming() {
		
		Arrays[4].GetComponent<Machine1_Drag>().enabled = true;
		Arrays[4].GetComponent<PolygonCollider2D>().enabled = true;

				
		}
	void T4_Coming() {
		
		Arrays[5].GetComponent<Machine_Drag>().enabled = true;
		Arrays[5].GetComponent<PolygonCollider2D>().enabled = true;
		
	}
	
	public void Tool1() {
		// iTween calls T2_Coming on this object when the 1.5 s move ends, so the next tool is
		// armed only after this one is home. The particles appear where the object is at call
		// time, because the tween has not moved it yet.
		iTween.MoveTo(Arrays[2],iTween.Hash("Position",ArrayPosition[2].transform.position,"time",1.5f,"delay",0f,"easetype",iTween.EaseType.easeOutSine,"oncomplete","T2_Coming","oncompletetarget",gameObject));
		GameObject temp112 = (GameObject)Instantiate(Particles1,Arrays[2].transform.position,Quaternion.identity);}
	
	public void Tool2() {
		iTween.MoveTo(Arrays[3],iTween.Hash("Position",ArrayPosition[3].transform.position,"time",1.5f,"delay",0f,"easetype",iTween.EaseType.easeOutSine,"oncomplete","T3_Coming","oncompletetarget",gameObject));
			GameObject temp112 = (GameObject)Instantiate(Particles1,Arrays[3].transform.position,Quaternion.identity);}
	
	public void Tool3() {
		iTween.MoveTo(Arrays[4],iTween.Hash("Position",ArrayPosition[4].transform.position,"time",1.5f,"delay",0f,"easetype",iTween.EaseType.easeOutSine,"oncomplete","T4_Coming","oncompletetarget",gameObject));
			GameObject temp112 = (GameObject)Instantiate(Particles1,Arrays[4].transform.position,Quaternion.identity);}
	
	
	
	public void Tool4() {
		
		// GameObject.Find returns only active objects with these exact names. If one is absent,
		// GetComponent is called on null and throws, and the fade below never starts.
		GameObject.Find ("floor1").GetComponent<Color_0>().enabled = true;
		GameObject.Find ("oil").GetComponent<Color_0>().enabled = true;
		GameObject.Find ("butter11").GetComponent<Color_0>().enabled = true;
		GameObject.Find ("egg11").GetComponent<Color_0>().enabled = true;
		GameObject.Find ("egg22").GetComponent<Color_0>().enabled = true;
		GameObject.Find ("egg33").GetComponent<Color_0>().enabled = true;
		GameObject.Find ("cream").GetComponent<Color_0>().enabled = true;
		GameObject.Find ("vanila").GetComponent<Color_0>().enabled = true;
		// Waits 1 s, then raises final_color's alpha to 1 over 3 s, then calls Tool44. Completion
		// therefore begins about 4 s after Tool4.
		iTween.ColorTo(GameObject.Find("final_color"),iTween.Hash("a",1f,"time",3f,"delay",1f,"oncomplete","Tool44","oncompletetarget",gameObject));
		
		
	}
	
	
	void Tool44() {
		GameObject.Find ("tool44").GetComponent<AudioSource>().Stop ();
		
		GameObject.Find("tool44").GetComponent<tk2dSpriteAnimator>().Stop();
		// The completion callback here is Complete_Scene, so Tool44 is the last link before the
		// scene finishes.
		iTween.MoveTo(Arrays[4],iTween.Hash("Position",ArrayPosition[4].transform.position,"time",1.5f,"delay",0f,"easetype",iTween.EaseType.easeOutSine,"oncomplete","Complete_Scene","oncompletetarget",gameObject));
		GameObject temp112 = (GameObject)Instantiate(Particles1,Arrays[4].transform.position,Quaternion.identity);}
	public void Tool5() {
		// Invoke finds Tool55 by name, so the two names must stay in step.
		Invoke("Tool55",2);
	}
	void Tool55() {
		// Loads the sprite at Resources path Egg/1 and resets egg22's scale. Arrays[6] is then
		// tweened home after a further 1 s, about 3 s after Tool5 was called.
		Arrays[6].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Egg/"+1);
		GameObject.Find("egg22").transform.localScale = new Vector3(1,1,1);
		iTween.MoveTo(Arrays[6],iTween.Hash("Position",ArrayPosition[6].transform.position,"time",1.5f,"delay",1f,"easetype",iTween.EaseType.easeOutSine,"oncomplete","not","oncompletetarget",gameObject));
	}
	public void Tool6() {
		Invoke("Tool66",2);
	}
	void Tool66() {
		// Same pattern as Tool55, for egg33 and Arrays[7].
		GameObject.Find("egg33").transform.localScale = new Vector3(1,1,1);
		Arrays[7].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Egg/"+1);
		iTween.MoveTo(Arrays[7],iTween.Hash("Position",ArrayPosition[7].transform.position,"time",1.5f,"delay",1f,"easetype",iTween.EaseType.easeOutSine,"oncomplete","not","oncompletetarget",gameObject));
	}
	void ImageEffects() {
		// Each call adds another Rotation1 component to each of the four named objects.
		GameObject.Find("tire1").AddComponent<Rotation1>();
		GameObject.Find("tire2").AddComponent<Rotation1>();
		GameObject.Find("tire3").AddComponent<Rotation1>();
		GameObject.Find("tire4").AddComponent<Rotation1>();
		
	}
	
	void Complete_Scene() {
		
		// The AudioSource is optional; the check only skips playback when none is attached.
		if(gameObject.GetComponent<AudioSource>()){
			gameObject.GetComponent<AudioSource>().Play ();}
		// Arrays[0] sits at x = 10 since Start. This 1 s bounce returns it to its recorded spot
		// and then calls Complete_Scene1.
		iTween.MoveTo(Arrays[0],iTween.Hash("Position",ArrayPosition[0].transform.position,"time",1f,"delay",0f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","Complete_Scene1","oncompletetarget",gameObject));
		
	}
	void Complete_Scene1() {
		
		GameObject temp11 = (GameObject)Instantiate(Particles3,ArrayPosition[0].transform.position,Quaternion.identity);
		// Particles3 must have a Renderer on its root object, or this line throws. Order 100 draws
		// the particles over sprites with lower orders in the same sorting layer.
		temp11.GetComponent<Renderer>().sortingOrder = 100;
		
	}
	
	void Button_Next() {
		
		// Particles2 spawns at Arrays[0]'s current position, and the scene changes 2 s later.
		GameObject temp11 = (GameObject)Instantiate(Particles2,Arrays[0].transform.position,Quaternion.identity);
		temp11.GetComponent<Renderer>().sortingOrder = 100;
		
		
		Invoke("Next_Scene",2);
		
	}
	
	void Next_Scene() {
		
		// Loads the scene one build index above the current one, so a scene must exist there.
		Application.LoadLevel(Application.loadedLevel + 1);
		
	}

	
	void Button_Back() {
		
		GameObject temp11 = (GameObject)Instantiate(Particles2,Arrays[1].transform.position,Quaternion.identity);
		temp11.GetComponent<Renderer>().sortingOrder = 100;
		
		Invoke("Back_Scene",2);
		
	}
	
	void Back_Scene() {
		
		// Requires a scene one build index below the current one.
		Application.LoadLevel(Application.loadedLevel - 1);
		
	}
	
	
	
}
