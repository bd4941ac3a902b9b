/*
 * Runs the scene's tool sequence: each finished tool is tweened back to where it started, and the
 * next tool is unlocked in turn. Awake records every Arrays element's starting position as a
 * spawned marker object. Start pushes the side objects out to ±10, moves Arrays[0] off to x = 10
 * and unlocks the first tool. Each public Tool method tweens a tool home, and iTween's oncomplete
 * callback enables the next tool's drag script and collider. The chain runs Arrays[2] to [3] to
 * [4] to [5], then the bowl fade, then the finish. Arrays needs at least six entries and
 * LeftRighUpDown at least four.
 */
using UnityEngine;

public class Scene2 : MonoBehaviour {
	
	int imgNumber = 2;
    public GameObject Particles1, Particles2, Particles3, Particles4;

	public GameObject[] Arrays;
	public GameObject[] ImageArray;

    public GameObject[] LeftRighUpDown;
	
	/// <summary>
	/// One marker per Arrays element, placed at that element's position in Awake; the tweens later
	/// use these markers as their home targets.
	/// </summary>
	GameObject[] ArrayPosition;
	public GameObject tempObjectUse;
	
	void Awake(){
		
		// Built in Awake, before Start moves Arrays[0], so its marker keeps the original position.
		ArrayPosition = new GameObject[Arrays.Length];
		
		for(int i=0; i<Arrays.Length; i++){
			
			ArrayPosition[i] = Instantiate(tempObjectUse, Arrays[i].transform.position, Quaternion.identity)as GameObject;
			
		}
		
		imgNumber = 2;
		
		Invoke("AdsShow", 4.0f);
	}
	
	void AdsShow(){
	}
	
	void Start(){

        // Each side object is placed 10 units from the origin, along x for the first two and along
        // y for the last two.
        LeftRighUpDown[0].transform.position = new Vector3(-10, 0, 0);
        LeftRighUpDown[1].transform.position = new Vector3(10, 0, 0);
        LeftRighUpDown[2].transform.position = new Vector3(0, 10, 0);
        LeftRighUpDown[3].transform.position = new Vector3(0, -10, 0);

        // Keeps y and sets x to 10; Complete_Scene later bounces it back to its recorded marker.
        Arrays[0].transform.position = new Vector3(10, Arrays[0].transform.position.y, 0);

        T1_Coming();
	}

	/// <summary>
	/// Unlocks the first tool by enabling both its drag script and its collider; mouse events need
	/// the collider.
	/// </summary>
	void T1_Coming(){
        Arrays[2].GetComponent<Floor_Drag>().enabled = true;
        Arrays[2].GetComponent<PolygonCollider2D>().enabled = true;
    }

    void T2_Coming(){
        Arrays[3].GetComponent<Sauce_Drag>().enabled = true;
        Arrays[3].GetComponent<PolygonCollider2D>().enabled = true;
    }

    void T3_Coming(){
        Arrays[4].GetComponent<Butter_Drag>().enabled = true;
        Arrays[4].GetComponent<PolygonCollider2D>().enabled = true;
    }

    void T4_Coming() {
        Arrays[5].GetComponent<Machine_Drag>().enabled = true;
        Arrays[5].GetComponent<PolygonCollider2D>().enabled = true;
    }

    public void Tool1() {
		// Sends Arrays[2] back to its start over 1.5 s with an ease-in-back curve. When the tween
		// ends iTween calls T2_Coming on this object, which unlocks the next tool.
		iTween.MoveTo(Arrays[2], iTween.Hash("Position", ArrayPosition[2].transform.position, "time", 1.5f, "delay", 0.0f, "easetype", iTween.EaseType.easeInBack, "oncomplete", "T2_Coming", "oncompletetarget", this.gameObject));
        GameObject My_Particles = Instantiate(Particles1, Arrays[2].transform.position, Quaternion.identity) as GameObject;
    }
	
	public void Tool2(){
		iTween.MoveTo(Arrays[3], iTween.Hash("Position", ArrayPosition[3].transform.position, "time", 1.5f, "delay", 0.0f, "easetype", iTween.EaseType.easeInBack, "oncomplete", "T3_Coming", "oncompletetarget", this.gameObject));
        GameObject My_Particles = Instantiate(Particles1, Arrays[3].transform.position, Quaternion.identity) as GameObject;
    }
	
	public void Tool3(){
		iTween.MoveTo(Arrays[4], iTween.Hash("Position", ArrayPosition[4].transform.position, "time", 1.5f, "delay", 0.0f, "easetype", iTween.EaseType.easeInBack, "oncomplete", "T4_Coming", "oncompletetarget", this.gameObject));
        GameObject My_Particles = Instantiate(Particles1, Arrays[4].transform.position, Quaternion.identity) as GameObject;
    }
	
	public void Tool4(){
		
		// Each named object must exist in the scene, or Find returns null and the call throws.
		GameObject.Find("floor_bowl").GetComponent<Color_0>().enabled = true;
		GameObject.Find("milk_bowl").GetComponent<Color_0>().enabled = true;
		GameObject.Find("butter1_bowl").GetComponent<Color_0>().enabled = true;
		GameObject.Find("butter2_bowl").GetComponent<Color_0>().enabled = true;
		GameObject.Find("butter3_bowl").GetComponent<Color_0>().enabled = true;
		
		// Fades final_color_bowl's alpha to 1 over 3 s after a 1 s delay, then calls Tool44.
		iTween.ColorTo(GameObject.Find("final_color_bowl"), iTween.Hash("a", 1f, "time", 3f, "delay", 1f, "oncomplete", "Tool44", "oncompletetarget", this.gameObject));
	}
	
	/// <summary>
	/// Stops the fourth tool's sound and animation, sends Arrays[5] home and starts the finish.
	/// </summary>
	void Tool44() {
        GameObject.Find("tool4").GetComponent<AudioSource>().Stop();
        GameObject.Find("tool44").GetComponent<tk2dSpriteAnimator>().Stop();
       
        iTween.MoveTo(Arrays[5], iTween.Hash("Position", ArrayPosition[5].transform.position, "time", 1.5f, "delay", 0.0f, "easetype", iTween.EaseType.easeInBack, "oncomplete", "not", "oncompletetarget", this.gameObject));
        GameObject My_Particles = Instantiate(Particles1, Arrays[5].transform.position, Quaternion.identity) as GameObject;

        Complete_Scene();
    }
	
	void ImageEffects(){
		
		GameObject.Find("tire1").AddComponent<Rotation1>();
		GameObject.Find("tire2").AddComponent<Rotation1>();
		GameObject.Find("tire3").AddComponent<Rotation1>();
		GameObject.Find("tire4").AddComponent<Rotation1>();
		
	}
	
	void Complete_Scene() {
        if (gameObject.GetComponent<AudioSource>()){
			gameObject.GetComponent<AudioSource>().Play();
		}
		
		// Bounces Arrays[0] from x = 10 back to its recorded start over 1 s, then spawns the
		// finishing particles.
		iTween.MoveTo(Arrays[0], iTween.Hash("Position", ArrayPosition[0].transform.position, "time", 1.0f, "delay", 0.0f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "Complete_Scene1", "oncompletetarget", this.gameObject));
	}
	
	void Complete_Scene1() {
        // A sorting order of 100 draws the particles above sprites with lower orders.
        GameObject My_Particles = Instantiate(Particles3, ArrayPosition[0].transform.position, Quaternion.identity) as GameObject;
        My_Particles.GetComponent<Renderer>().sortingOrder = 100;
	}
	
	void Button_Next(){
		GameObject My_Particles = Instantiate(Particles2, Arrays[0].transform.position, Quaternion.identity) as GameObject;
        My_Particles.GetComponent<Renderer>().sortingOrder = 100;

        // The 2 s delay lets the particles play before the scene changes.
        Invoke("Next_Scene", 2.0f);
	}

    void Next_Scene() {
        // Loads the scene one build index after the current one; Back_Scene loads the one before.
        Application.LoadLevel(Application.loadedLevel+1);
    }

    void Button_Back(){
		GameObject My_Particles = Instantiate(Particles2, Arrays[1].transform.position, Quaternion.identity) as GameObject;
        My_Particles.GetComponent<Renderer>().sortingOrder = 100;

        Invoke("Back_Scene", 2.0f);
	}

    void Back_Scene()
    {
        Application.LoadLevel(Application.loadedLevel - 1);
    }
}//Class...
